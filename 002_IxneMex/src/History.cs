using System;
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
            Class7.lista(dataGridView1, "select history,shijian,caixa,fendianid from history where empresaid=@empresaid and shijian>=@shijian1 and shijian<@shijian2 order by shijian desc,id desc", new[] { "history", "shijian", "caixa", "fendianid" },
                "@shijian1", dateTimePicker1.Value.ToString("yyyy-MM-dd"), "@shijian2", dateTimePicker1.Value.AddDays(1).ToString("yyyy-MM-dd"));
        }
    }
}
