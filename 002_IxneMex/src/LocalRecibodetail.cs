using System;
using System.Windows.Forms;

namespace IxneMex
{
    public partial class LocalRecibodetail : Form
    {
        public LocalRecibodetail()
        {
            InitializeComponent();
        }

        // the receipt's lines kept on this computer (shuju/shujuLocal.db); the title tells how many
        private void button1_Click(object sender, EventArgs e)
        {
            dataGridView1.Rows.Clear();
            ClassLocalRecibodetail clr = new ClassLocalRecibodetail();
            clr.showRecibolocalwithFendianid(textBox1.Text.Trim(), dataGridView1);
            this.Text = "Local data detail: " + clr.findx;
        }
    }
}
