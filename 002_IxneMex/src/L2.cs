using System;
using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>
    /// Offline sale screen over the local SQLite catalogue. Grid columns: 0 cod, 1 item, 2 quanti, 3 preco,
    /// 4 desconto %, 5 precoc, 6 valor, 7 isento (0/1), 8 isentoCod, 9 pihao. Payment goes to L6.
    /// </summary>
    public partial class L2 : Form
    {
        public string waitNum = "";
        private produtoTongbu pt = new produtoTongbu();

        public L2()
        {
            InitializeComponent();
        }

        private void L2_Load(object sender, EventArgs e)
        {
            fendianid.Text = Class2.fendianid;
            operador.Text = Class2.caixa;
            checkPrecoisDiferente.Checked = Class2.isjiageduli;
            txtLED.Text = ClassEfatura.LED;
            txtSerie.Text = ClassEfatura.serie;
            textBox1.Focus();
        }

        private void textBox1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData != Keys.Return || textBox1.Text.Trim() == "") return;
            ProductSearchResult res = SQLiteHelper.GetProductByAnyCode(textBox1.Text.Trim(), fendianid.Text, checkPrecoisDiferente.Checked);
            if (res == null)
            {
                Text = "Nao existe: " + textBox1.Text;
                textBox1.SelectAll();
                return;
            }
            addLine(res.cod, res.item, res.quanti, res.preco, res.isentoMotivoCod);
            textBox1.Text = "";
        }

        /// <summary>Adds a line, or adds the quantity to the line of the same cod, and recalculates the totals.</summary>
        public void addLine(string cod, string item, decimal quanti, decimal preco, int isentoCod)
        {
            bool found = false;
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                if (dataGridView1.Rows[i].Cells[0].Value.ToString() == cod)
                {
                    dataGridView1.Rows[i].Cells[2].Value = decimal.Parse(dataGridView1.Rows[i].Cells[2].Value.ToString()) + quanti;
                    found = true;
                }
            }
            if (!found)
            {
                dataGridView1.Rows.Add(cod, item, quanti, preco, 0, preco, quanti * preco, isentoCod == 0 ? 0 : 1, isentoCod, "");
            }
            label11.Visible = false;
            label12.Visible = false;
            pt.contazhuL2(checkBox1);
        }

        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            pt.contazhuL2(checkBox1);
        }

        private void dataGridView1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete && dataGridView1.CurrentRow != null)
            {
                dataGridView1.Rows.Remove(dataGridView1.CurrentRow);
                pt.contazhuL2(checkBox1);
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            pt.contazhuL2(checkBox1);
        }

        /// <summary>Pay: recalculates the lines and opens L6 with the totals and the customer.</summary>
        public void button2_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0) return;
            pt.contazhuL2(checkBox1);
            L6.isfromL4 = false;
            L6 f = new L6();
            f.total.Text = total.Text;
            f.totalsemdesconto.Text = totalsemdesconto.Text;
            f.totaldesconto.Text = desconto.Text;
            f.txtCliente.Text = textBox4.Text;
            f.txtNif.Text = nif.Text;
            f.txtkehuid.Text = id.Text != "" ? id.Text : "0";
            f.Show();
            f.BringToFront();
            f.entrega.Focus();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Class2.froml4 = false;
            L4 f = new L4();
            f.Show();
            f.BringToFront();
            Hide();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            dataGridView1.Rows.Clear();
            pt.contazhuL2(checkBox1);
        }

        private void L2_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F1) button2_Click(sender, e);
            if (e.KeyData == Keys.F3) button1_Click(sender, e);
        }
    }
}
