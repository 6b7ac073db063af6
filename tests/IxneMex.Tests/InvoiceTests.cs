using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using static IxneMex.Tests.Ui;

namespace IxneMex.Tests
{
    /// <summary>Invoice window Form17, e-receipt Erecibo (against the e-Fatura stand-in) and the order list PROFORMA.</summary>
    public class InvoiceTests
    {
        static readonly string Today = DateTime.Now.ToString("yyyyMMdd");

        public InvoiceTests()
        {
            TestDb.Connect();
            Class2.empresaid();
            Class2.nameloja = "Loja Teste"; Class2.nifloja = "200000001"; Class2.telloja = "2600000"; Class2.movelloja = "9900000";
            Class2.localloja = "Praia"; Class2.emailloja = "loja@example.cv"; Class2.jieshao = "Loja"; Class2.ivaloja = 15;
            Class2.nib = "000500000012345678901"; Class2.contanome = "Loja Teste Lda"; Class2.samenif = true; Class2.isrempe = false;
            Class2.newNumE = false; Class2.pdfprinter = "";
            using (var con = Class6.Open()) new System.Data.SQLite.SQLiteCommand("update style set pospath='POS-fatura', anoFapiao=0", con).ExecuteNonQuery();
        }

        /// <summary>The sale window the invoice forms read (operator, company, shop); its start-up (Load) is left out.</summary>
        static zhu Zhu()
        {
            zhu z = (zhu)Application.OpenForms["zhu"];
            if (z == null)
            {
                z = new zhu();
                object key = typeof(Form).GetField("LoadEvent", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                ((EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(z))[key] = null;
                z.Show();
            }
            z.operador.Text = "caixa1"; z.empresaid.Text = "1"; z.fendianid.Text = "1"; z.empresa.Text = "Loja Teste";
            return z;
        }

        static string PdfText(string pdf)
        {
            Assert.True(File.Exists(pdf), pdf);
            if (!File.Exists("/usr/bin/pdftotext")) { Assert.StartsWith("%PDF", File.ReadAllText(pdf).Substring(0, 4)); return null; }
            var p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return text;
        }

        /// <summary>Receipt num: 2 × 500 with IVA and one exempt line of 150 (total 1150).</summary>
        static Form17 InvoiceWindow(string num)
        {
            Zhu();
            string t = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            TestDb.Exec("delete from recibodetail where num=@num", "@num", num);
            TestDb.Exec("insert into recibodetail(num,cod,item,quanti,preco,shijian,yuanjia,retorna,fendianid,fendian,desconto,isento,empresaid,caixa,isentoCod,unidade) values (@num,'A1','Arroz 5kg',2,500,@t,500,0,1,'Praia',0,0,1,'caixa1',0,'Unidade')", "@num", num, "@t", t);
            TestDb.Exec("insert into recibodetail(num,cod,item,quanti,preco,shijian,yuanjia,retorna,fendianid,fendian,desconto,isento,empresaid,caixa,isentoCod,unidade) values (@num,'L1','Livro escolar',1,150,@t,150,0,1,'Praia',0,1,1,'caixa1',8,'Unidade')", "@num", num, "@t", t);
            var f = new Form17();
            f.Show();
            using (var cnn = new SqlConnection(Class2.connetionString)) { cnn.Open(); f.detailShow(num, cnn); }
            f.nrecibo.Text = num; f.cliente.Text = "Ana Lopes"; f.nif.Text = "123456789"; f.kehuid.Text = "3";
            return f;
        }

        [Fact]
        public void Invoice_pdf_of_a_sale_carries_its_number_and_total()
        {
            string num = "1-" + Today + "-901";
            Form17 f = InvoiceWindow(num);
            Assert.Equal("1150", f.pago.Text);
            f.checkTALAO.Checked = true;
            Call(f, "savepdfnoDesconto");
            f.Close();
            object[] row = TestDb.Rows("select nfactura,pdfname,pago from factura where nrecibo=@n", "@n", num).Single();
            Assert.Equal(1150.0, Convert.ToDouble(row[2]));
            string text = PdfText(Path.Combine(TestEnv.Dir, "FACTURA", (string)row[1]));
            if (text != null)
            {
                Assert.Contains("Fatura/Recibo(Original) N°" + row[0], text);
                Assert.Contains("Fatura/Recibo(Copia) N°" + row[0], text);
                Assert.Contains("1.150,00", text);
                Assert.Contains("Livro escolar(isento)", text);
                Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(text, "from:" + num).Count);
            }
            Assert.Contains("Arroz 5kg", File.ReadAllText(Path.Combine(TestEnv.Dir, "escpos", "POS-fatura.prn")));
        }

        [Fact]
        public void Efatura_invoice_xml_is_signed_and_the_signature_verifies()
        {
            string num = "1-" + Today + "-902";
            Form17 f = InvoiceWindow(num);
            string iud = "CV1" + DateTime.Now.ToString("yyMMdd") + "200000001" + "00003" + "02" + "000000011" + "1234567890" + "7";
            ClassEfatura.reposi = "1";
            Call(f, "createXMLFATURATEST", iud, "11", Class2.nifloja, Class2.nameloja, Class2.localloja, Class2.movelloja, Class2.emailloja, "123456789", "Ana Lopes", "Praia", "9912345", "A", "3");
            f.Close();
            UseSigningCertificate();
            string xmlPath = Path.Combine(TestEnv.Dir, "xml", iud, iud + ".xml");
            new ClassJiaMi().jiamiXML(ClassEfatura.cerpassword, ClassEfatura.cerpath, xmlPath, iud);

            var doc = new XmlDocument { PreserveWhitespace = true };
            doc.Load(xmlPath);
            var ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("cv", "urn:cv:efatura:xsd:v1.0");
            Assert.Equal("1150", doc.SelectSingleNode("//cv:InvoiceReceipt/cv:Totals/cv:PayableAmount", ns).InnerText);
            Assert.Equal(2, doc.SelectNodes("//cv:InvoiceReceipt/cv:Lines/cv:Line", ns).Count);
            Assert.True(Verifies(doc));
            doc.SelectSingleNode("//cv:InvoiceReceipt/cv:Totals/cv:PayableAmount", ns).InnerText = "1";
            Assert.False(Verifies(doc));
        }

        static bool Verifies(XmlDocument doc)
        {
            var sig = (XmlElement)doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0];
            var cert = new X509Certificate2(Convert.FromBase64String(sig.GetElementsByTagName("X509Certificate", SignedXml.XmlDsigNamespaceUrl)[0].InnerText));
            var signed = new SignedXml(doc);
            signed.LoadXml(sig);
            Assert.Contains(signed.SignedInfo.References.Cast<Reference>(), r => r.Uri == "#" + doc.DocumentElement.GetAttribute("Id"));
            return signed.CheckSignature(cert, true);
        }

        static string Openssl(string args)
        {
            var p = Process.Start(new ProcessStartInfo("openssl", args) { UseShellExecute = false, RedirectStandardError = true, WorkingDirectory = TestEnv.Dir });
            string err = p.StandardError.ReadToEnd();
            p.WaitForExit();
            Assert.True(p.ExitCode == 0, "openssl " + args + ": " + err);
            return err;
        }

        /// <summary>A self-signed test certificate as the shop's e-Fatura signing key (legacy PKCS#12, which Mono reads).</summary>
        internal static void UseSigningCertificate()
        {
            Directory.CreateDirectory(Path.Combine(TestEnv.Dir, "cer"));
            if (!File.Exists(Path.Combine(TestEnv.Dir, "cer", "loja.pfx")))
            {
                Openssl("req -x509 -newkey rsa:2048 -nodes -days 30 -subj /CN=Loja-Teste -keyout cer/loja.key -out cer/loja.pem");
                Openssl("pkcs12 -export -legacy -in cer/loja.pem -inkey cer/loja.key -out cer/loja.pfx -passout pass:senha1");
            }
            ClassEfatura.cerpath = "loja.pfx";
            ClassEfatura.cerpassword = "senha1";
            ClassEfatura.cerBytes = File.ReadAllBytes(Path.Combine(TestEnv.Dir, "cer", "loja.pfx"));
        }

        internal static EfaturaStandIn.EfaturaServer efatura;

        /// <summary>The e-Fatura stand-in over HTTPS on 127.0.0.1:443 with a test CA; services.efatura.cv must resolve to 127.0.0.1 (hosts entry).</summary>
        internal static void StartEfatura()
        {
            Assert.True(Dns.GetHostAddresses("services.efatura.cv").All(IPAddress.IsLoopback), "services.efatura.cv must be mapped to 127.0.0.1 (hosts entry), or the receipt would go to the real service");
            if (efatura != null) return;
            Openssl("req -x509 -newkey rsa:2048 -nodes -days 30 -subj /CN=IxneMex-Test-CA -keyout ca.key -out ca.pem");
            Openssl("req -newkey rsa:2048 -nodes -subj /CN=services.efatura.cv -keyout efatura.key -out efatura.csr");
            File.WriteAllText(Path.Combine(TestEnv.Dir, "efatura.ext"), "subjectAltName=DNS:services.efatura.cv\nextendedKeyUsage=serverAuth\n");
            Openssl("x509 -req -in efatura.csr -CA ca.pem -CAkey ca.key -CAcreateserial -days 30 -extfile efatura.ext -out efatura.pem");
            Openssl("pkcs12 -export -legacy -in efatura.pem -inkey efatura.key -out efatura.pfx -passout pass:x");
            var ca = new X509Certificate2(Path.Combine(TestEnv.Dir, "ca.pem"));
            ServicePointManager.ServerCertificateValidationCallback = (s, cert, chain, errors) =>
                errors == System.Net.Security.SslPolicyErrors.None || new X509Certificate2(cert).Issuer == ca.Subject;
            efatura = new EfaturaStandIn.EfaturaServer(new X509Certificate2(Path.Combine(TestEnv.Dir, "efatura.pfx"), "x"));
            efatura.Start(443);
        }

        [Theory]
        [InlineData("600", "-400", 600.0, 400.0, 0)]
        [InlineData("10000", "9000", 1000.0, 0.0, 1)]
        public void Erecibo_sends_the_signed_receipt_records_the_payment_and_writes_its_pdf(string handed, string troco, double paid, double owed, int settled)
        {
            StartEfatura();
            zhu z = Zhu();
            string talao = "1-" + Today + "-903";
            string fatIUD = "CV1" + DateTime.Now.ToString("yyMMdd") + "200000001000030200000001212345678903";
            TestDb.Exec("delete from deve where nrecibo=@n", "@n", talao);
            TestDb.Exec("delete from reciboFapiao where fapiaoIUD=@i", "@i", fatIUD);
            Class2.pdfprinter = "PDF-test";
            var er = new Erecibo();
            er.Show();
            ClassEfatura.reposi = "1"; ClassEfatura.LED = "3"; ClassEfatura.serie = "A"; ClassEfatura.tokenA = "token"; ClassEfatura.factorRecibo = 0;
            UseSigningCertificate();
            er.txtNfatura.Text = "12"; er.txtIUDrefencia.Text = fatIUD; er.txtNtalao.Text = talao;
            er.txtTotal.Text = "1000"; er.txtDeve.Text = "1000";
            er.cliente.Text = "Ana Lopes"; er.nif.Text = "123456789"; er.tel.Text = "9912345"; er.kehuid.Text = "3";
            var entrega = (TextBox)er.Controls.Find("txtEntrega", true)[0];
            // typed key by key: at the debt the percentage box goes to 100 and sets the debt, a further key keeps it
            for (int k = 1; k <= handed.Length; k++) entrega.Text = handed.Substring(0, k);
            Assert.Equal(troco, er.txtTroco.Text);
            er.trocox = int.Parse(er.txtTroco.Text);
            typeof(Erecibo).GetField("nfatura", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(er, er.txtNfatura.Text);
            typeof(Erecibo).GetField("IudRe", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(er, er.txtIUDrefencia.Text);
            Call(er, "xmlsaveAndSend");

            Assert.True(er.IsDisposed, er.Text);
            object[] deve = TestDb.Rows("select pago,falta,yifu,faturaIUD,nfatura,fangshi from deve where nrecibo=@n", "@n", talao).Single();
            Assert.Equal(paid, Convert.ToDouble(deve[0]));
            Assert.Equal(owed, Convert.ToDouble(deve[1]));
            Assert.Equal(settled, Convert.ToInt32(deve[2]));
            Assert.Equal(fatIUD, deve[3]);
            object[] rf = TestDb.Rows("select recibofapiaoIUD,total,nfapiao from reciboFapiao where fapiaoIUD=@i", "@i", fatIUD).Single();
            string iud = (string)rf[0];
            Assert.Equal(45, iud.Length);
            Assert.Equal(paid, Convert.ToDouble(rf[1]));
            var doc = new XmlDocument { PreserveWhitespace = true };
            using (var zip = ZipFile.OpenRead(Path.Combine(TestEnv.Dir, "zip", "file.zip"))) using (var s = zip.Entries.Single().Open()) doc.Load(s);
            Assert.Equal(iud, doc.DocumentElement.GetAttribute("Id"));
            Assert.True(Verifies(doc));
            // the payment is what was paid, never the change handed back
            Assert.Equal(paid, double.Parse(doc.SelectSingleNode("//*[local-name()='Payment']/*[local-name()='PaymentAmount']").InnerText));
            string text = PdfText(Path.Combine(TestEnv.Dir, "Recibo", "Recibo(" + iud + ").pdf"));
            if (text != null) Assert.Contains(iud, text);
            foreach (Form open in Application.OpenForms.Cast<Form>().Where(o => o is pdfView).ToList()) open.Close();
        }

        [Fact]
        public void Proforma_made_from_the_sale_loads_back_into_it_and_enter_in_the_search_box_searches()
        {
            zhu z = Zhu();
            TestDb.Exec("delete from paihao; delete from paihaox");
            string t = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            TestDb.Exec("insert into paihao(paihao,descrip,cliente,DATA,total,clienteID,empresaid,fendianid,proforma,hide) values ('78','mesa 5','Joao Pina',@t,80,0,1,1,1,0)", "@t", t);
            z.dataGridView1.Rows.Add("C1", "Cafe", 2, 100, 0, 100, 200, 0, 50, 0, 0, 0, 0, 0, 100, 0, "", "Unidade");
            z.dataGridView1.Rows.Add("B1", "Bolo", 1, 150, 0, 150, 150, 0, 70, 0, 0, 0, 0, 0, 150, 0, "", "Unidade");
            var pc = new ProformaCria();
            pc.iniciar();
            pc.cliente.Text = "Maria Silva";
            pc.label5.Text = "350";
            Click(pc, "button1_Click");
            string n77 = TestDb.Scalar("select paihao from paihao where cliente='Maria Silva' and proforma=1 and total=350").ToString();
            Assert.Equal(2, Convert.ToInt32(TestDb.Scalar("select count(*) from paihaox where paihao=@p", "@p", n77)));
            Assert.Empty(z.dataGridView1.Rows.Cast<DataGridViewRow>());
            var p = new PROFORMA();
            p.Show();
            var grid = (DataGridView)p.Controls.Find("dataGridView1", true)[0];
            Assert.Equal(2, grid.Rows.Count);
            int row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["paihao"].Value.ToString() == n77).Index;
            grid.CurrentCell = grid.Rows[row].Cells[0];
            ((TextBox)p.Controls.Find("textBox1", true)[0]).Text = n77;
            Click(p, "Button1_Click");
            Assert.Equal(n77, z.label13.Text);
            Assert.Equal(new[] { "Bolo", "Cafe" }, z.dataGridView1.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()).OrderBy(s => s));

            var search = (TextBox)p.Controls.Find("textBox2", true)[0];
            search.Text = "Joao";
            Call(p, "TextBox2_KeyUp", search, new KeyEventArgs(Keys.Return));
            Assert.Equal(new[] { "78" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["paihao"].Value.ToString()));
            // a search that finds nothing leaves an empty list, and load then does nothing
            search.Text = "Ninguem";
            Call(p, "TextBox2_KeyUp", search, new KeyEventArgs(Keys.Return));
            Assert.Empty(grid.Rows.Cast<DataGridViewRow>());
            Click(p, "Button1_Click");
            p.Close();
        }

        [Fact]
        public void Invoice_numbers_count_per_year_and_the_total_is_spelt_out()
        {
            int y = DateTime.Now.Year;
            TestDb.Exec("delete from factura");
            TestDb.Exec("insert into factura(nrecibo,nfactura,empresaid,fendianid,pago) values ('a',@p1,1,1,10),('b',@p2,1,1,10),('c',@y1,1,1,10),('d','7',1,1,10),('e',@y1,1,2,10)",
                "@p1", "1/" + (y - 1), "@p2", "2/" + (y - 1), "@y1", "1/" + y);
            string num = "1-" + Today + "-904";
            Form17 f = InvoiceWindow(num);
            Assert.Equal("3/" + (y - 1), Call(f, "getnumFacturaComAno", (y - 1).ToString()));
            Assert.Equal("2/" + y, Call(f, "getnumFacturaComAno", y.ToString()));
            Assert.Equal("1/" + (y + 1), Call(f, "getnumFacturaComAno", (y + 1).ToString()));
            Assert.Equal(2, Call(f, "getnumfactura"));

            Call(f, "savepdfnoDescontoWithextenso");
            f.Close();
            Assert.Equal("2", TestDb.Scalar("select nfactura from factura where nrecibo=@n", "@n", num));
            string text = PdfText(Path.Combine(TestEnv.Dir, "FACTURA", "2(Ana Lopes).pdf"));
            if (text != null) Assert.Contains("São : mil cento e cinquenta escudos", text);

            using (var con = Class6.Open()) new System.Data.SQLite.SQLiteCommand("update style set anoFapiao=1", con).ExecuteNonQuery();
            num = "1-" + Today + "-905";
            f = InvoiceWindow(num);
            f.checkTALAO.Checked = true;
            Call(f, "savepdfnoDesconto");
            f.Close();
            Assert.Equal("2/" + y, TestDb.Scalar("select nfactura from factura where nrecibo=@n", "@n", num));
            PdfText(Path.Combine(TestEnv.Dir, "FACTURA", "2" + y + "(Ana Lopes).pdf"));
        }
    }
}
