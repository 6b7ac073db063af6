using System;
using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>
    /// Edits the current line of the sale window: quantity (textBox2), discount % (textBox1) or
    /// price after discount (precocX). Enter in a box writes it to the line and closes.
    /// </summary>
    public partial class modificaquanti : Form
    {
        readonly Class1 c1 = new Class1();
        zhu f1 = (zhu)Application.OpenForms["zhu"];

        public modificaquanti()
        {
            InitializeComponent();
            if (f1 != null && f1.dataGridView1.CurrentRow != null)
            {
                DataGridViewCellCollection c = f1.dataGridView1.CurrentRow.Cells;
                textBox2.Text = Convert.ToString(c[2].Value);
                textBox1.Text = Convert.ToString(c[4].Value);
                precocX.Text = Convert.ToString(c[5].Value);
            }
        }

        public void textBox1_Click(object sender, EventArgs e)
        {
            textBox1.SelectAll();
        }

        public void textBox2_Click(object sender, EventArgs e)
        {
            textBox2.SelectAll();
        }

        public void precocX_Click(object sender, EventArgs e)
        {
            precocX.SelectAll();
        }

        private void box_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
                return;
            }
            if (e.KeyCode != Keys.Return || f1 == null || f1.dataGridView1.CurrentRow == null)
            {
                return;
            }
            TextBox t = (TextBox)sender;
            double v;
            if (!double.TryParse(t.Text.Trim(), out v) || v < 0)
            {
                t.SelectAll();
                return;
            }
            DataGridViewCellCollection c = f1.dataGridView1.CurrentRow.Cells;
            if (t == textBox2)
            {
                if (v == 0)
                {
                    t.SelectAll();
                    return;
                }
                c[2].Value = v;
            }
            else if (t == textBox1)
            {
                if (v > 100)
                {
                    t.SelectAll();
                    return;
                }
                c[4].Value = v;
            }
            else
            {
                double preco;
                double.TryParse(Convert.ToString(c[3].Value), out preco);
                if (preco <= 0)
                {
                    c[3].Value = v;
                    c[4].Value = 0;
                }
                else
                {
                    c[4].Value = Math.Round(100 - 100 * v / preco, 4);
                }
            }
            // A discount or price typed here stays on the line: the automatic discount would
            // overwrite column 4.
            c1.contazhu(t == textBox2 && f1.checkBox1.Checked);
            Close();
            f1.textBox1.Focus();
        }
    }
}
