using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxneMex
{
    public partial class History : Form
    {
        public History()
        {
            InitializeComponent();
            this.Load += button1_Click;
        }

        // the company's history rows of the day (Class3.HistoryAdd), newest first
        private void button1_Click(object sender, EventArgs e)
        {
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("select history,shijian,caixa,fendianid from history where empresaid=@empresaid and shijian>=@shijian1 and shijian<@shijian2 order by shijian desc,id desc", cnn);
                cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
                cmd.Parameters.AddWithValue("@shijian1", dateTimePicker1.Value.ToString("yyyy-MM-dd"));
                cmd.Parameters.AddWithValue("@shijian2", dateTimePicker1.Value.AddDays(1).ToString("yyyy-MM-dd"));
                using (SqlDataReader dr = cmd.ExecuteReader()) Class7.fill(dataGridView1, dr, "history", "shijian", "caixa", "fendianid");
            }
        }
    }
}
