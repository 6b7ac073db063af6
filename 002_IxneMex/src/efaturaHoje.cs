using System;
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
            Class7.lista(dataGridView1, "select 'Talao' as tipo,count(*) as quanti,isnull(sum(total),0) as total,isnull(sum(case when status=1 then 1 else 0 end),0) as enviado,isnull(sum(case when isnull(status,0)=0 and isnull(iscancela,0)=0 then 1 else 0 end),0) as pendente from talaoEnvia where empresaid=@empresaid and fendianid=@fendianid and data>=@shijian1 and data<@shijian2"
                    + " union all select 'Recibo',count(*),isnull(sum(total),0),isnull(sum(case when LEN(recibofapiaoIUD)=45 then 1 else 0 end),0),isnull(sum(case when LEN(recibofapiaoIUD)=45 then 0 else 1 end),0) from reciboFapiao where empresaid=@empresaid and fendianid=@fendianid and shijian>=@shijian1 and shijian<@shijian2", new[] { "tipo", "quanti", "total", "enviado", "pendente" },
                "@fendianid", Class2.fendianid ?? "", "@shijian1", dateTimePicker1.Value.ToString("yyyy-MM-dd"), "@shijian2", dateTimePicker1.Value.AddDays(1).ToString("yyyy-MM-dd"));
        }
    }
}
