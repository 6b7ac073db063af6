/*
 * Logs an operator in against SQL Server and passes session data on to the sale window. A click,
 * or Enter in the password box, first rebuilds the connection strings from path.txt. It then
 * queries caixa, fendian and empresa in that order on one open connection. Results go into static
 * fields of Class2 and Form7globais, which later windows read. A wrong login, any exception or a
 * missing company row stops the chain. Otherwise zhu is filled and shown.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>
    /// Login. path.txt: line 1 the SQL Server host, line 2 its port (default 1433), lines 3 and 4
    /// the SQL login of the shop server (Class2.yonghuming / mima). The operator (textBox1) and
    /// password (textBox2) are checked against the cashiers of this company (caixa); the company
    /// row (empresa) gives its name, NIF, address and VAT rate and the licence end date
    /// (Class2.daypass = days left); the shop's e-fatura settings come from ClassEfatura.
    /// On success this window stays open hidden and opens the sale window zhu.
    /// </summary>
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>Port and SQL login from path.txt, then every connection string of Class2.</summary>
        static void ligacao()
        {
            string[] linhas = File.ReadAllLines(Path.GetFullPath(Directory.GetCurrentDirectory() + "/path.txt"));
            int porta;
            Class2.duankou = linhas.Length > 1 && int.TryParse(linhas[1].Trim(), out porta) ? porta : 1433;
            Class2.yonghuming = linhas.Length > 2 ? linhas[2].Trim() : "";
            Class2.mima = linhas.Length > 3 ? linhas[3].Trim() : "";
            // For host "srv" and port 1433 this gives "Data Source =srv,1433; Initial Catalog=",
            // followed by a catalog name and then the credentials part u.
            string s = "Data Source =" + Class2.pathip1() + "," + Class2.duankou + "; Initial Catalog=";
            string u = ";User ID=" + Class2.yonghuming + ";Password=" + Class2.mima;
            // Only the main catalog comes from Class2.shujuku; the other three strings use fixed
            // catalog names.
            Class2.connetionString = s + Class2.shujuku + u;
            Class2.connetionStringPFSP = s + "PFSP" + u;
            Class2.connetionStringPFSK = s + "PFS" + u;
            Class2.connetionStringZhuCe = s + "PFS3" + u;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            label3.Text = "";
            string empresaid = Class2.empresaid().Trim();
            // caixaid stays null unless a cashier row matches, and that null is the failed-login
            // test below. The others start empty, so the sale window fields never receive null.
            string caixaid = null, fendianid = "", zhiwei = "", fendian = "", empresa = "";
            // MinValue means that no empresa row was read.
            DateTime daoqi = DateTime.MinValue;
            try
            {
                ligacao();
                using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
                {
                    cnn.Open();
                    SqlCommand cmd = new SqlCommand("SELECT id,fendianid,zhiwei from dbo.caixa where empresaid=@empresaid and name=@name and mima=@mima", cnn);
                    cmd.Parameters.AddWithValue("@empresaid", empresaid);
                    cmd.Parameters.AddWithValue("@name", textBox1.Text.Trim());
                    // Unlike the operator name, the password is not trimmed, so surrounding spaces
                    // must match.
                    cmd.Parameters.AddWithValue("@mima", textBox2.Text);
                    using (SqlDataReader r = cmd.ExecuteReader())
                    {
                        // Only the first matching row is used.
                        if (r.Read())
                        {
                            caixaid = r[0].ToString();
                            fendianid = r[1].ToString();
                            zhiwei = r[2].ToString();
                        }
                    }
                    if (caixaid == null)
                    {
                        // The operator name is kept, and only the password box is cleared and
                        // refocused for a retry.
                        label3.Text = Class4.isZhongwen ? "用户名或密码错误" : "Operador ou senha errado!";
                        textBox2.Text = "";
                        textBox2.Focus();
                        return;
                    }
                    cmd = new SqlCommand("SELECT fendian,isnull(isjiageDuli,0) from dbo.fendian where empresaid=@empresaid and fendianid=@fendianid", cnn);
                    cmd.Parameters.AddWithValue("@empresaid", empresaid);
                    cmd.Parameters.AddWithValue("@fendianid", fendianid);
                    using (SqlDataReader r = cmd.ExecuteReader())
                    {
                        if (r.Read())
                        {
                            fendian = r[0].ToString();
                            // The isnull turns NULL into 0, so only a stored 1 enables the flag.
                            // With no fendian row, fendian stays "" and isjiageduli keeps whatever
                            // value it held before.
                            Class2.isjiageduli = Convert.ToInt32(r[1]) == 1;
                        }
                    }
                    cmd = new SqlCommand("SELECT empresa,daoqi,isnull(nif,'') as nif,isnull(local,'') as local,isnull(tel,'') as tel,isnull(movel,'') as movel,isnull(email,'') as email,isnull(iva,0) as iva from dbo.empresa where empresaid=@empresaid", cnn);
                    cmd.Parameters.AddWithValue("@empresaid", empresaid);
                    using (SqlDataReader r = cmd.ExecuteReader())
                    {
                        if (r.Read())
                        {
                            empresa = r["empresa"].ToString();
                            daoqi = Convert.ToDateTime(r["daoqi"]);
                            Class2.nameloja = empresa;
                            Class2.nifloja = r["nif"].ToString();
                            Class2.localloja = r["local"].ToString();
                            Class2.telloja = r["tel"].ToString();
                            Class2.movelloja = r["movel"].ToString();
                            Class2.emailloja = r["email"].ToString();
                            Class2.ivaloja = Convert.ToDouble(r["iva"]);
                        }
                    }
                }
                // This runs after the connection has closed but still inside the try, so its
                // exceptions also appear as "Servidor:" messages.
                new ClassEfatura().getclienID(fendianid);
            }
            catch (Exception ex)
            {
                label3.Text = "Servidor: " + ex.Message;
                return;
            }
            // Reached when the company row is missing, because daoqi was never assigned.
            if (daoqi == DateTime.MinValue)
            {
                label3.Text = "Licenca nao encontrada (empresa " + empresaid + ")";
                return;
            }
            // Only whole dates are compared. For example, an end date of the 10th with today the
            // 3rd gives 7, and an expired licence gives a negative count.
            Class2.daypass = (daoqi.Date - DateTime.Today).Days;
            Class2.caixa = textBox1.Text.Trim();
            Class2.caixaid = caixaid;
            Class2.fendianid = fendianid;
            Class2.company = empresa;
            // Any role other than these two exact strings, including an empty one, gets both the
            // discount right and the product-add right.
            bool gerente = zhiwei != "Caixa" && zhiwei != "Operador";
            Class2.dazhequanxian = gerente;
            Class2.proaddQuanxian = gerente;
            Class2.loginAnte = false;

            ClassLocalKeydata clk = new ClassLocalKeydata();
            double bf;
            // The discount stays 0 unless the key exists and its value parses as a double.
            Form7globais.blackfridayDesconto = clk.countP("blackfriday") > 0 && double.TryParse(clk.getKeydataZHI("blackfriday"), out bf) ? bf : 0;
            Form7globais.rangeString = clk.countP("blackfridayRange") > 0 ? clk.getKeydataZHI("blackfridayRange") : "";
            // Takes the second '|' segment. For example, "a|b|c" gives "b", and a range without
            // '|' gives "".
            Form7globais.day2 = Form7globais.rangeString.Contains("|") ? Form7globais.rangeString.Split('|')[1] : "";

            zhu f = new zhu();
            f.operador.Text = Class2.caixa;
            f.zhiwei.Text = zhiwei;
            f.empresaid.Text = empresaid;
            f.empresa.Text = empresa;
            f.fendianid.Text = fendianid;
            f.fendian.Text = fendian;
            f.local.Text = Class2.localloja ?? "";
            f.id.Text = "0";
            f.txtZheke.Text = "100";
            Hide();
            f.Show();
        }

        private void textBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Every key other than Enter is ignored.
            if (e.KeyCode != Keys.Return)
            {
                return;
            }
            if (sender == textBox1)
            {
                textBox2.Focus();
            }
            else
            {
                // Enter in any other box wired to this handler, such as the password box, submits
                // the login.
                button1_Click(sender, e);
            }
        }
    }
}
