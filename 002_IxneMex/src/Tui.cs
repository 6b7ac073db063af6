using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxneMex
{
    // Return (退货) of a paid receipt: its lines through ClassRecibodetail.shownetdetail, the user deletes
    // the lines not returned, devolucaoNrecibo writes tui, marks the lines and puts the stock back.
    public partial class Tui : Form
    {
        ClassRecibodetail cr = new ClassRecibodetail();
        string num;

        public Tui()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            dataGridView1.Rows.Clear();
            button2.Enabled = false;
            num = textBox1.Text.Trim();
            try
            {
                // the number holds the day of the sale (getTableandShijian); a malformed one throws
                cr.getTableandShijian(num);
            }
            catch (Exception)
            {
                MessageBox.Show("Nº de recibo errado / 小票号码错误!");
                return;
            }
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                cr.shownetdetail(num, dataGridView1, cnn);
            }
            if (dataGridView1.Rows.Count == 0)
            {
                MessageBox.Show("Recibo nao encontrado / 没有找到小票!");
                return;
            }
            button2.Enabled = true;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0)
            {
                return;
            }
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                cr.devolucaoNrecibo(num, dataGridView1, cnn);
            }
            MessageBox.Show("Retorna OK / 退货成功!");
            dataGridView1.Rows.Clear();
            button2.Enabled = false;
        }
    }
}
