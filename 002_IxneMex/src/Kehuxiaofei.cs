using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxneMex
{
    public partial class Kehuxiaofei : Form
    {
        public Kehuxiaofei()
        {
            InitializeComponent();
            this.Load += button1_Click;
        }

        // per customer the receipts (not returned) of the range and their total, largest first
        private void button1_Click(object sender, EventArgs e)
        {
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("select kehuid,kehu,kehunif,count(*) as recibos,sum(pago) as total from recibo where empresaid=@empresaid and retorna=0 and isnull(kehuid,0)<>0 and shijian>=@shijian1 and shijian<@shijian2 group by kehuid,kehu,kehunif order by sum(pago) desc", cnn);
                cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
                cmd.Parameters.AddWithValue("@shijian1", dateTimePicker1.Value.ToString("yyyy-MM-dd"));
                cmd.Parameters.AddWithValue("@shijian2", dateTimePicker2.Value.AddDays(1).ToString("yyyy-MM-dd"));
                using (SqlDataReader dr = cmd.ExecuteReader()) Class7.fill(dataGridView1, dr, "kehuid", "kehu", "kehunif", "recibos", "total");
            }
        }
    }
}
