using System;
using System.Windows.Forms;

namespace IxneMex
{
    public partial class TcContabilidade : Form
    {
        public TcContabilidade()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            NewFolder1.FormAccountantLink f = new NewFolder1.FormAccountantLink();
            f.Show();
            f.BringToFront();
        }
    }
}
