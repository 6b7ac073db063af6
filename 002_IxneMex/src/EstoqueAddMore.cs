using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxneMex
{
    public partial class EstoqueAddMore : Form
    {
        // shop whose stock the second grid adds to
        public string fendianx = Class2.fendianid;

        public EstoqueAddMore()
        {
            InitializeComponent();
        }

        private void textBox1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            prolista p = new prolista();
            p.isfromEstoqueAddmore = true;
            p.button1.Visible = true;
            p.dataGridView1.Columns[5].Visible = true;
            p.dataGridView1.Columns[5].ReadOnly = false;
            p.Show();
            p.jiazai(textBox1.Text.Trim(), false);
        }

        public double estoqueBeforeFendian(string cod, int fendianid, SqlConnection cnn)
        {
            SqlCommand cmd = new SqlCommand("SELECT estoque from dbo.estoquefendian where empresaid=@empresaid and fendianid=@fendianid and cod=@cod", cnn);
            cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
            cmd.Parameters.AddWithValue("@fendianid", fendianid);
            cmd.Parameters.AddWithValue("@cod", cod);
            object o = cmd.ExecuteScalar();
            return o == null || o == DBNull.Value ? 0 : double.Parse(o.ToString());
        }

        // adds the quantities of column 3: grid 1 to the warehouse (produto), grid 2 to the shop (estoquefendian)
        private void button2_Click(object sender, EventArgs e)
        {
            dataGridView1.EndEdit();
            dataGridView2.EndEdit();
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    double q = double.Parse(row.Cells[3].Value + "");
                    if (q == 0) continue;
                    SqlCommand cmd = new SqlCommand("UPDATE produto SET estoque=isnull(estoque,0)+@quanti WHERE empresaid=@empresaid and cod=@cod", cnn);
                    cmd.Parameters.AddWithValue("@quanti", q);
                    cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
                    cmd.Parameters.AddWithValue("@cod", row.Cells[1].Value.ToString());
                    cmd.ExecuteNonQuery();
                }
                foreach (DataGridViewRow row in dataGridView2.Rows)
                {
                    double q = double.Parse(row.Cells[3].Value + "");
                    if (q == 0) continue;
                    SqlCommand cmd = new SqlCommand("UPDATE estoquefendian SET estoque=estoque+@quanti WHERE empresaid=@empresaid and fendianid=@fendianid and cod=@cod", cnn);
                    cmd.Parameters.AddWithValue("@quanti", q);
                    cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
                    cmd.Parameters.AddWithValue("@fendianid", int.Parse(fendianx));
                    cmd.Parameters.AddWithValue("@cod", row.Cells[1].Value.ToString());
                    if (cmd.ExecuteNonQuery() == 0)
                    {
                        cmd.CommandText = "INSERT into estoquefendian(cod,estoque,empresaid,fendianid) VALUES(@cod,@quanti,@empresaid,@fendianid)";
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            dataGridView1.Rows.Clear();
            dataGridView2.Rows.Clear();
        }
    }
}
