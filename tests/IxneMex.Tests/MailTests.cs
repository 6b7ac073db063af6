using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;
using static IxneMex.Tests.Ui;

namespace IxneMex.Tests
{
    /// <summary>E-mail windows EmailSend (PROFORMA's order PDF) and Emailconfirma (Piliang's delete-all), through the SMTP stand-in.</summary>
    public class MailTests : IDisposable
    {
        static readonly string Mail = Path.Combine(TestEnv.Dir, "mail");
        static SmtpStandIn.SmtpServer smtp;

        public MailTests()
        {
            TestEnv.Enter();
            if (smtp == null)
            {
                smtp = new SmtpStandIn.SmtpServer(Mail);
                new ClassLocalKeydata().insertOrUpdateKeydata(smtp.Start(0).ToString(), "smtpPort");
            }
            foreach (string f in Directory.GetFiles(Mail)) File.Delete(f);
        }

        public void Dispose() { Loja.Fecha(); }

        static string Eml() { return File.ReadAllText(Directory.GetFiles(Mail, "*.eml").Single()); }

        /// <summary>The text of the message's first base64 part (the body).</summary>
        static string Body(string eml)
        {
            Match m = Regex.Match(eml, "content-transfer-encoding: base64\r\n\r\n([A-Za-z0-9+/=\r\n]+)", RegexOptions.IgnoreCase);
            return System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(m.Groups[1].Value.Replace("\r\n", "")));
        }

        [Fact]
        public void Proforma_pdf_is_mailed_to_the_client_with_the_pdf_attached()
        {
            zhu z = Loja.Abre();
            Class2.nameloja = "Loja Teste"; Class2.emailloja = "loja@example.cv";
            TestDb.Exec("delete from paihao; delete from kehu");
            TestDb.Exec("insert into kehu(name,email,point,zheke,empresaid) values ('Maria Silva','maria@example.cv',0,100,1)");
            object id = TestDb.Scalar("select id from kehu where name='Maria Silva'");
            TestDb.Exec("insert into paihao(paihao,descrip,cliente,DATA,total,clienteID,empresaid,fendianid,proforma,hide) values ('91','mesa 1','Maria Silva',@t,350,@c,1,@f,1,0)",
                "@t", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "@c", id, "@f", z.fendianid.Text);
            Directory.CreateDirectory(Path.Combine(TestEnv.Dir, "Proforma"));
            byte[] pdf = new byte[3000];
            new Random(7).NextBytes(pdf);
            File.WriteAllBytes(Path.Combine(TestEnv.Dir, "Proforma", "Proforma-91 (Maria Silva).pdf"), pdf);

            var p = new PROFORMA();
            p.Show();
            var grid = (DataGridView)p.Controls.Find("dataGridView1", true)[0];
            grid.CurrentCell = grid.Rows[0].Cells[0];
            Call(p, "DataGridView1_CellContentClick", grid, new DataGridViewCellEventArgs(0, 0));
            Click(p, "btnemail_Click");
            var es = (EmailSend)Application.OpenForms["EmailSend"];
            Assert.Equal("maria@example.cv", es.textBox1.Text);
            Answer(DialogResult.OK, () => Click(es, "button1_Click"));
            Assert.True(es.IsDisposed);
            p.Close();

            string eml = Eml();
            Assert.Contains("To: maria@example.cv", eml);
            Assert.Contains("From: loja@example.cv", eml);
            Assert.StartsWith("Oi Caro/a:Maria Silva\nProforma está em anexo,\ntotal:350cve", Body(eml));
            Assert.Contains("filename=\"Proforma-91 (Maria Silva).pdf\"", eml);
            Assert.Contains(Convert.ToBase64String(pdf), Regex.Replace(eml, "\\s", ""));
        }

        [Fact]
        public void Deleting_all_products_needs_the_code_mailed_to_the_company_address()
        {
            Loja.Prepara();
            Class2.emailloja = "loja@example.cv";
            TestDb.Exec("delete from produto");
            TestDb.Exec("insert into produto(cod,item,preco,tipo,empresaid,deleted) values ('M1','Arroz',100,'Mercearia',1,0),('M2','Feijao',80,'Mercearia',1,0),('M3','Sal',20,'Mercearia',2,0)");
            var pl = new Piliang();
            Answer(DialogResult.Yes, () => Click(pl, "button4_Click"));
            var ec = (Emailconfirma)Application.OpenForms["Emailconfirma"];
            Assert.Equal("loja@example.cv", ec.txtemail.Text);

            Answer(DialogResult.OK, () => Click(ec, "button1_Click"));
            string eml = Eml();
            Assert.Contains("To: loja@example.cv", eml);
            string code = Regex.Match(Body(eml), "verificacao: (\\d{6})").Groups[1].Value;
            var txt = (TextBox)ec.Controls.Find("txtcodigo", true)[0];

            txt.Text = code == "000000" ? "111111" : "000000";
            Answer(DialogResult.OK, () => Click(ec, "button2_Click"));
            Assert.Equal(3, Convert.ToInt32(TestDb.Scalar("select count(*) from produto")));

            txt.Text = code;
            Answer(DialogResult.OK, () => Click(ec, "button2_Click"));
            Assert.True(ec.IsDisposed);
            Assert.Equal(new[] { "M3" }, TestDb.Rows("select cod from produto").Select(r => r[0].ToString()));
        }
    }
}
