using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxneMex
{
    // 分店价格修改: the price of a product in one shop (produtoC); every till (pcLista) gets a 'proC' row in
    // caixaTongbu (status 1 new, 3 changed) that produtocTongbu applies at its next sync.
    public partial class FendianP : Form
    {
        Class7 c7 = new Class7();

        public FendianP()
        {
            InitializeComponent();
        }

        private void FendianP_Load(object sender, EventArgs e)
        {
            c7.getFendianlistaDULI(dataGridView1);
            c7.getselectrow(Class2.fendianid, dataGridView1);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string cod = textBox1.Text.Trim();
            double preco;
            if (dataGridView1.CurrentRow == null || !double.TryParse(textBox2.Text.Trim(), out preco))
            {
                MessageBox.Show("Escolha a loja e escreva o preço / 请选择分店并输入正确价格!");
                return;
            }
            string fendianidx = dataGridView1.CurrentRow.Cells["fendianid"].Value.ToString();
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("SELECT count(*) FROM produto WHERE cod=@cod and empresaid=@empresaid", cnn);
                cmd.Parameters.AddWithValue("@cod", cod);
                cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
                if (int.Parse(cmd.ExecuteScalar().ToString()) == 0)
                {
                    MessageBox.Show("Produto nao existe / 产品不存在: " + cod);
                    return;
                }

                cmd = new SqlCommand("UPDATE produtoC SET preco=@preco WHERE cod=@cod and fendianid=@fendianid and empresaid=@empresaid", cnn);
                cmd.Parameters.AddWithValue("@preco", preco);
                cmd.Parameters.AddWithValue("@cod", cod);
                cmd.Parameters.AddWithValue("@fendianid", fendianidx);
                cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
                int status = 3;
                if (cmd.ExecuteNonQuery() == 0)
                {
                    cmd.CommandText = "INSERT INTO produtoC(cod,preco,empresaid,fendianid) VALUES (@cod,@preco,@empresaid,@fendianid)";
                    cmd.ExecuteNonQuery();
                    status = 1;
                }

                Class2.cleapc();
                cmd = new SqlCommand("SELECT pc FROM pcLista WHERE empresaid=@empresaid", cnn);
                cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        Class2.Recordpc(dr[0].ToString());
                    }
                }
                foreach (string pc in Class2.pcLista)
                {
                    cmd = new SqlCommand("INSERT INTO caixaTongbu(pc,type,status,codProc,fendianidx) VALUES (@pc,'proC',@status,@codProc,@fendianidx)", cnn);
                    cmd.Parameters.AddWithValue("@pc", pc);
                    cmd.Parameters.AddWithValue("@status", status);
                    cmd.Parameters.AddWithValue("@codProc", cod);
                    cmd.Parameters.AddWithValue("@fendianidx", fendianidx);
                    cmd.ExecuteNonQuery();
                }
            }
            dataGridView2.Rows.Clear();
            Class2.displayOndatagridview(dataGridView2);
            MessageBox.Show("OK");
        }
    }
}
