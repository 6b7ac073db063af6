using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>
    /// Upload DFE offline: the pending e-documents behind zhu.countNotEnvia (talões and invoices);
    /// Upload sends them. Opened from closing zhu (fromzhuClose), it closes zhu once nothing is left.
    /// </summary>
    public class FREuploadall : Form
    {
        public bool fromzhuClose = false;
        public Button button1 = new Button { Left = 10, Top = 8, Width = 100, Text = "Upload" };
        public DataGridView dataGridView1 = new DataGridView { Left = 10, Top = 45, Width = 580, Height = 345, AllowUserToAddRows = false, ReadOnly = true };
        zhu f1 = (zhu)Application.OpenForms["zhu"];

        public FREuploadall()
        {
            this.Name = "FREuploadall";
            this.Text = "Upload DFE offline";
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.StartPosition = FormStartPosition.CenterScreen;
            foreach (string c in new[] { "tipo", "num", "IUD", "total", "data", "numrecibo", "nifCliente", "nomeCliente", "serie", "LED" }) dataGridView1.Columns.Add(c, c);
            Controls.AddRange(new Control[] { button1, dataGridView1 });
            button1.Click += button1_Click;
            lista();
        }

        // The rows zhu.countNotEnvia counts: talões not sent nor cancelled, then valid invoices not sent.
        void lista()
        {
            dataGridView1.Rows.Clear();
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("SELECT 'TVE',num,talaoIUD,total,data,numrecibo,nifCliente,nomeCliente,serie,LED from dbo.talaoEnvia where empresaid=@empresaid and status=0 and iscancela=0 ;" +
                    " SELECT 'FRE',nfapiao,IUD,total,shijian,nrecibo,'','','','' from dbo.fapiao where empresaid=@empresaid and jaenvia=0 and LEN(IUD)=45 and status=1", cnn);
                cmd.Parameters.AddWithValue("@empresaid", Convert.ToString(Class2.empresaidx) ?? "");
                using (IDataReader dr = cmd.ExecuteReader())
                {
                    do
                    {
                        while (dr.Read())
                        {
                            object[] v = new object[10];
                            dr.GetValues(v);
                            dataGridView1.Rows.Add(v);
                        }
                    } while (dr.NextResult());
                }
            }
            this.Text = "Upload DFE offline: " + dataGridView1.Rows.Count;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            ClassEfatura ce = new ClassEfatura();
            string erro = "";
            foreach (DataGridViewRow r in dataGridView1.Rows)
            {
                string IUD = r.Cells["IUD"].Value.ToString();
                string m = r.Cells["tipo"].Value.ToString() == "TVE"
                    ? ce.enviaTalao(IUD, r.Cells["num"].Value.ToString(), r.Cells["numrecibo"].Value.ToString(), r.Cells["nifCliente"].Value.ToString(), r.Cells["nomeCliente"].Value.ToString(), r.Cells["serie"].Value.ToString(), r.Cells["LED"].Value.ToString())
                    : ce.enviaDfe(IUD);
                if (m != "") erro = IUD + ": " + m;
            }
            lista();
            if (erro != "") this.Text += "  erro: " + erro;
            if (fromzhuClose && dataGridView1.Rows.Count == 0)
            {
                Close();
                f1.Close();
            }
        }
    }
}
