using System.Windows.Forms;

namespace IxneMex
{
    public partial class NotadeDebito : Form
    {
        public bool isfromzhu = false;

        public NotadeDebito()
        {
            this.Name = "NotadeDebito";
            this.Text = "Nota de Debito";
            // zhu hides itself when it opens this window
            this.FormClosed += (s, e) => { if (isfromzhu && Class2.checkFormOpen("zhu")) Application.OpenForms["zhu"].Show(); };
        }
    }
}
