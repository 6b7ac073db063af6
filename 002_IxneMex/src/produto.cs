using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxneMex
{
    public partial class produto : Form
    {
        // produto.id of the product being edited, 0 for a new one
        long idp = 0;

        public produto()
        {
            InitializeComponent();
            this.Load += (s, e) => loadtipo();
        }

        void loadtipo()
        {
            string t = tipo.Text;
            tipo.Items.Clear();
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("SELECT tipo FROM tipo where empresaid=@empresaid", cnn);
                cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read()) tipo.Items.Add(r[0].ToString());
                }
            }
            tipo.Text = t;
        }

        // opens the editor on one product
        public void getinfopro(long id, bool fromPiliang)
        {
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("SELECT cod,item,preco,jinjia,estoque,tipo,isnull(isento,0),isnull(peso,0) FROM produto where id=@id and empresaid=@empresaid", cnn);
                cmd.Parameters.AddWithValue("@id", id);
                cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
                using (SqlDataReader r = cmd.ExecuteReader())
                {
                    if (!r.Read()) return;
                    idp = id;
                    cod.Text = r[0].ToString();
                    item.Text = r[1].ToString();
                    preco.Text = r[2].ToString();
                    jinjia.Text = r[3].ToString();
                    estoque.Text = r[4].ToString();
                    tipo.Text = r[5].ToString();
                    checkBox2.Checked = r[6].ToString() == "1";
                    checkBox1.Checked = r[7].ToString() == "1";
                }
            }
            Show();
            BringToFront();
        }

        // new product: empty form
        public void button13_Click(object sender, EventArgs e)
        {
            idp = 0;
            cod.Text = "";
            item.Text = "";
            preco.Text = "";
            jinjia.Text = "";
            estoque.Text = "";
            checkBox1.Checked = false;
            checkBox2.Checked = false;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            double p, j = 0, es = 0;
            if (cod.Text.Trim() == "" || item.Text.Trim() == "" || !double.TryParse(preco.Text, out p)
                || (jinjia.Text != "" && !double.TryParse(jinjia.Text, out j)) || (estoque.Text != "" && !double.TryParse(estoque.Text, out es)))
            {
                this.Text = "Produto: cod, item, preco!";
                return;
            }
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("SELECT count(*) FROM produto where empresaid=@empresaid and cod=@cod and deleted=0 and id<>@id", cnn);
                cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
                cmd.Parameters.AddWithValue("@cod", cod.Text.Trim());
                cmd.Parameters.AddWithValue("@id", idp);
                if (int.Parse(cmd.ExecuteScalar().ToString()) > 0)
                {
                    this.Text = "Produto: cod " + cod.Text.Trim() + " ja existe!";
                    return;
                }
                if (idp == 0)
                    cmd.CommandText = "INSERT into produto(cod,item,preco,jinjia,estoque,tipo,isento,peso,empresaid,deleted,updated_at,isprecoFix,isentoMotivoCod) VALUES(@cod,@item,@preco,@jinjia,@estoque,@tipo,@isento,@peso,@empresaid,0,GETDATE(),0,0)";
                else
                    cmd.CommandText = "Update produto set cod=@cod,item=@item,preco=@preco,jinjia=@jinjia,estoque=@estoque,tipo=@tipo,isento=@isento,peso=@peso,updated_at=GETDATE() where id=@id and empresaid=@empresaid";
                cmd.Parameters.AddWithValue("@item", item.Text.Trim());
                cmd.Parameters.AddWithValue("@preco", p);
                cmd.Parameters.AddWithValue("@jinjia", j);
                cmd.Parameters.AddWithValue("@estoque", es);
                cmd.Parameters.AddWithValue("@tipo", tipo.Text.Trim());
                cmd.Parameters.AddWithValue("@isento", checkBox2.Checked ? 1 : 0);
                cmd.Parameters.AddWithValue("@peso", checkBox1.Checked ? 1 : 0);
                cmd.ExecuteNonQuery();
            }
            this.Text = "Produto: " + item.Text.Trim() + " OK";
            new ClassProTongbu().sendNewVersion();
            if (idp == 0) button13_Click(sender, e);
        }

        // category editor
        private void button2_Click(object sender, EventArgs e)
        {
            tipoadd f = new tipoadd();
            f.Show();
            f.BringToFront();
        }
    }
}
