using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>
    /// Products with an expiry watch of this shop (expirapro): list, and add one (code, quantity)
    /// with the fields in tableLayoutPanel1 and button1.
    /// </summary>
    public partial class expiraProAdd : Form
    {

        public expiraProAdd()
        {
            InitializeComponent();
        }

        private void expiraProAdd_Load(object sender, EventArgs e)
        {
            mostra();
        }

        void mostra()
        {
            dataGridView1.Rows.Clear();
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("SELECT cod,estoque from dbo.expirapro where empresaid=@empresaid and fendianid=@fendianid order by cod", cnn);
                cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
                cmd.Parameters.AddWithValue("@fendianid", Class2.fendianid ?? "");
                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        dataGridView1.Rows.Add(r[0].ToString(), r[1].ToString());
                    }
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            double q;
            if (txtCod.Text.Trim() == "" || !double.TryParse(txtEstoque.Text.Trim(), out q))
            {
                return;
            }
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("INSERT into expirapro(cod,estoque,empresaid,fendianid) VALUES (@cod,@estoque,@empresaid,@fendianid)", cnn);
                cmd.Parameters.AddWithValue("@cod", txtCod.Text.Trim());
                cmd.Parameters.AddWithValue("@estoque", q);
                cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
                cmd.Parameters.AddWithValue("@fendianid", Class2.fendianid ?? "");
                cmd.ExecuteNonQuery();
            }
            txtCod.Text = "";
            txtEstoque.Text = "";
            mostra();
        }
    }
}
