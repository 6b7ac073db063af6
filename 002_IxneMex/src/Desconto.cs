using System;
using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>
    /// Discount on the whole sale: the amount typed in txtDesconto (or the total typed in
    /// txttotal) is turned into one discount % written on every line of the sale window.
    /// </summary>
    public partial class Desconto : Form
    {
        readonly Class1 c1 = new Class1();

        public Desconto()
        {
            InitializeComponent();
        }

        private void txt_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
                return;
            }
            if (e.KeyCode != Keys.Return)
            {
                return;
            }
            double sub, v;
            if (!double.TryParse(txtsubtotal.Text, out sub) || sub <= 0 || !double.TryParse(((TextBox)sender).Text.Trim(), out v))
            {
                ((TextBox)sender).SelectAll();
                return;
            }
            double d = sender == txttotal ? sub - v : v;
            if (d < 0 || d > sub)
            {
                ((TextBox)sender).SelectAll();
                return;
            }
            zhu f1 = (zhu)Application.OpenForms["zhu"];
            if (f1 == null)
            {
                return;
            }
            double pct = 100 * d / sub;
            // Typed discounts are kept only without the automatic mode.
            f1.checkVIPpro.Checked = false;
            f1.checkBox1.Checked = false;
            for (int i = 0; i < f1.dataGridView1.Rows.Count; i++)
            {
                f1.dataGridView1.Rows[i].Cells[4].Value = pct;
            }
            c1.contazhu(false);
            Close();
            f1.textBox1.Focus();
        }
    }
}
