using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>Debt list (欠账表): the open debts in deve; a picked one is paid through an e-receipt (Erecibo).</summary>
    public partial class Form5 : Form
    {
        zhu f1 = (zhu)Application.OpenForms["zhu"];

        public Form5()
        {
            InitializeComponent();
        }

        private void Form5_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible) showdeve();
        }

        /// <summary>The last row of every receipt not paid in full (no row with yifu=1).</summary>
        private void showdeve()
        {
            dataGridView1.Rows.Clear();
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("select nrecibo,cliente,clientetel,total,pago,falta,data,nfatura,faturaIUD,clienteid from dbo.deve d where empresaid=@empresaid and fendianid=@fendianid and yifu=0 and not exists (select 1 from dbo.deve x where x.nrecibo=d.nrecibo and x.empresaid=d.empresaid and x.yifu=1) and data=(select max(data) from dbo.deve y where y.nrecibo=d.nrecibo and y.empresaid=d.empresaid) order by data desc", cnn);
                cmd.Parameters.AddWithValue("@empresaid", f1.empresaid.Text);
                cmd.Parameters.AddWithValue("@fendianid", f1.fendianid.Text);
                using (SqlDataReader dr = cmd.ExecuteReader())
                    while (dr.Read())
                        dataGridView1.Rows.Add(dr["nrecibo"].ToString(), dr["cliente"].ToString(), dr["clientetel"].ToString(), dr["total"].ToString(), dr["pago"].ToString(), dr["falta"].ToString(), dr["data"].ToString(), dr["nfatura"].ToString(), dr["faturaIUD"].ToString(), dr["clienteid"].ToString());
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentCell == null) return;
            DataGridViewRow r = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex];
            Erecibo er = new Erecibo();
            er.txtNtalao.Text = r.Cells["nrecibo"].Value.ToString();
            er.cliente.Text = r.Cells["cliente"].Value.ToString();
            er.tel.Text = r.Cells["clientetel"].Value.ToString();
            er.txtTotal.Text = r.Cells["total"].Value.ToString();
            er.txtDeve.Text = r.Cells["falta"].Value.ToString();
            er.txtNfatura.Text = r.Cells["nfatura"].Value.ToString();
            er.txtIUDrefencia.Text = r.Cells["faturaIUD"].Value.ToString();
            er.kehuid.Text = r.Cells["clienteid"].Value.ToString();
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("select nif from dbo.KEHU where id=@id", cnn);
                cmd.Parameters.AddWithValue("@id", er.kehuid.Text);
                er.nif.Text = Convert.ToString(cmd.ExecuteScalar());
            }
            er.Show();
            er.BringToFront();
            this.Hide();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            showdeve();
        }
    }
}
