using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxneMex
{
    public partial class ValorLoja : Form
    {
        public ValorLoja()
        {
            InitializeComponent();
        }

        private void txtItem_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            prolista p = new prolista();
            p.isfromvalorLoja = true;
            p.Show();
            p.jiazai(txtItem.Text.Trim(), false);
        }

        // quantity of the product sold per month in this shop, the last twelve months
        public void getquantiPormes(string cod)
        {
            dataGridView1.Rows.Clear();
            SortedDictionary<string, double> meses = new SortedDictionary<string, double>();
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("SELECT shijian,quanti from dbo.recibodetail where empresaid=@empresaid and fendianid=@fendianid and cod=@cod and retorna=0 and shijian>=@s1 union all SELECT shijian,quanti from dbo.recibodetail3 where empresaid=@empresaid and fendianid=@fendianid and cod=@cod and retorna=0 and shijian>=@s1 union all SELECT shijian,quanti from dbo.Lrecibodetail where empresaid=@empresaid and fendianid=@fendianid and cod=@cod and retorna=0 and shijian>=@s1", cnn);
                cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
                cmd.Parameters.AddWithValue("@fendianid", Class2.fendianid ?? "");
                cmd.Parameters.AddWithValue("@cod", cod);
                cmd.Parameters.AddWithValue("@s1", DateTime.Now.AddMonths(-11).ToString("yyyy-MM-01"));
                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        string mes = Convert.ToDateTime(r[0]).ToString("yyyy-MM");
                        double q = double.Parse(r[1].ToString());
                        meses[mes] = meses.ContainsKey(mes) ? meses[mes] + q : q;
                    }
                }
            }
            foreach (KeyValuePair<string, double> m in meses)
            {
                dataGridView1.Rows.Add(m.Key, m.Value);
            }
        }
    }
}
