using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace IxneMex
{
    // reprint a paid receipt: lines through ClassRecibodetail, slip through ClassPrint.printRe
    public partial class reprint : Form
    {
        ClassRecibodetail cr = new ClassRecibodetail();
        string shijian, cliente, nif, operador;

        public reprint()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            dataGridView1.Rows.Clear();
            string num = textBox1.Text.Trim();
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand command = new SqlCommand("SELECT shijian,kehu,kehunif,caixa FROM recibo where num=@num", cnn);
                command.Parameters.AddWithValue("@num", num);
                using (SqlDataReader dr = command.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        shijian = Convert.ToDateTime(dr[0]).ToString("yyyy-MM-dd HH:mm:ss"); cliente = dr[1].ToString(); nif = dr[2].ToString(); operador = dr[3].ToString();
                    }
                }
            }
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                cr.shownetdetail(num, dataGridView1, cnn);
            }
            cr.getRecibdetail(num);
            button2.Enabled = dataGridView1.Rows.Count > 0;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            double total = double.Parse(cr.pago);
            double semdesconto = dataGridView1.Rows.Cast<DataGridViewRow>().Sum(r => double.Parse(r.Cells["quanti"].Value.ToString()) * double.Parse(r.Cells["yuanjia"].Value.ToString()));
            new ClassPrint().printRe(Class2.pospath, textBox1.Text.Trim(), operador, shijian, cliente, nif, dataGridView1, Math.Round(semdesconto - total, 2), total, double.Parse(cr.entrega), cr.payway);
        }
    }
}
