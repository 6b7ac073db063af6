using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxneMex
{
    public partial class Form13 : Form
    {
        Class8tongjiCaixa ct = new Class8tongjiCaixa();

        public Form13()
        {
            InitializeComponent();
            this.Load += button1_Click;
        }

        // the month's receipts, returns and net of every shop
        private void button1_Click(object sender, EventArgs e)
        {
            string yue = dateTimePicker1.Value.ToString("yyyy-MM");
            using (ct.cnn = new SqlConnection(Class2.connetionString))
            {
                ct.cnn.Open();
                ct.getFendianlista(dataGridView1);
                foreach (DataGridViewRow r in dataGridView1.Rows)
                {
                    string fendianid = r.Cells[1].Value.ToString();
                    double recibo = ct.totalReciboMonthFendian(yue, fendianid, null, false);
                    double retorna = ct.RetornaMonthFandian(yue, fendianid, null, false);
                    r.Cells[2].Value = Math.Round(recibo, 2);
                    r.Cells[3].Value = Math.Round(retorna, 2);
                    r.Cells[4].Value = Math.Round(recibo - retorna, 2);
                }
            }
        }
    }
}
