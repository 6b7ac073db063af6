using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxneMex
{
    public partial class Eventos : Form
    {
        public Eventos()
        {
            InitializeComponent();
        }

        // Contabilidade: the shop's e-documents not yet sent (the rows zhu.countNotEnvia counts) and the
        // talão numbers missing between the first and the last one.
        public void button2_Click(object sender, EventArgs e)
        {
            dataGridView1.Rows.Clear();
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("SELECT 'TVE',num,talaoIUD,data,total from dbo.talaoEnvia where empresaid=@empresaid and fendianid=@fendianid and status=0 and iscancela=0 ;" +
                    " SELECT 'FRE',nfapiao,IUD,shijian,total from dbo.fapiao where empresaid=@empresaid and fendianid=@fendianid and jaenvia=0 and LEN(IUD)=45 and status=1 ;" +
                    " SELECT num from dbo.talaoEnvia where empresaid=@empresaid and fendianid=@fendianid order by num", cnn);
                cmd.Parameters.AddWithValue("@empresaid", Convert.ToString(Class2.empresaidx) ?? "");
                cmd.Parameters.AddWithValue("@fendianid", Class2.fendianid);
                using (IDataReader dr = cmd.ExecuteReader())
                {
                    for (int i = 0; i < 2; i++, dr.NextResult())
                    {
                        while (dr.Read())
                        {
                            object[] v = new object[5];
                            dr.GetValues(v);
                            dataGridView1.Rows.Add(v);
                        }
                    }
                    int anterior = 0;
                    while (dr.Read())
                    {
                        int num = Convert.ToInt32(dr[0]);
                        if (anterior > 0)
                            for (int n = anterior + 1; n < num; n++) dataGridView1.Rows.Add(Class4.isZhongwen ? "TVE 遗失" : "TVE em falta", n, "", "", "");
                        anterior = num;
                    }
                }
            }
        }
    }
}
