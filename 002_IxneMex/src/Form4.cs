using System;
using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>
    /// Price entry that adds the line itself: textBox1 the item, textBox2 the price. From Res
    /// (isfromres) into Res.dataGridView1 with code cod; otherwise into zhu's list (no code: "semcod"+n).
    /// </summary>
    public partial class Form4 : Form
    {
        public string cod;
        public bool isfromres;

        public Form4()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            double preco;
            if (!double.TryParse(textBox2.Text.Trim(), out preco) || preco <= 0)
            {
                textBox2.SelectAll();
                textBox2.Focus();
                return;
            }
            string unit = txtUOMBase.Text;
            if (isfromres && Class2.checkFormOpen("Res"))
            {
                Res rs = (Res)Application.OpenForms["Res"];
                rs.dataGridView1.Rows.Add(textBox1.Text, cod, preco, 1, null, null, null, null, null, 0, unit);
                rs.dataGridView1.FirstDisplayedScrollingRowIndex = rs.dataGridView1.RowCount - 1;
            }
            else if (Class2.checkFormOpen("zhu"))
            {
                zhu z = (zhu)Application.OpenForms["zhu"];
                string c = string.IsNullOrEmpty(cod) ? "semcod" + new Random().Next(10000, 99999) : cod;
                string item = textBox1.Text.Trim() == "" ? "sem cod" : textBox1.Text.Trim();
                z.dataGridView1.Rows.Add(new object[] { c, item, 1, preco, 0, preco, preco, checkBox1.Checked ? 1 : 0, 0, 0, 0, 0, 0, 0, 0, 0, "", unit == "" ? "unit" : unit });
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
