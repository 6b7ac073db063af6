using System;
using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>
    /// Quantity / price / discount editor for one line (row ri). With isfromL4 it writes back into
    /// L4.dataGridView1: col 3 quantity, col 2 price (price mode), col 6 discount %.
    /// </summary>
    public partial class ChangeQ : Form
    {
        public int ri;
        public bool isfromL4;
        public bool fordesconto;
        public bool forpreco;

        public ChangeQ()
        {
            InitializeComponent();
        }

        /// <summary>Recomputes the discounted price (or, in price mode, the discount) and the line total.</summary>
        public void conta()
        {
            double q, p, d, pc;
            double.TryParse(txtQuanti.Text, out q);
            double.TryParse(txtPrecoOriginal.Text, out p);
            if (forpreco)
            {
                double.TryParse(txtPrecoC.Text, out pc);
            }
            else
            {
                double.TryParse(txtDesconto.Text, out d);
                pc = p * (100 - d) / 100;
                txtPrecoC.Text = Math.Round(pc, 5).ToString();
            }
            lblTotal.Text = Math.Round(pc * q, 1).ToString();
        }

        private void txt_TextChanged(object sender, EventArgs e)
        {
            if (sender == txtPrecoC && !forpreco) return;
            conta();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            double q;
            if (!double.TryParse(txtQuanti.Text, out q) || q <= 0)
            {
                txtQuanti.SelectAll();
                txtQuanti.Focus();
                return;
            }
            if (isfromL4 && Class2.checkFormOpen("L4"))
            {
                DataGridViewRow row = ((L4)Application.OpenForms["L4"]).dataGridView1.Rows[ri];
                row.Cells[3].Value = txtQuanti.Text.Trim();
                double pc, d;
                if (forpreco && double.TryParse(txtPrecoC.Text, out pc))
                {
                    row.Cells[2].Value = pc;
                    row.Cells[6].Value = 0;
                }
                else if (double.TryParse(txtDesconto.Text, out d))
                {
                    row.Cells[6].Value = d;
                }
            }
            Close();
        }

        private void ChangeQ_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) button1_Click(sender, e);
            if (e.KeyData == Keys.Escape) Close();
        }
    }
}
