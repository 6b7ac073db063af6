using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxneMex
{
    public partial class kehuXX : Form
    {
        public kehuXX()
        {
            InitializeComponent();
            this.Load += (s, e) => showdata("");
        }

        public void showdata(string cha)
        {
            dataGridView1.Rows.Clear();
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("SELECT id,name,vipcod,tel,movel,nif,point from dbo.KEHU where empresaid=@empresaid and (name like N'%' + @cha + N'%' or vipcod like N'%' + @cha + N'%' or tel like N'%' + @cha + N'%' or movel like N'%' + @cha + N'%' or nif like N'%' + @cha + N'%') order by name", cnn);
                cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
                cmd.Parameters.AddWithValue("@cha", cha);
                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        dataGridView1.Rows.Add(r[0].ToString(), r[1].ToString(), r[2].ToString(), r[3].ToString(), r[4].ToString(), r[5].ToString(), r[6].ToString());
                    }
                }
            }
        }

        private void textBox1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) showdata(textBox1.Text.Trim());
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            string id = dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString();
            kehuX kx = new kehuX();
            kx.Show();
            kx.kehuid = id;
            kx.Text = "ClienteID:" + id;
            kx.showdata();
        }
    }
}
