using System;
using System.Windows.Forms;

namespace IxneMex
{
    public partial class Estoque : Form
    {
        public Estoque()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            EstoqueAddMore f = new EstoqueAddMore();
            f.Show();
            f.BringToFront();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            estoqueProAdd f = new estoqueProAdd();
            f.Show();
            f.BringToFront();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            estoqueMovimento f = new estoqueMovimento();
            f.Show();
            f.BringToFront();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            EstoquePrint f = new EstoquePrint();
            f.Show();
            f.BringToFront();
        }
    }
}
