using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IxneMex.Tests
{
    /// <summary>E-documents with e-fatura on for the shop: the invoice's e-fatura, TVE talões and their upload, the register, Eventos; the credit sale's customer.</summary>
    public class EfaturaTests : IDisposable
    {
        static readonly string Today = DateTime.Now.ToString("yyyyMMdd");
        readonly zhu z;

        /// <summary>Logs in to shop 2 with its e-fatura row (LED, serie, certificate in cer/), the e-fatura stand-in running.</summary>
        public EfaturaTests()
        {
            TestEnv.Enter();
            InvoiceTests.StartEfatura();
            InvoiceTests.UseSigningCertificate();
            Loja.Prepara();
            TestDb.Exec("UPDATE fendian SET LED='3', serie='A' WHERE fendianid=2");
            TestDb.Exec("UPDATE empresa SET nif='200000001', iva=15 WHERE empresaid=1");
            TestDb.Exec("DELETE FROM efatura; DELETE FROM talaoEnvia; DELETE FROM fapiao");
            TestDb.Exec("INSERT INTO efatura(fendianid,empresaid,isefatura,reposi,cerpath,cerpassword,tokenA,factorTalao,factorRecibo) VALUES (2,1,1,'1','loja.pfx','senha1','token',0,0)");
            Loja.Login("ana", "1234");
            z = (zhu)Application.OpenForms["zhu"];
            z.Hide();
            Class2.pdfprinter = "";
        }

        public void Dispose() { Loja.Fecha(); }

        /// <summary>Form17 for receipt num of shop 2 (2 × 500 with IVA, one exempt 150), customer Ana Lopes, as recibo_print opens it after a sale.</summary>
        Form17 Invoice(string num)
        {
            string t = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            TestDb.Exec("DELETE FROM recibodetail WHERE num=@num", "@num", num);
            TestDb.Exec("INSERT INTO recibodetail(num,cod,item,quanti,preco,shijian,yuanjia,retorna,fendianid,fendian,desconto,isento,empresaid,caixa,isentoCod,unidade) VALUES (@num,'A1','Arroz 5kg',2,500,@t,500,0,2,'Loja Praia',0,0,1,'ana',0,'Unidade')", "@num", num, "@t", t);
            TestDb.Exec("INSERT INTO recibodetail(num,cod,item,quanti,preco,shijian,yuanjia,retorna,fendianid,fendian,desconto,isento,empresaid,caixa,isentoCod,unidade) VALUES (@num,'L1','Livro escolar',1,150,@t,150,0,2,'Loja Praia',0,1,1,'ana',8,'Unidade')", "@num", num, "@t", t);
            var f = new Form17();
            f.Show();
            using (var cnn = new SqlConnection(Class2.connetionString)) { cnn.Open(); f.detailShow(num, cnn); }
            f.nrecibo.Text = num; f.cliente.Text = "Ana Lopes"; f.nif.Text = "123456789"; f.kehuid.Text = "3";
            f.button1.Enabled = true;
            return f;
        }

        static string Register(string iud)
        {
            var e = new EmissaoWithNif();
            e.txtIUD.Text = iud;
            Ui.Click(e, "button1_Click");
            e.Close();
            return e.label1.Text;
        }

        [Fact]
        public void Invoice_with_efatura_is_accepted_marked_sent_printed_with_its_qr_and_found_in_the_register()
        {
            Form17 f = Invoice("2-" + Today + "-951");
            Ui.Click(f, "button1_Click");
            object[] fp = TestDb.Rows("SELECT IUD,jaenvia,total,nfapiao FROM fapiao WHERE nrecibo=@n", "@n", "2-" + Today + "-951").Single();
            string iud = (string)fp[0];
            Assert.True(1 == Convert.ToInt32(fp[1]), f.Text);
            Assert.Equal(45, iud.Length);
            Assert.Equal("02", iud.Substring(23, 2));
            Assert.True(File.Exists(Path.Combine(TestEnv.Dir, "xml", iud + ".png")));
            string pdf = Path.Combine(TestEnv.Dir, "FACTURA", fp[3] + "(Ana Lopes).pdf");
            Assert.True(File.Exists(pdf), pdf);
            f.Close();
            string found = Register(iud);
            Assert.Contains("InvoiceReceipt " + fp[3], found);
            Assert.Contains("Total: 1150", found);
            Assert.Contains("123456789", found);
        }

        [Fact]
        public void Unreachable_service_leaves_the_invoice_pending_and_closing_the_sale_window_uploads_it_then_closes()
        {
            InvoiceTests.efatura.Stop();
            Form17 f;
            try { f = Invoice("2-" + Today + "-952"); Ui.Click(f, "button1_Click"); }
            finally { InvoiceTests.efatura.Start(443); }
            string iud = (string)TestDb.Scalar("SELECT IUD FROM fapiao WHERE nrecibo=@n AND jaenvia=0", "@n", "2-" + Today + "-952");
            Assert.Contains("pendente", f.Text);
            f.Close();

            Ui.Answer(DialogResult.Yes, () => z.Close());
            var up = (FREuploadall)Application.OpenForms["FREuploadall"];
            Assert.True(up.fromzhuClose);
            Assert.Equal(iud, up.dataGridView1.Rows.Cast<DataGridViewRow>().Single().Cells["IUD"].Value);
            Ui.Click(up, "button1_Click");
            Assert.Equal(1, Convert.ToInt32(TestDb.Scalar("SELECT jaenvia FROM fapiao WHERE IUD=@i", "@i", iud)));
            Assert.Null(Application.OpenForms["zhu"]);
            Assert.Contains("InvoiceReceipt", Register(iud));
        }

        recibo_print Checkout(string cliente, string clienteid, double total)
        {
            Class2.PiaojuMoshi = "cv"; Class2.pospath = "POS-tve"; Class2.QuantiPrintPos = 1; Class2.isrempe = false;
            Class2.openDrawer = false; Class2.yuyin = false; Class6.jiezhangprint = false; Class2.checkExpira = false;
            z.txtjifenbili.Text = "0"; z.checkEstoque.Checked = false; z.isnewFRE = false;
            z.textBox4.Text = cliente; z.id.Text = clienteid; z.nif.Text = "";
            z.dataGridView1.Rows.Clear();
            z.dataGridView1.Rows.Add("A1", "Arroz 5kg", 1, total, 0, total, total, 0, 0, 0, 0, 0, 0, 0, total, 0, null, "Unidade");
            z.total.Text = total.ToString();
            z.printnow();
            return (recibo_print)Application.OpenForms["recibo_print"];
        }

        /// <summary>Pays; with no printer here the PrintDocument layouts throw after the sale is stored: the exception names the layout.</summary>
        static string Pay(recibo_print rp, string entrega)
        {
            rp.entrega.Text = entrega;
            Exception print = Record.Exception(() => Ui.Click(rp, "button1_Click"));
            if (Application.OpenForms["recibo_print"] != null) rp.Close();
            return print?.StackTrace ?? "";
        }

        [Fact]
        public void Tve_sale_is_listed_unsent_with_the_missing_numbers_and_its_upload_marks_it_sent()
        {
            Assert.True(ClassEfatura.isefatura && Class2.talaoEnvia);
            offLineMotivo.ReasonTypeCode = 0; offLineMotivo.motivoDescrip = "sem internet";
            recibo_print rp = Checkout("", "0", 400);
            ((CheckBox)rp.Controls.Find("checktalaooffline", true)[0]).Checked = true;
            Assert.Contains("PrintwithPosPath10", Pay(rp, "400"));
            object[] tve = TestDb.Rows("SELECT talaoIUD,num,status,iscancela FROM talaoEnvia WHERE fendianid=2").Single();
            string iud = (string)tve[0];
            Assert.Equal("1|0|0", string.Join("|", tve.Skip(1)));
            TestDb.Exec("INSERT INTO talaoEnvia(talaoIUD,num,data,empresaid,fendianid,total,status,iscancela) VALUES ('x',3,@d,1,2,10,1,0)", "@d", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

            z.operador.Text = "admin";
            Ui.Click(z, "efaturaContabilidadeToolStripMenuItem_Click");
            var ev = (Eventos)Application.OpenForms["Eventos"];
            Assert.Equal(new[] { "TVE|1|" + iud, "TVE em falta|2|" }, ev.dataGridView1.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "|" + r.Cells[1].Value + "|" + r.Cells[2].Value));
            ev.Close();

            Ui.Click(z, "button22_Click");
            var tu = (talaoUpload)Application.OpenForms["talaoUpload"];
            Assert.StartsWith("Talão Envia " + DateTime.Now.ToString("yyyy-MM-dd") + ": 2 talões, Total 410", tu.Text);
            Ui.Click(tu, "button1_Click");
            Assert.Equal(1, Convert.ToInt32(TestDb.Scalar("SELECT status FROM talaoEnvia WHERE talaoIUD=@i", "@i", iud)));
            Assert.Contains("SalesReceipt 1", Register(iud));
            tu.Close();
        }

        [Fact]
        public void Credit_sale_stores_the_sales_customer_and_its_erecibo_opens_with_the_customers_nif()
        {
            TestDb.Exec("DELETE FROM KEHU; DELETE FROM deve");
            TestDb.Exec("INSERT INTO KEHU(name,nif,empresaid) VALUES ('Joana','234567891',1)");
            string id = TestDb.Scalar("SELECT id FROM KEHU WHERE name='Joana'").ToString();
            recibo_print rp = Checkout("Joana", id, 250);
            rp.checkBox1.Checked = true;
            Class2.pospath = "";
            Pay(rp, "100");
            Assert.Equal(id, TestDb.Scalar("SELECT clienteid FROM deve WHERE cliente='Joana'").ToString());

            Ui.Click(z, "develista欠账表ToolStripMenuItem_Click");
            var deve = (Form5)Application.OpenForms["Form5"];
            Ui.Click(deve, "button1_Click");
            var er = (Erecibo)Application.OpenForms["Erecibo"];
            Assert.Equal("234567891", er.nif.Text);
            er.Close();
            deve.Close();
        }
    }
}
