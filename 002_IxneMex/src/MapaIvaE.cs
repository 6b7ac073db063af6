using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxneMex
{
    public partial class MapaIvaE : Form
    {
        public string selectedFendianid;
        public string selectedLED;
        public string selectedSerie;
        public string selectedfendianname;

        public MapaIvaE()
        {
            InitializeComponent();
            selectedFendianid = Class2.fendianid;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            fendianIDget f = new fendianIDget();
            f.isfrommapaE = true;
            f.Show();
            f.BringToFront();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            showdata();
        }

        // sales of the chosen shop in the chosen month, exempt and taxed lines apart
        public void showdata()
        {
            dataGridView1.Rows.Clear();
            string yue1 = dateTimePicker1.Value.ToString("yyyy-MM-01");
            string yue2 = dateTimePicker1.Value.AddMonths(1).ToString("yyyy-MM-01");
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("SELECT isento,sum(quanti*preco) from (SELECT isento,quanti,preco from dbo.recibodetail where empresaid=@empresaid and fendianid=@fendianid and retorna=0 and shijian>=@s1 and shijian<@s2 union all SELECT isento,quanti,preco from dbo.recibodetail3 where empresaid=@empresaid and fendianid=@fendianid and retorna=0 and shijian>=@s1 and shijian<@s2 union all SELECT isento,quanti,preco from dbo.Lrecibodetail where empresaid=@empresaid and fendianid=@fendianid and retorna=0 and shijian>=@s1 and shijian<@s2) as t1 group by isento", cnn);
                cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
                cmd.Parameters.AddWithValue("@fendianid", selectedFendianid ?? "");
                cmd.Parameters.AddWithValue("@s1", yue1);
                cmd.Parameters.AddWithValue("@s2", yue2);
                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        double total = Math.Round(double.Parse(r[1].ToString()), 2);
                        if (r[0].ToString() == "1")
                        {
                            dataGridView1.Rows.Add("Isento", total, 0, total);
                        }
                        else
                        {
                            double iva = Class2.ivaloja;
                            double base1 = Math.Round(total / (1 + iva / 100), 2);
                            dataGridView1.Rows.Add(iva + "%", base1, Math.Round(total - base1, 2), total);
                        }
                    }
                }
            }
        }
    }
}
