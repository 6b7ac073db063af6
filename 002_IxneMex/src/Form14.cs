using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxneMex
{
    // 收银员密码修改: the logged-in operator (Class2.caixa) changes his own password (caixa.mima, read by the login Form1).
    public partial class Form14 : Form
    {
        public Form14()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (textBox2.Text.Trim() == "" || textBox2.Text != textBox3.Text)
            {
                MessageBox.Show("A senha nova e a repetida nao sao iguais / 两次输入的新密码不一致!");
                return;
            }
            int n;
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("UPDATE caixa SET mima=@new WHERE empresaid=@empresaid and name=@name and mima=@old", cnn);
                cmd.Parameters.AddWithValue("@new", textBox2.Text);
                cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
                cmd.Parameters.AddWithValue("@name", Class2.caixa ?? "");
                cmd.Parameters.AddWithValue("@old", textBox1.Text);
                n = cmd.ExecuteNonQuery();
            }
            if (n == 0)
            {
                MessageBox.Show("Senha antiga errada / 原密码错误!");
                return;
            }
            MessageBox.Show("Senha modificada / 密码已修改!");
            this.Close();
        }
    }
}
