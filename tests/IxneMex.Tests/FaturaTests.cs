using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IxneMex.Tests
{
    /// <summary>Invoices from the sale window: the Fatura button, F6 for a paid or a past sale, and the proforma PDF.</summary>
    public class FaturaTests : IDisposable
    {
        readonly zhu z;

        public FaturaTests()
        {
            TestEnv.Enter();
            z = Loja.Abre();
            Class2.nameloja = "Loja Praia"; Class2.nifloja = "254000111"; Class2.localloja = "Praia"; Class2.telloja = "2610000"; Class2.movelloja = "9910000";
            Class2.ivaloja = 15; Class2.samenif = true; Class2.isrempe = false; Class2.checkEstoque = false; Class2.checkExpira = false;
            Class2.PiaojuMoshi = "english"; Class2.pospath = "POS-F"; Class2.QuantiPrintPos = 1; Class2.openDrawer = false; Class2.yuyin = false;
            Class6.jiezhangprint = false; ClassEfatura.isefatura = false;
            using (var con = Class6.Open()) new System.Data.SQLite.SQLiteCommand("update style set pospath='POS-fatura', anoFapiao=0", con).ExecuteNonQuery();
            TestDb.Exec("DELETE FROM factura");
            z.txtjifenbili.Text = "4"; z.checkEstoque.Checked = false;
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Name != "zhu" && f.Name != "Form1").ToList()) f.Close();
            Loja.Fecha();
        }

        /// <summary>The cart of customer id: 2 × 500 with IVA and an exempt book of 150 (total 1150).</summary>
        void Cart(string cliente, string id)
        {
            z.dataGridView1.Rows.Clear();
            z.dataGridView1.Rows.Add("A1", "Arroz 5kg", 2, 500, 0, 500, 1000, 0, 300, 0, 0, 0, 0, 0, 500, 0, "", "Unidade");
            z.dataGridView1.Rows.Add("L1", "Livro escolar", 1, 150, 0, 150, 150, 1, 100, 0, 0, 0, 0, 0, 150, 8, "", "Unidade");
            new Class1().contazhu(false);
            z.textBox4.Text = cliente; z.id.Text = id; z.nif.Text = "123456789";
        }

        /// <summary>F6 with the cart: pays it in cash and returns the invoice window the payment opens.</summary>
        Form17 PayWithF6()
        {
            Ui.Click(z, "FACTURAToolStripMenuItem_Click");
            var rp = (recibo_print)Application.OpenForms["recibo_print"];
            rp.entrega.Text = "1150";
            Ui.Click(rp, "button1_Click");
            return (Form17)Application.OpenForms["Form17"];
        }

        static string PdfText(string pdf)
        {
            Assert.True(File.Exists(pdf), pdf);
            if (!File.Exists("/usr/bin/pdftotext")) return File.ReadAllText(pdf).Substring(0, 4) == "%PDF" ? null : "not a pdf";
            var p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return text;
        }

        [Fact]
        public void Fatura_button_hands_the_cart_to_the_invoice_window_and_emitir_writes_the_invoice()
        {
            Cart("Ana Lima", "7");
            Ui.Click(z, "btnfatura_Click");
            Ui.Click((ProformaCria)Application.OpenForms["ProformaCria"], "btnFatura_Click");
            var f = (Form17)Application.OpenForms["Form17"];
            Assert.Equal(2, f.dataGridView1.Rows.Count);
            Assert.Equal("1150", f.pago.Text);
            Assert.Equal("150", f.txtIsento.Text);
            Assert.Equal("130", f.ivatotal.Text);
            Assert.True(f.button1.Enabled);
            f.checkTALAO.Checked = true;
            Ui.Click(f, "button1_Click");

            object[] row = TestDb.Rows("select nfactura,pdfname,pago,kehuid from factura").Single();
            Assert.Equal(1150.0, Convert.ToDouble(row[2]));
            Assert.Equal("7", row[3].ToString());
            string text = PdfText(Path.Combine(TestEnv.Dir, "FACTURA", (string)row[1]));
            if (text != null)
            {
                Assert.Contains("Ana Lima", text);
                Assert.Contains("Livro escolar(isento)", text);
                Assert.Contains("1.150,00", text);
            }
        }

        [Fact]
        public void Invoice_of_a_paid_sale_carries_the_customer_of_the_receipt()
        {
            Cart("Ana Lima", "7");
            Form17 f = PayWithF6();
            Assert.Equal("3-2-A-2-" + DateTime.Now.ToString("yyyyMMdd") + "-1", f.nrecibo.Text);
            f.checkTALAO.Checked = true;
            Ui.Click(f, "button1_Click");
            Assert.Equal("7", TestDb.Scalar("select kehuid from factura where nrecibo=@n", "@n", f.nrecibo.Text).ToString());
        }

        [Fact]
        public void F6_with_an_empty_cart_loads_a_past_receipt_by_its_number_and_an_unknown_number_is_refused()
        {
            Cart("Ana Lima", "7");
            Form17 f = PayWithF6();
            string num = f.nrecibo.Text;
            f.Close();
            Ui.Click(z, "FACTURAToolStripMenuItem_Click");
            f = (Form17)Application.OpenForms["Form17"];
            Assert.False(f.panel5.Visible);

            f.nrecibo.Text = num + "9";
            Ui.Answer(DialogResult.OK, () => Ui.Call(f, "nrecibo_KeyPress", f.nrecibo, new KeyPressEventArgs((char)Keys.Enter)));
            Assert.Equal(0, f.dataGridView1.Rows.Count);
            Assert.False(f.button1.Enabled);

            f.nrecibo.Text = num;
            Ui.Call(f, "nrecibo_KeyPress", f.nrecibo, new KeyPressEventArgs((char)Keys.Enter));
            Assert.Equal(new[] { "Arroz 5kg", "Livro escolar" }, f.dataGridView1.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()).OrderBy(s => s));
            Assert.Equal("1150", f.pago.Text);
            Assert.Equal("7", f.kehuid.Text);
            Assert.Equal("7", f.dataGridView11.Rows[0].Cells[5].Value.ToString());
            Assert.True(f.panel5.Visible && f.button1.Enabled);
        }

        [Fact]
        public void Saved_proforma_writes_its_pdf_which_the_list_opens_and_offers_to_mail()
        {
            TestDb.Exec("DELETE FROM paihao; DELETE FROM paihaox");
            Cart("", "0");
            Ui.Click(z, "button19_Click_2");
            var pc = (ProformaCria)Application.OpenForms["ProformaCria"];
            pc.cliente.Text = "Maria Silva";
            Ui.Click(pc, "button1_Click");
            string paihao = TestDb.Scalar("select paihao from paihao where proforma=1").ToString();
            string pdf = Path.Combine(TestEnv.Dir, "Proforma", "Proforma-" + paihao + " (Maria Silva).pdf");
            string text = PdfText(pdf);
            if (text != null)
            {
                Assert.Contains("Proforma N°" + paihao, text);
                Assert.Contains("Livro escolar(isento)", text);
                Assert.Contains("Total(cve): 1.150,00", text);
            }

            var p = new PROFORMA();
            p.Show();
            var grid = (DataGridView)p.Controls.Find("dataGridView1", true)[0];
            grid.CurrentCell = grid.Rows[0].Cells[0];
            Ui.Call(p, "DataGridView1_CellContentClick", grid, new DataGridViewCellEventArgs(0, 0));
            Assert.True(p.Controls.Find("btnemail", true)[0].Visible);
            Assert.Equal(0, Ui.Boxes(() => Ui.Click(p, "button6_Click")));
            Assert.Equal(pdf, Path.GetFullPath(((pdfView)Application.OpenForms["pdfView"]).filePath));
        }
    }
}
