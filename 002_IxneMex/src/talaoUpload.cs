using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>Talão Envia: the shop's talões (TVE) of a day, with their count and total; Upload sends the pending ones.</summary>
    public partial class talaoUpload : Form
    {
        public DateTimePicker dateTimePicker1 = new DateTimePicker { Left = 10, Top = 10, Width = 200, Format = DateTimePickerFormat.Short };
        public Button button1 = new Button { Left = 220, Top = 8, Width = 100, Text = "Upload" };
        public DataGridView dataGridView1 = new DataGridView { Left = 10, Top = 45, Width = 680, Height = 345, AllowUserToAddRows = false, ReadOnly = true };

        public talaoUpload()
        {
            this.Name = "talaoUpload";
            this.Text = "Talão Envia";
            this.ClientSize = new System.Drawing.Size(700, 400);
            foreach (string c in new[] { "num", "numrecibo", "total", "talaoIUD", "status", "iscancela", "nifCliente", "nomeCliente", "serie", "LED" }) dataGridView1.Columns.Add(c, c);
            Controls.AddRange(new Control[] { dateTimePicker1, button1, dataGridView1 });
            dateTimePicker1.ValueChanged += (s, e) => lista();
            button1.Click += button1_Click;
            lista();
        }

        void lista()
        {
            dataGridView1.Rows.Clear();
            double total = 0;
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("SELECT num,numrecibo,total,talaoIUD,status,iscancela,nifCliente,nomeCliente,serie,LED from dbo.talaoEnvia where empresaid=@empresaid and fendianid=@fendianid and data>=@data1 and data<@data2 order by num", cnn);
                cmd.Parameters.AddWithValue("@empresaid", Convert.ToString(Class2.empresaidx) ?? "");
                cmd.Parameters.AddWithValue("@fendianid", Class2.fendianid);
                cmd.Parameters.AddWithValue("@data1", dateTimePicker1.Value.ToString("yyyy-MM-dd"));
                cmd.Parameters.AddWithValue("@data2", dateTimePicker1.Value.AddDays(1).ToString("yyyy-MM-dd"));
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        object[] v = new object[10];
                        dr.GetValues(v);
                        dataGridView1.Rows.Add(v);
                        total += Convert.ToDouble(dr["total"]);
                    }
                }
            }
            this.Text = "Talão Envia " + dateTimePicker1.Value.ToString("yyyy-MM-dd") + ": " + dataGridView1.Rows.Count + " talões, Total " + total;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            ClassEfatura ce = new ClassEfatura();
            string erro = "";
            foreach (DataGridViewRow r in dataGridView1.Rows)
            {
                if (r.Cells["status"].Value.ToString() != "0" || r.Cells["iscancela"].Value.ToString() != "0") continue;
                string m = ce.enviaTalao(r.Cells["talaoIUD"].Value.ToString(), r.Cells["num"].Value.ToString(), r.Cells["numrecibo"].Value.ToString(), r.Cells["nifCliente"].Value.ToString(), r.Cells["nomeCliente"].Value.ToString(), r.Cells["serie"].Value.ToString(), r.Cells["LED"].Value.ToString());
                if (m != "") erro = r.Cells["num"].Value + ": " + m;
            }
            lista();
            if (erro != "") this.Text += "  erro: " + erro;
        }
    }
}
