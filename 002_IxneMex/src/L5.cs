using System;
using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>
    /// Price entry for an item with no code: textBox1 the name, textBox2 the price, procod the made-up
    /// code. Opened from L4 (isfrommenu) the line goes into L4's list, otherwise into L2's.
    /// </summary>
    public partial class L5 : Form
    {
        public bool isfrommenu;
        public string procod;

        public L5()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            decimal preco;
            if (!decimal.TryParse(textBox2.Text.Trim(), out preco) || preco <= 0)
            {
                textBox2.SelectAll();
                textBox2.Focus();
                return;
            }
            if (isfrommenu && Class2.checkFormOpen("L4"))
            {
                ((L4)Application.OpenForms["L4"]).dataGridView1.Rows.Add(textBox1.Text.Trim(), procod, preco, 1);
            }
            else if (Class2.checkFormOpen("L2"))
            {
                ((L2)Application.OpenForms["L2"]).addLine(procod, textBox1.Text.Trim(), 1, preco, 0);
            }
            Close();
        }

        private void textBox2_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) button1_Click(sender, e);
            if (e.KeyData == Keys.Escape) Close();
        }
    }
}
