using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>
    /// Creates a proforma (paihao with proforma=1, lines in paihaox) from the lines of the sale
    /// window (iniciar), with the customer in cliente/nif/tel/kehuid; label5 holds the total.
    /// In invoice mode (isfromfatura) btnFatura hands the customer to the invoice window Form17.
    /// The sale window was hidden by the caller and is shown again on close.
    /// </summary>
    public partial class ProformaCria : Form
    {
        public bool isfromfatura = false;
        zhu f1 = (zhu)Application.OpenForms["zhu"];

        public ProformaCria()
        {
            InitializeComponent();
        }

        public void iniciar()
        {
            dataGridView1.Rows.Clear();
            for (int i = 0; i < f1.dataGridView1.Rows.Count; i++)
            {
                DataGridViewCellCollection c = f1.dataGridView1.Rows[i].Cells;
                dataGridView1.Rows.Add(c[0].Value, c[1].Value, c[2].Value, c[3].Value, c[4].Value, c[5].Value, c[6].Value, c[7].Value, c[8].Value, c[15].Value, c[17].Value);
            }
        }

        static double numero(object v)
        {
            double d;
            return v != null && double.TryParse(v.ToString(), out d) ? d : 0;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string agora = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string paihao;
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("SELECT count(*) from dbo.paihao where empresaid=@empresaid and fendianid=@fendianid and DATA>=@dia and DATA<@dia2", cnn);
                cmd.Parameters.AddWithValue("@empresaid", f1.empresaid.Text);
                cmd.Parameters.AddWithValue("@fendianid", f1.fendianid.Text);
                cmd.Parameters.AddWithValue("@dia", DateTime.Today.ToString("yyyy-MM-dd"));
                cmd.Parameters.AddWithValue("@dia2", DateTime.Today.AddDays(1).ToString("yyyy-MM-dd"));
                paihao = DateTime.Today.ToString("yyyyMMdd") + "-" + (Convert.ToInt32(cmd.ExecuteScalar()) + 1).ToString();
                cmd = new SqlCommand("INSERT into dbo.paihao(paihao,descrip,cliente,DATA,total,clienteID,empresaid,fendianid,proforma,hide) VALUES (@paihao,@descrip,@cliente,@data,@total,@clienteID,@empresaid,@fendianid,1,0)", cnn);
                cmd.Parameters.AddWithValue("@paihao", paihao);
                cmd.Parameters.AddWithValue("@descrip", descrip.Text.Trim());
                cmd.Parameters.AddWithValue("@cliente", cliente.Text.Trim());
                cmd.Parameters.AddWithValue("@data", agora);
                cmd.Parameters.AddWithValue("@total", numero(label5.Text));
                cmd.Parameters.AddWithValue("@clienteID", (int)numero(kehuid.Text));
                cmd.Parameters.AddWithValue("@empresaid", f1.empresaid.Text);
                cmd.Parameters.AddWithValue("@fendianid", f1.fendianid.Text);
                cmd.ExecuteNonQuery();
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    DataGridViewCellCollection c = row.Cells;
                    cmd = new SqlCommand("INSERT into dbo.paihaox(empresaid,fendianid,paihao,done,data,cod,item,quanti,preco,desconto,precoc,valor,isento,jinjia,isentocod,unidade) VALUES (@empresaid,@fendianid,@paihao,1,@data,@cod,@item,@quanti,@preco,@desconto,@precoc,@valor,@isento,@jinjia,@isentocod,@unidade)", cnn);
                    cmd.Parameters.AddWithValue("@empresaid", f1.empresaid.Text);
                    cmd.Parameters.AddWithValue("@fendianid", f1.fendianid.Text);
                    cmd.Parameters.AddWithValue("@paihao", paihao);
                    cmd.Parameters.AddWithValue("@data", agora);
                    cmd.Parameters.AddWithValue("@cod", Convert.ToString(c[0].Value));
                    cmd.Parameters.AddWithValue("@item", Convert.ToString(c[1].Value));
                    cmd.Parameters.AddWithValue("@quanti", numero(c[2].Value));
                    cmd.Parameters.AddWithValue("@preco", numero(c[3].Value));
                    cmd.Parameters.AddWithValue("@desconto", numero(c[4].Value));
                    cmd.Parameters.AddWithValue("@precoc", numero(c[5].Value));
                    cmd.Parameters.AddWithValue("@valor", numero(c[6].Value));
                    cmd.Parameters.AddWithValue("@isento", (int)numero(c[7].Value));
                    cmd.Parameters.AddWithValue("@jinjia", numero(c[8].Value));
                    cmd.Parameters.AddWithValue("@isentocod", (int)numero(c[9].Value));
                    cmd.Parameters.AddWithValue("@unidade", Convert.ToString(c[10].Value));
                    cmd.ExecuteNonQuery();
                }
            }
            f1.dataGridView1.Rows.Clear();
            f1.button7_Click(sender, e);
            f1.label13.Text = "Proforma " + paihao;
            Close();
        }

        private void btnFatura_Click(object sender, EventArgs e)
        {
            Form17 f = Class2.checkFormOpen("Form17") ? (Form17)Application.OpenForms["Form17"] : new Form17();
            f.Show();
            f.BringToFront();
            f.cliente.Text = cliente.Text;
            f.nif.Text = nif.Text;
            f.tel.Text = tel.Text;
            f.kehuid.Text = kehuid.Text;
            Close();
        }

        private void ProformaCria_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (f1 != null && !f1.IsDisposed)
            {
                f1.Show();
            }
        }
    }
}
