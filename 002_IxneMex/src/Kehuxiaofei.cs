using System;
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
            Class7.lista(dataGridView1, "select kehuid,kehu,kehunif,count(*) as recibos,sum(pago) as total from recibo where empresaid=@empresaid and retorna=0 and isnull(kehuid,0)<>0 and shijian>=@shijian1 and shijian<@shijian2 group by kehuid,kehu,kehunif order by sum(pago) desc", new[] { "kehuid", "kehu", "kehunif", "recibos", "total" },
                "@shijian1", dateTimePicker1.Value.ToString("yyyy-MM-dd"), "@shijian2", dateTimePicker2.Value.AddDays(1).ToString("yyyy-MM-dd"));
        }
    }
}
