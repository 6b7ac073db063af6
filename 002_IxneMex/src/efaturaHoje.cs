using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxneMex
{
    public partial class efaturaHoje : Form
    {
        public efaturaHoje()
        {
            InitializeComponent();
            this.Load += button1_Click;
        }

        // the shop's e-documents of the day: receipts sent to the tax office (talaoEnvia, pending as zhu counts them:
        // status 0 and not cancelled) and receipts of invoices (reciboFapiao, sent when it holds its 45-character IUD)
        private void button1_Click(object sender, EventArgs e)
        {
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("select 'Talao' as tipo,count(*) as quanti,isnull(sum(total),0) as total,isnull(sum(case when status=1 then 1 else 0 end),0) as enviado,isnull(sum(case when isnull(status,0)=0 and isnull(iscancela,0)=0 then 1 else 0 end),0) as pendente from talaoEnvia where empresaid=@empresaid and fendianid=@fendianid and data>=@shijian1 and data<@shijian2"
                    + " union all select 'Recibo',count(*),isnull(sum(total),0),isnull(sum(case when LEN(recibofapiaoIUD)=45 then 1 else 0 end),0),isnull(sum(case when LEN(recibofapiaoIUD)=45 then 0 else 1 end),0) from reciboFapiao where empresaid=@empresaid and fendianid=@fendianid and shijian>=@shijian1 and shijian<@shijian2", cnn);
                cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
                cmd.Parameters.AddWithValue("@fendianid", Class2.fendianid ?? "");
                cmd.Parameters.AddWithValue("@shijian1", dateTimePicker1.Value.ToString("yyyy-MM-dd"));
                cmd.Parameters.AddWithValue("@shijian2", dateTimePicker1.Value.AddDays(1).ToString("yyyy-MM-dd"));
                using (SqlDataReader dr = cmd.ExecuteReader()) Class7.fill(dataGridView1, dr, "tipo", "quanti", "total", "enviado", "pendente");
            }
        }
    }
}
