using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxneMex
{
    public partial class estoqueProAdd : Form
    {
        public estoqueProAdd()
        {
            InitializeComponent();
            txtfactorUOM.Text = "1";
        }

        private void txtitem_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            prolista p = new prolista();
            p.fromEstoqueProAdd = true;
            p.Show();
            p.jiazai(txtitem.Text.Trim(), false);
        }

        // quantity in units of txtUomphysicalstock, each holding txtfactorUOM base units
        private void button1_Click(object sender, EventArgs e)
        {
            double q, factor;
            if (txtProductCode.Text == "" || !double.TryParse(txtQuanti.Text, out q) || !double.TryParse(txtfactorUOM.Text, out factor))
            {
                this.Text = "Entrada de Estoque: produto e quantidade!";
                return;
            }
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("UPDATE produto SET estoque=isnull(estoque,0)+@quanti WHERE empresaid=@empresaid and cod=@cod", cnn);
                cmd.Parameters.AddWithValue("@quanti", q * factor);
                cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
                cmd.Parameters.AddWithValue("@cod", txtProductCode.Text);
                cmd.ExecuteNonQuery();
            }
            this.Text = "Entrada de Estoque: " + txtitem.Text + " +" + (q * factor);
            txtQuanti.Text = "";
        }
    }
}
