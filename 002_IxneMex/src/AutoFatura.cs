using System.Windows.Forms;

namespace IxneMex
{
    public partial class AutoFatura : Form
    {
        public AutoFatura()
        {
            this.Name = "AutoFatura";
            this.Text = "Auto Fatura";
            // zhu hides itself when it opens this window
            this.FormClosed += (s, e) => { if (Class2.checkFormOpen("zhu")) Application.OpenForms["zhu"].Show(); };
        }
    }
}
