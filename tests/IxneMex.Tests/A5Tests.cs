using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static IxneMex.Tests.Ui;

namespace IxneMex.Tests
{
    /// <summary>The A5 receipt window TVEpdf as zhu.printnow opens it when the local setting a5recibo is "1".</summary>
    public class A5Tests : IDisposable
    {
        public A5Tests() { TestEnv.Enter(); }

        public void Dispose()
        {
            new Class6().Insertshuju("0", "a5recibo", 0);
            foreach (Form open in Application.OpenForms.Cast<Form>().Where(o => o is pdfView || o is TVEpdf).ToList()) open.Close();
            Loja.Fecha();
        }

        [Fact]
        public void A5_sale_asks_for_enough_cash_then_stores_the_sale_writes_the_pdf_and_empties_the_cart()
        {
            zhu z = Loja.Abre();
            new Class6().Insertshuju("1", "a5recibo", 0);
            Class2.pdfprinter = "PDF-test";
            TestDb.Exec("DELETE FROM recibo WHERE fendianid=2");
            z.dataGridView1.Rows.Add("A5X", "Queijo", 2.0, 135.0, 0, 135.0, 270.0, 0, 0, 0, 0, 0, 0, 0, 0, 0, null, "Unidade");
            z.total.Text = "270";
            z.printnow();
            TVEpdf t = (TVEpdf)Application.OpenForms["TVEpdf"];
            Assert.False(z.Visible);
            Assert.Equal("270", t.txtTotal.Text);

            t.entrega.Text = "200";
            Assert.Equal(1, Boxes(() => Click(t, "button1_Click")));
            Assert.Equal(0, Convert.ToInt32(TestDb.Scalar("SELECT count(*) FROM recibo WHERE fendianid=2")));

            t.entrega.Text = "300";
            Click(t, "button1_Click");
            object[] head = TestDb.Rows("SELECT num,pago,entrega FROM recibo WHERE fendianid=2").Single();
            Assert.Equal(270.0, Convert.ToDouble(head[1]));
            Assert.Equal(1, Convert.ToInt32(TestDb.Scalar("SELECT count(*) FROM recibodetail3 WHERE num=@n AND cod='A5X'", "@n", head[0])));
            string pdf = Path.Combine(TestEnv.Dir, "Recibo", head[0] + ".pdf");
            Assert.True(File.Exists(pdf), pdf);
            if (File.Exists("/usr/bin/pdftotext"))
            {
                var p = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
                string text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                Assert.Contains("Total: 270", text);
            }
            Assert.Equal(0, z.dataGridView1.Rows.Count);
            Assert.True(t.IsDisposed);
            Assert.True(z.Visible);
        }
    }
}
