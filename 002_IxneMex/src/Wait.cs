using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>
    /// Waiting sales (orders kept in paihao/paihaox with proforma=0). tabPage1 parks the sale of
    /// the sale window under a new number "yyyyMMdd-n" and clears it; tabPage2 fetches the sale
    /// whose number is in textBox1 (typed, or sent back by PROFORMA's list) into the sale window.
    /// </summary>
    public partial class Wait : Form
    {
        public bool isfromres = false;
        zhu f1 = (zhu)Application.OpenForms["zhu"];

        public Wait()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            int n = f1.dataGridView1.Rows.Count;
            if (n == 0)
            {
                return;
            }
            object[][] linhas = new object[n][];
            for (int i = 0; i < n; i++)
            {
                DataGridViewCellCollection c = f1.dataGridView1.Rows[i].Cells;
                linhas[i] = new object[] { c[0].Value, c[1].Value, c[2].Value, c[3].Value, c[4].Value, c[5].Value, c[6].Value, c[7].Value, c[8].Value, c[15].Value, c[17].Value };
            }
            string paihao = guarda(f1, 0, textBox2.Text.Trim(), f1.textBox4.Text.Trim(), double.Parse(f1.total.Text), Class1.num(f1.id.Text), linhas);
            f1.dataGridView1.Rows.Clear();
            f1.button7_Click(sender, e);
            f1.label13.Text = paihao;
            Close();
            f1.textBox1.Focus();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            string paihao = textBox1.Text.Trim();
            if (paihao == "")
            {
                return;
            }
            string cliente = "", clienteID = "0";
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("SELECT cliente,isnull(clienteID,0) from dbo.paihao where empresaid=@empresaid and fendianid=@fendianid and proforma=0 and hide=0 and paihao=@paihao", cnn);
                cmd.Parameters.AddWithValue("@empresaid", f1.empresaid.Text);
                cmd.Parameters.AddWithValue("@fendianid", f1.fendianid.Text);
                cmd.Parameters.AddWithValue("@paihao", paihao);
                bool acha = false;
                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    if (r.Read())
                    {
                        acha = true;
                        cliente = r[0].ToString();
                        clienteID = r[1].ToString();
                    }
                }
                if (!acha)
                {
                    this.Text = paihao + " ?";
                    textBox1.SelectAll();
                    return;
                }
                f1.dataGridView1.Rows.Clear();
                cmd = new SqlCommand("SELECT cod,item,quanti,preco,desconto,precoc,valor,isento,jinjia,isentocod,isnull(unidade,'') as unidade from dbo.paihaox where empresaid=@empresaid and fendianid=@fendianid and done=1 and paihao=@paihao order by id", cnn);
                cmd.Parameters.AddWithValue("@empresaid", f1.empresaid.Text);
                cmd.Parameters.AddWithValue("@fendianid", f1.fendianid.Text);
                cmd.Parameters.AddWithValue("@paihao", paihao);
                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        f1.dataGridView1.Rows.Add(r["cod"].ToString(), r["item"].ToString(), r["quanti"].ToString(), r["preco"].ToString(), r["desconto"].ToString(), r["precoc"].ToString(), r["valor"].ToString(), r["isento"].ToString(), r["jinjia"].ToString(), 0, 0, 0, 0, 0, r["preco"].ToString(), r["isentocod"].ToString(), "", r["unidade"].ToString());
                    }
                }
                // A fetched sale leaves the waiting list.
                cmd = new SqlCommand("UPDATE dbo.paihao set hide=1 where empresaid=@empresaid and fendianid=@fendianid and proforma=0 and paihao=@paihao", cnn);
                cmd.Parameters.AddWithValue("@empresaid", f1.empresaid.Text);
                cmd.Parameters.AddWithValue("@fendianid", f1.fendianid.Text);
                cmd.Parameters.AddWithValue("@paihao", paihao);
                cmd.ExecuteNonQuery();
            }
            if (clienteID != "0")
            {
                f1.id.Text = clienteID;
                f1.textBox4.Text = cliente;
            }
            f1.label13.Text = paihao;
            Close();
            f1.textBox1.Focus();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            PROFORMA p = Class2.checkFormOpen("PROFORMA") ? (PROFORMA)Application.OpenForms["PROFORMA"] : new PROFORMA();
            p.isfromwait = true;
            p.Show();
            p.BringToFront();
        }

        private void textBox1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                button2_Click(sender, e);
            }
        }

        /// <summary>
        /// Stores an order (a parked sale, proforma 0, or a proforma, 1) in dbo.paihao and its lines in dbo.paihaox under
        /// the day's next number "yyyyMMdd-n", which it returns. A line holds cod, item, quanti, preco, desconto, precoc,
        /// valor, isento, jinjia, isentocod and unidade.
        /// </summary>
        internal static string guarda(zhu f1, int proforma, string descrip, string cliente, double total, object clienteID, object[][] linhas)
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
                cmd = new SqlCommand("INSERT into dbo.paihao(paihao,descrip,cliente,DATA,total,clienteID,empresaid,fendianid,proforma,hide) VALUES (@paihao,@descrip,@cliente,@data,@total,@clienteID,@empresaid,@fendianid,@proforma,0)", cnn);
                cmd.Parameters.AddWithValue("@paihao", paihao);
                cmd.Parameters.AddWithValue("@descrip", descrip);
                cmd.Parameters.AddWithValue("@cliente", cliente);
                cmd.Parameters.AddWithValue("@data", agora);
                cmd.Parameters.AddWithValue("@total", total);
                cmd.Parameters.AddWithValue("@clienteID", clienteID);
                cmd.Parameters.AddWithValue("@empresaid", f1.empresaid.Text);
                cmd.Parameters.AddWithValue("@fendianid", f1.fendianid.Text);
                cmd.Parameters.AddWithValue("@proforma", proforma);
                cmd.ExecuteNonQuery();
                foreach (object[] v in linhas)
                {
                    cmd = new SqlCommand("INSERT into dbo.paihaox(empresaid,fendianid,paihao,done,data,cod,item,quanti,preco,desconto,precoc,valor,isento,jinjia,isentocod,unidade) VALUES (@empresaid,@fendianid,@paihao,1,@data,@cod,@item,@quanti,@preco,@desconto,@precoc,@valor,@isento,@jinjia,@isentocod,@unidade)", cnn);
                    cmd.Parameters.AddWithValue("@empresaid", f1.empresaid.Text);
                    cmd.Parameters.AddWithValue("@fendianid", f1.fendianid.Text);
                    cmd.Parameters.AddWithValue("@paihao", paihao);
                    cmd.Parameters.AddWithValue("@data", agora);
                    cmd.Parameters.AddWithValue("@cod", Convert.ToString(v[0]));
                    cmd.Parameters.AddWithValue("@item", Convert.ToString(v[1]));
                    cmd.Parameters.AddWithValue("@quanti", Class1.num(v[2]));
                    cmd.Parameters.AddWithValue("@preco", Class1.num(v[3]));
                    cmd.Parameters.AddWithValue("@desconto", Class1.num(v[4]));
                    cmd.Parameters.AddWithValue("@precoc", Class1.num(v[5]));
                    cmd.Parameters.AddWithValue("@valor", Class1.num(v[6]));
                    cmd.Parameters.AddWithValue("@isento", (int)Class1.num(v[7]));
                    cmd.Parameters.AddWithValue("@jinjia", Class1.num(v[8]));
                    cmd.Parameters.AddWithValue("@isentocod", (int)Class1.num(v[9]));
                    cmd.Parameters.AddWithValue("@unidade", Convert.ToString(v[10]));
                    cmd.ExecuteNonQuery();
                }
            }
            return paihao;
        }

    }
}
