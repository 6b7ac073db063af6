using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>
    /// Customer search: button1_Click lists the customers whose name, VIP code, NIF or phone
    /// contains textBox1; a double click (or Enter) puts the chosen one on the sale window, or on
    /// Erecibo when isfromErecibo.
    /// </summary>
    public partial class kehushow : Form
    {
        public bool isfromErecibo = false;
        readonly Class1 c1 = new Class1();

        public kehushow()
        {
            InitializeComponent();
        }

        public void button1_Click(object sender, EventArgs e)
        {
            dataGridView1.Rows.Clear();
            using (SqlConnection conn = new SqlConnection(Class2.connetionString))
            {
                conn.Open();
                SqlCommand command = new SqlCommand("SELECT id,name,vipcod,nif,tel,movel,point,zheke FROM KEHU where empresaid=@empresaid and (name like @item or vipcod like @item or nif like @item or tel like @item or movel like @item) order by name", conn);
                command.Parameters.AddWithValue("@empresaid", Class2.empresaid());
                command.Parameters.AddWithValue("@item", "%" + textBox1.Text.Trim() + "%");
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        dataGridView1.Rows.Add(reader["id"].ToString(), reader["name"].ToString(), reader["vipcod"].ToString(), reader["nif"].ToString(), reader["tel"].ToString(), reader["movel"].ToString(), reader["point"].ToString(), reader["zheke"].ToString());
                    }
                }
            }
            this.Text = dataGridView1.Rows.Count.ToString() + " cliente(s)";
        }

        private void textBox1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                button1_Click(sender, e);
            }
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            escolhe(e.RowIndex);
        }

        private void dataGridView1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && dataGridView1.CurrentRow != null)
            {
                escolhe(dataGridView1.CurrentRow.Index);
            }
        }

        void escolhe(int row)
        {
            DataGridViewCellCollection c = dataGridView1.Rows[row].Cells;
            string tel = c[5].Value.ToString() == "" ? c[4].Value.ToString() : c[5].Value.ToString();
            if (isfromErecibo)
            {
                if (Class2.checkFormOpen("Erecibo"))
                {
                    Erecibo er = (Erecibo)Application.OpenForms["Erecibo"];
                    er.cliente.Text = c[1].Value.ToString();
                    er.nif.Text = c[3].Value.ToString();
                    er.tel.Text = tel;
                    er.kehuid.Text = c[0].Value.ToString();
                    er.Show();
                    er.BringToFront();
                }
                Close();
                return;
            }
            if (Class2.checkFormOpen("zhu"))
            {
                zhu f1 = (zhu)Application.OpenForms["zhu"];
                f1.textBox4.Text = c[1].Value.ToString();
                f1.id.Text = c[0].Value.ToString();
                f1.nif.Text = c[3].Value.ToString();
                f1.txttel.Text = tel;
                f1.txtPoint.Text = c[6].Value.ToString();
                f1.txtZheke.Text = c[7].Value.ToString() == "" ? "100" : c[7].Value.ToString();
                f1.label4.Text = c[2].Value.ToString() == "" ? "normal" : "VIP";
                c1.contazhu(f1.checkBox1.Checked);
                f1.textBox1.Focus();
            }
            Close();
        }
    }
}
