using System;
using System.Windows.Forms;

namespace IxneMex
{
    public partial class estoqueArmaze : Form
    {
        public estoqueArmaze()
        {
            InitializeComponent();
        }

        // dispatch slip: the toggle puts estoqueFromArmaze in dispatch mode (linked shops only)
        private void button1_Click(object sender, EventArgs e)
        {
            estoqueFromArmaze f = new estoqueFromArmaze();
            f.Show();
            f.BringToFront();
            f.checkBox2.Checked = true;
            f.checkBox2.Checked = false;
        }

        // shop stock mode: edit mode
        private void button2_Click(object sender, EventArgs e)
        {
            estoqueFromArmaze f = new estoqueFromArmaze();
            f.Show();
            f.BringToFront();
            f.checkBox2.Checked = true;
        }
    }
}
