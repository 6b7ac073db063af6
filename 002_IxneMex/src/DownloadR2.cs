using System;
using System.Windows.Forms;

namespace IxneMex
{
    public partial class DownloadR2 : Form
    {
        public DownloadR2()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            EstoquePrint f = new EstoquePrint();
            f.Show();
            f.BringToFront();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            ValorLoja f = new ValorLoja();
            f.Show();
            f.BringToFront();
        }
    }
}
