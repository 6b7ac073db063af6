using System;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>
    /// A5 receipt (TVE as PDF) of the sale total in txtTotal. Opened by the sale window, which
    /// hides itself; closing this window shows it again.
    /// </summary>
    public partial class TVEpdf : Form
    {
        public bool isfromzhu = false;
        zhu f1 = (zhu)Application.OpenForms["zhu"];

        public TVEpdf()
        {
            InitializeComponent();
        }

        /// <summary>
        /// OK: with enough cash the sale of zhu's cart is stored as the payment window stores a
        /// paid sale (recibo_print.Insertrecibo and detailreciboCarrinho), the A5 PDF is written in
        /// Recibo/, zhu's cart is cleared and this window closes.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            double entrega1;
            if (!double.TryParse(entrega.Text, out entrega1))
            {
                entrega.SelectAll();
                entrega.Focus();
                return;
            }
            double total = double.Parse(txtTotal.Text);
            if (entrega1 < total)
            {
                MessageBox.Show(Class4.isZhongwen ? "钱不够" : "Dinhero entrega nao sufficiente");
                entrega.Focus();
                return;
            }
            string datatime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            double point = (total * double.Parse(f1.txtjifenbili.Text) / 100);
            recibo_print rp = new recibo_print();
            rp.connectionx = new SqlConnection(Class2.connetionString);
            rp.connectionx.Open();
            if (rp.Insertrecibo(total, datatime, f1.textBox4.Text, f1.nif.Text, f1.id.Text, Class2.fendianid, entrega1, f1.operador.Text, 0, "DINHEIRO", point) == false)
            {
                rp.connectionx.Close();
                rp.Dispose();
                MessageBox.Show(Class4.isZhongwen ? "服务器紧张，请重试,或者切换到断网模式！" : "O servidor está ocupado, tente novamente ou usa modo off");
                return;
            }
            try { rp.detailreciboCarrinho(datatime); }
            finally { rp.connectionx.Close(); }
            rp.Dispose();
            savepdf(rp.num, datatime, total, entrega1);

            f1.dataGridView1.Rows.Clear();
            f1.textBox4.Text = null;
            f1.nif.Text = null;
            f1.textBox1.Text = "";
            f1.id.Text = "0";
            f1.txtZheke.Text = "100";
            f1.txtPoint.Text = null;
            f1.total.Text = "0";
            Close();
        }

        /// <summary>Writes Recibo/&lt;num&gt;.pdf on an A5 page: shop, number, lines, total, cash and change.</summary>
        private void savepdf(string num, string datatime, double total, double entrega1)
        {
            DirectoryInfo di = new DirectoryInfo(Directory.GetCurrentDirectory() + "/Recibo");
            if (!di.Exists)
            {
                di.Create();
            }
            string pdfname = Directory.GetCurrentDirectory() + "/Recibo/" + num + ".pdf";
            iTextSharp.text.Document doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A5, 20f, 20f, 20f, 20f);
            FileStream fs = new FileStream(pdfname, FileMode.Create);
            iTextSharp.text.pdf.PdfWriter.GetInstance(doc, fs);
            doc.Open();
            iTextSharp.text.Font font = iTextSharp.text.FontFactory.GetFont("arial", 11f, 0, iTextSharp.text.BaseColor.BLACK);
            iTextSharp.text.Font font4 = iTextSharp.text.FontFactory.GetFont("arial", 13f, 1, iTextSharp.text.BaseColor.BLACK);
            doc.Add(new iTextSharp.text.Paragraph(Class2.nameloja, font4));
            doc.Add(new iTextSharp.text.Paragraph("Número de contribuinte: " + Class2.nifloja, font));
            doc.Add(new iTextSharp.text.Paragraph("TVE N° " + num + "   " + datatime + "   Operador:" + f1.operador.Text, font));
            doc.Add(new iTextSharp.text.Paragraph("Cliente: " + f1.textBox4.Text + "  NIF: " + f1.nif.Text, font));
            doc.Add(new iTextSharp.text.Paragraph(" ", font));
            iTextSharp.text.pdf.PdfPTable table = new iTextSharp.text.pdf.PdfPTable(4);
            table.WidthPercentage = 100f;
            table.SetWidths(new float[] { 500f, 150f, 150f, 200f });
            foreach (string h in new[] { "Artigo", "Qtd", "Preço", "Valor" })
            {
                table.AddCell(new iTextSharp.text.Phrase(h, font));
            }
            for (int i = 0; i < f1.dataGridView1.Rows.Count; i++)
            {
                DataGridViewCellCollection c = f1.dataGridView1.Rows[i].Cells;
                table.AddCell(new iTextSharp.text.Phrase(c[1].Value.ToString(), font));
                table.AddCell(new iTextSharp.text.Phrase(c[2].Value.ToString(), font));
                table.AddCell(new iTextSharp.text.Phrase(c[3].Value.ToString(), font));
                table.AddCell(new iTextSharp.text.Phrase(c[6].Value.ToString(), font));
            }
            doc.Add(table);
            doc.Add(new iTextSharp.text.Paragraph("Total: " + total + " cve", font4));
            doc.Add(new iTextSharp.text.Paragraph("Entrega: " + entrega1 + " cve   Troco: " + (entrega1 - total) + " cve", font));
            doc.Close();
            fs.Close();
            if (Class2.pdfprinter == "")
            {
                System.Diagnostics.Process myprocess = new System.Diagnostics.Process();
                myprocess.StartInfo.CreateNoWindow = true;
                myprocess.StartInfo.FileName = pdfname;
                myprocess.Start();
            }
            else
            {
                pdfView f10 = new pdfView();
                f10.filePath = pdfname;
                f10.Show();
                f10.BringToFront();
            }
        }

        private void TVEpdf_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (isfromzhu && Class2.checkFormOpen("zhu"))
            {
                Application.OpenForms["zhu"].Show();
            }
        }
    }
}
