using System;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

namespace IxneMex
{
    // Menu [F4]: category buttons of the local products (as L4.tiposhow1), then the category's products;
    // a product goes through zhu's typed-code path, "Pagar" opens zhu's payment (the closed receipt brings this back).
    public partial class Tiposhow : Form
    {

        public Tiposhow()
        {
            InitializeComponent();
            tiposhow1();
        }

        public void tiposhow1()
        {
            panel1.Controls.Clear();
            using (SQLiteConnection connection = new SQLiteConnection(SQLiteHelper.ConnectionString))
            {
                connection.Open();
                SQLiteCommand command = new SQLiteCommand("SELECT distinct tipo FROM  Produto   order by tipo asc ", connection);
                using (SQLiteDataReader dr = command.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        string text = dr["tipo"].ToString();
                        Button tipobutton = new Button();
                        tipobutton.Text = text;
                        tipobutton.Font = new Font("Verdana", 8f, FontStyle.Regular);
                        tipobutton.Height = 50;
                        tipobutton.Width = 100;
                        tipobutton.Click += (sender, e) => allwithtipo(text);
                        panel1.Controls.Add(tipobutton);
                    }
                }
            }
        }

        private void allwithtipo(string tipo)
        {
            panel2.Controls.Clear();
            using (SQLiteConnection connection = new SQLiteConnection(SQLiteHelper.ConnectionString))
            {
                connection.Open();
                SQLiteCommand command = new SQLiteCommand("SELECT cod,item,preco FROM  Produto  where tipo=@tipo order by item asc ", connection);
                command.Parameters.AddWithValue("@tipo", tipo);
                using (SQLiteDataReader dr = command.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        string cod = dr["cod"].ToString();
                        Button probutton = new Button();
                        probutton.Text = dr["item"].ToString() + "\n" + dr["preco"].ToString();
                        probutton.Font = new Font("Verdana", 8f, FontStyle.Regular);
                        probutton.Height = 60;
                        probutton.Width = 120;
                        probutton.Click += (sender, e) =>
                        {
                            zhu f1 = (zhu)Application.OpenForms["zhu"];
                            f1.textBox1.Text = cod;
                            f1.button9_Click(f1.textBox1, EventArgs.Empty);
                        };
                        panel2.Controls.Add(probutton);
                    }
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            zhu f1 = (zhu)Application.OpenForms["zhu"];
            f1.printnow();
            // printnow clears it; the closed receipt brings this window back
            Class2.fromtiposhow = true;
        }
    }
}
