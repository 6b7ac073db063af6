using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>
    /// Customer data: button1 saves a new customer (KEHU) of this company. Opened from Erecibo
    /// (fromErecibo) the new customer is put back on Erecibo.
    /// </summary>
    public partial class kehu : Form
    {
        public bool fromErecibo = false;

        public kehu()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (name.Text.Trim() == "")
            {
                name.Focus();
                return;
            }
            double zk;
            if (!double.TryParse(zheke.Text.Trim(), out zk) || zk < 0 || zk > 100)
            {
                zheke.SelectAll();
                zheke.Focus();
                return;
            }
            string id;
            using (SqlConnection conn = new SqlConnection(Class2.connetionString))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand("INSERT into KEHU(name,vipcod,tel,movel,nif,point,zheke,empresaid) VALUES (@name,@vipcod,@tel,@movel,@nif,0,@zheke,@empresaid); SELECT SCOPE_IDENTITY()", conn);
                cmd.Parameters.AddWithValue("@name", name.Text.Trim());
                cmd.Parameters.AddWithValue("@vipcod", vipcod.Text.Trim());
                cmd.Parameters.AddWithValue("@tel", tel.Text.Trim());
                cmd.Parameters.AddWithValue("@movel", movel.Text.Trim());
                cmd.Parameters.AddWithValue("@nif", nif.Text.Trim());
                cmd.Parameters.AddWithValue("@zheke", zk);
                cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
                id = Convert.ToString(cmd.ExecuteScalar());
            }
            if (fromErecibo && Class2.checkFormOpen("Erecibo"))
            {
                Erecibo er = (Erecibo)Application.OpenForms["Erecibo"];
                er.cliente.Text = name.Text.Trim();
                er.nif.Text = nif.Text.Trim();
                er.tel.Text = movel.Text.Trim() == "" ? tel.Text.Trim() : movel.Text.Trim();
                er.kehuid.Text = id;
                er.Show();
                er.BringToFront();
            }
            Close();
        }
    }
}
