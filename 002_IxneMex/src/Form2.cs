using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxneMex
{
    // 收银员和分店管理: the company's shops and the operators (caixa) of the clicked shop; add and delete operators.
    public partial class Form2 : Form
    {
        Class8tongjiCaixa ct = new Class8tongjiCaixa();
        string fendianidx;

        public Form2()
        {
            InitializeComponent();
        }

        private void Form2_Load(object sender, EventArgs e)
        {
            comboBox1.SelectedIndex = 0;
            using (ct.cnn = new SqlConnection(Class2.connetionString))
            {
                ct.cnn.Open();
                ct.getFendianlista(dataGridView1);
            }
            listBox1.Items.Clear();
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            fendianidx = dataGridView1.Rows[e.RowIndex].Cells["fendianid"].Value.ToString();
            showcaixa();
        }

        private void showcaixa()
        {
            using (ct.cnn = new SqlConnection(Class2.connetionString))
            {
                ct.cnn.Open();
                ct.getcaixa(listBox1, fendianidx);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (fendianidx == null || textBox1.Text.Trim() == "" || textBox2.Text.Trim() == "")
            {
                MessageBox.Show("Escolha a loja e escreva nome e senha / 请选择分店并输入名字和密码!");
                return;
            }
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("INSERT INTO caixa(name,fendianid,mima,zhiwei,empresaid) VALUES (@name,@fendianid,@mima,@zhiwei,@empresaid)", cnn);
                cmd.Parameters.AddWithValue("@name", textBox1.Text.Trim());
                cmd.Parameters.AddWithValue("@fendianid", fendianidx);
                cmd.Parameters.AddWithValue("@mima", textBox2.Text.Trim());
                cmd.Parameters.AddWithValue("@zhiwei", comboBox1.Text);
                cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
                cmd.ExecuteNonQuery();
            }
            textBox1.Clear();
            textBox2.Clear();
            showcaixa();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedItem == null)
            {
                return;
            }
            DialogResult dr = MessageBox.Show("Apagar " + listBox1.SelectedItem + "?", "", MessageBoxButtons.YesNo);
            if (dr != DialogResult.Yes)
            {
                return;
            }
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("DELETE FROM caixa WHERE name=@name and fendianid=@fendianid and empresaid=@empresaid", cnn);
                cmd.Parameters.AddWithValue("@name", listBox1.SelectedItem.ToString());
                cmd.Parameters.AddWithValue("@fendianid", fendianidx);
                cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
                cmd.ExecuteNonQuery();
            }
            showcaixa();
        }
    }
}
