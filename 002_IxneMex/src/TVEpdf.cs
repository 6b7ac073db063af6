using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>
    /// A5 receipt (TVE as PDF) of the sale total in txtTotal. Opened by the sale window, which
    /// hides itself; closing this window shows it again.
    /// </summary>
    public partial class TVEpdf : Form
    {
        public bool isfromzhu = false;

        public TVEpdf()
        {
            InitializeComponent();
        }

        private void TVEpdf_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (isfromzhu && Class2.checkFormOpen("zhu"))
            {
                Application.OpenForms["zhu"].Show();
            }
        }
    }
}
