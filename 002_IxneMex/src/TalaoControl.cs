using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>
    /// Talao de controlo / online sale slip for the total in txtTotal. Opened by the sale window,
    /// which hides itself; closing this window shows it again.
    /// </summary>
    public partial class TalaoControl : Form
    {
        public bool istalaoOnline = false;
        public bool isfromzhu = false;

        public TalaoControl()
        {
            InitializeComponent();
        }

        private void TalaoControl_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (isfromzhu && Class2.checkFormOpen("zhu"))
            {
                Application.OpenForms["zhu"].Show();
            }
        }
    }
}
