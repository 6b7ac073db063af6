using System;
using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>
    /// Entry of a product sold by area: width x length (checkBox1 ticked) or the quantity typed, at the
    /// unit price preco; the line goes into L4's list (isfromL4) or Res's (isfromres).
    /// </summary>
    public partial class m2 : Form
    {
        public bool isfromL4;
        public bool isfromres;

        public m2()
        {
            InitializeComponent();
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            txtComprimento.Enabled = checkBox1.Checked;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            double a, b = 1;
            if (!double.TryParse(txtLargura.Text, out a) || (checkBox1.Checked && !double.TryParse(txtComprimento.Text, out b)) || a * b <= 0)
            {
                txtLargura.Focus();
                return;
            }
            double quanti = Math.Round(a * b, 3);
            if (isfromL4 && Class2.checkFormOpen("L4"))
            {
                ((L4)Application.OpenForms["L4"]).dataGridView1.Rows.Add(item.Text, cod.Text, preco.Text, quanti);
            }
            else if (isfromres && Class2.checkFormOpen("Res"))
            {
                ((Res)Application.OpenForms["Res"]).dataGridView1.Rows.Add(item.Text, cod.Text, preco.Text, quanti, null, null, null, null, null, 0, "m2");
            }
            Close();
        }
    }
}
