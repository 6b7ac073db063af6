/*
 * Builds a two-page A4 invoice/receipt PDF from the sale on this form, saves it under
 * pathx\FACTURA, and hands the file to c4.pdfprint. The method first gets the invoice number and
 * passes it, with the file name and form values, to insertfactura before any PDF output. It then
 * reads the grid rows and text fields to lay out a logo row, a shop header, customer lines, an
 * item table, an amount paragraph and a totals table. The second page reuses those same objects
 * under a "Copia" heading. Shop details come from static fields on Class2.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace IxneMex
{
    public partial class Form17 : Form
    {
        /// <summary>
        /// Preconditions: pago.Text must hold whole-number text for int.Parse, and pago,
        /// totalliquido, ivatotal, incidencia and valorIVA must parse as double in the current
        /// culture. Every grid row needs values in columns 1 to 6. insertfactura runs before any of
        /// this parsing, so it has already been called if a later parse throws.
        /// </summary>
        private void savepdfnoDescontoWithextenso()
        {
            string op = f1.operador.Text;
            string num;
            // When c4.isAnoFapiao() returns true, the number comes from getnumFacturaComAno, given
            // the current year as four digits. Otherwise getnumfactura supplies it. The same num
            // is used for the file name, the stored record and both page headings.
            if (c4.isAnoFapiao())
            {
                num = getnumFacturaComAno(DateTime.Now.ToString("yyyy"));
            }
            else
            {
                num = getnumfactura().ToString();
            }
            // The timestamp is taken once, so the original and the copy show the same time. In a
            // .NET custom format, "/" is the culture's date separator, so the printed separator
            // depends on the current culture.
            string dtime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            // Dots in the client name become spaces, which leaves ".pdf" as the only dot the name
            // itself adds. For example, num "15" and cliente "A.B: Lda" give "15(A B: Lda).pdf",
            // and the ":" removal below turns that into "15(A B Lda).pdf".
            string fname = num + "(" + cliente.Text.Replace(".", " ").Trim() + ").pdf";
            // Each of these replacements strips one character from the whole name, so the result
            // can be joined directly after the FACTURA folder path.
            fname = fname.Replace("\\", "");
            fname = fname.Replace("/", "");
            fname = fname.Replace("|", "");
            fname = fname.Replace("'", "");
            fname = fname.Replace(":", "");
            fname = fname.Replace("?", "");
            fname = fname.Replace("*", "");
            fname = fname.Replace("\"", "");
            // Runs before the folder and file are created, so the file name it receives refers to
            // a PDF that does not exist yet.
            insertfactura(nrecibo.Text, num, kehuid.Text, empresaid.ToString(), fendianid.ToString(),
                pago.Text, fname, op, txtIsento.Text);
            // Creates the folder if it is missing, because the FileStream below opens a path
            // inside it and would fail otherwise.
            DirectoryInfo di = new DirectoryInfo(pathx + "\\FACTURA");
            if (!di.Exists)
            {
                di.Create();
            }
            // A4 page with a 20-point margin on each side.
            Document document = new Document(PageSize.A4, 20, 20, 20, 20);
            // FileMode.Create overwrites any existing file with the same name, for example a
            // second sale with the same number and client.
            FileStream fs = new FileStream(pathx + "\\FACTURA\\" + fname, FileMode.Create);
            PdfWriter writer = PdfWriter.GetInstance(document, fs);
            // The document must be open before document.Add is called below.
            document.Open();
            document.AddAuthor(empresaid.ToString());
            document.AddCreator("");
            document.AddKeywords("");
            document.AddSubject("");
            document.AddTitle("");
            // Five styles: 11 for most labels, 10 (body), 15 for the shop name, 9 for the small
            // print and tax block, and 13 bold for the logo text and the grand total.
            Font title = FontFactory.GetFont("arial", 11, iTextSharp.text.Font.NORMAL, BaseColor.BLACK);
            Font body = FontFactory.GetFont("arial", 10, iTextSharp.text.Font.NORMAL, BaseColor.BLACK);
            Font Fany = FontFactory.GetFont("arial", 15, iTextSharp.text.Font.NORMAL, BaseColor.BLACK);
            Font Stampsty = FontFactory.GetFont("arial", 9, iTextSharp.text.Font.NORMAL, BaseColor.BLACK);
            Font starfont = FontFactory.GetFont("arial", 13, iTextSharp.text.Font.BOLD, BaseColor.BLACK);
            // The first table is the logo row. Relative widths 200:800 give the image 20% and the
            // text 80% of the full page width.
            PdfPTable headertable = new PdfPTable(2);
            headertable.WidthPercentage = 100f;
            headertable.HorizontalAlignment = 2;
            headertable.SpacingAfter = 5f;
            float[] arrWidth = new float[] { 200, 800 };
            headertable.SetWidths(arrWidth);
            #region "图片"
            // Any exception while loading the logo is swallowed, so the invoice is still produced.
            // The logo row then holds only the cells added before the failure.
            try
            {
                // Resolved against the process's current working directory, not the executable's
                // folder.
                string path = Path.GetFullPath(Directory.GetCurrentDirectory() + "\\logo.jpg");
                FileStream gs = new FileStream(path, FileMode.Open, FileAccess.Read);
                System.Drawing.Image img = System.Drawing.Image.FromStream(gs);
                // Converts the System.Drawing image into an iText image, encoded as JPEG.
                iTextSharp.text.Image codeimage = iTextSharp.text.Image.GetInstance(img, ImageFormat.Jpeg);
                codeimage.Alignment = Element.ALIGN_LEFT;
                // Forces a 75 by 75 point box whatever the source aspect ratio.
                codeimage.ScaleAbsolute(75, 75);
                PdfPCell image = new PdfPCell(codeimage);
                // Alignment 0 is left and 2 is right, as used throughout. All four border widths
                // are zeroed so the header prints without grid lines.
                image.HorizontalAlignment = 0;
                image.BorderWidthBottom = 0;
                image.BorderWidthTop = 0;
                image.BorderWidthLeft = 0;
                image.BorderWidthRight = 0;
                headertable.AddCell(image);
                // Class2.jieshao is printed in bold 13 beside the logo.
                PdfPCell cp = new PdfPCell(new Phrase(Class2.jieshao, starfont));
                cp.HorizontalAlignment = 0;
                cp.BorderWidthBottom = 0;
                cp.BorderWidthTop = 0;
                cp.BorderWidthLeft = 0;
                cp.BorderWidthRight = 0;
                headertable.AddCell(cp);
            }
            catch
            {
            }
            #endregion
            document.Add(headertable);
            // Keeps the finished logo table so the copy page can add it again. The variable
            // headertable is then pointed at a new table, which leaves logotable untouched.
            PdfPTable logotable = headertable;
            headertable = new PdfPTable(2);
            headertable.WidthPercentage = 100f;
            headertable.HorizontalAlignment = 2;
            headertable.SpacingAfter = 5f;
            // Two equal columns filled in pairs: shop details go on the left and invoice details
            // on the right. The eight cells make four rows.
            float[] widths = new float[] { 500f, 500f };
            headertable.SetWidths(widths);
            PdfPCell cell = new PdfPCell(new Phrase(Class2.nameloja, Fany));
            cell.HorizontalAlignment = 0;
            cell.BorderWidthBottom = 0;
            cell.BorderWidthTop = 0;
            cell.BorderWidthLeft = 0;
            cell.BorderWidthRight = 0;
            headertable.AddCell(cell);
            // This page is labelled "Original". The copy region repeats the header with "Copia"
            // instead.
            cell = new PdfPCell(new Phrase(" Fatura/Recibo(Original) N°" + num, title));
            cell.HorizontalAlignment = 2;
            cell.BorderWidthBottom = 0;
            cell.BorderWidthTop = 0;
            cell.BorderWidthLeft = 0;
            cell.BorderWidthRight = 0;
            headertable.AddCell(cell);
            // No alignment is set here, so this cell uses the PdfPCell default of left.
            cell = new PdfPCell(new Phrase("NIF: " + Class2.nifloja, title));
            cell.BorderWidthBottom = 0;
            cell.BorderWidthTop = 0;
            cell.BorderWidthLeft = 0;
            cell.BorderWidthRight = 0;
            headertable.AddCell(cell);
            cell = new PdfPCell(new Phrase("Operador:" + op, title));
            cell.HorizontalAlignment = 2;
            cell.BorderWidthBottom = 0;
            cell.BorderWidthTop = 0;
            cell.BorderWidthLeft = 0;
            cell.BorderWidthRight = 0;
            headertable.AddCell(cell);
            cell = new PdfPCell(new Phrase("Contacto:" + Class2.telloja + " / " + Class2.movelloja, title));
            cell.HorizontalAlignment = 0;
            cell.BorderWidthBottom = 0;
            cell.BorderWidthTop = 0;
            cell.BorderWidthLeft = 0;
            cell.BorderWidthRight = 0;
            headertable.AddCell(cell);
            cell = new PdfPCell(new Phrase("Data:" + dtime, title));
            cell.HorizontalAlignment = 2;
            cell.BorderWidthBottom = 0;
            cell.BorderWidthTop = 0;
            cell.BorderWidthLeft = 0;
            cell.BorderWidthRight = 0;
            headertable.AddCell(cell);
            cell = new PdfPCell(new Phrase("Local: " + Class2.localloja, title));
            cell.HorizontalAlignment = 0;
            cell.BorderWidthBottom = 0;
            cell.BorderWidthTop = 0;
            cell.BorderWidthLeft = 0;
            cell.BorderWidthRight = 0;
            headertable.AddCell(cell);
            // Shows nrecibo.Text, the same value passed first to insertfactura.
            cell = new PdfPCell(new Phrase("from:" + nrecibo.Text, title));
            cell.HorizontalAlignment = 2;
            cell.BorderWidthBottom = 0;
            cell.BorderWidthTop = 0;
            cell.BorderWidthLeft = 0;
            cell.BorderWidthRight = 0;
            headertable.AddCell(cell);
            document.Add(headertable);
            // A 1-point blue rule at 100% width. The same object is added again on the copy page.
            iTextSharp.text.pdf.draw.LineSeparator line = new iTextSharp.text.pdf.draw.LineSeparator(1f, 100f, BaseColor.BLUE, Element.ALIGN_CENTER, 0);
            document.Add(line);
            // para3 and para4 are kept in variables because the copy page adds them again.
            Paragraph para3 = new Paragraph("Nome: " + cliente.Text, title);
            para3.Alignment = 0;
            document.Add(para3);
            Paragraph para4 = new Paragraph("Nif: " + nif.Text, title);
            para4.Alignment = 0;
            document.Add(para4);
            // An empty paragraph used only as vertical space before the item table.
            document.Add(new Paragraph("  ", title));
            // The item table has five columns with relative widths 380:70:120:100:120, out of 790,
            // so the description column gets about 48% of the width. The five cells below form its
            // heading row.
            PdfPTable oTalbe = new PdfPTable(5);
            oTalbe.WidthPercentage = 100f;
            oTalbe.HorizontalAlignment = 2;
            oTalbe.SpacingAfter = 5f;
            float[] arWidth = new float[] { 380f, 70f, 120f, 100f, 120f };
            oTalbe.SetWidths(arWidth);
            PdfPCell cellMing = new PdfPCell(new Phrase("Designação", title));
            oTalbe.AddCell(cellMing);
            cellMing = new PdfPCell(new Phrase("Qtd.", title));
            oTalbe.AddCell(cellMing);
            cellMing = new PdfPCell(new Phrase("Preço", title));
            oTalbe.AddCell(cellMing);
            cellMing = new PdfPCell(new Phrase("Desconto %", title));
            oTalbe.AddCell(cellMing);
            cellMing = new PdfPCell(new Phrase("Valor", title));
            oTalbe.AddCell(cellMing);
            double mustpay = 0.0;
            // Walks every grid row. Column 1 is the description, 2 the quantity, 3 the price, 4
            // the discount (printed as raw text), 5 a value read into p, 6 the line value and 7 a
            // boolean flag. The double.Parse calls use the current culture.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // Value.ToString() needs a non-null cell, so a row with an empty cell in columns 1
                // to 6 stops the method with an exception.
                string g = dataGridView1.Rows[i].Cells[1].Value.ToString();
                string j = dataGridView1.Rows[i].Cells[2].Value.ToString();
                double n = (double)double.Parse(j);
                string k = dataGridView1.Rows[i].Cells[3].Value.ToString();
                double o = (double)double.Parse(k);
                string l = dataGridView1.Rows[i].Cells[4].Value.ToString();
                string h = dataGridView1.Rows[i].Cells[5].Value.ToString();
                double p = (double)double.Parse(h);
                string m = dataGridView1.Rows[i].Cells[6].Value.ToString();
                double q = (double)double.Parse(m);
                // Convert.ToBoolean returns false for a null cell, so an unset flag adds no
                // "(isento)" suffix.
                if (Convert.ToBoolean(dataGridView1.Rows[i].Cells[7].Value))
                {
                    g = g + "(isento)";
                }
                // A row whose column 6 parses to exactly 0 adds no cells and never appears in the
                // table. The suffix above is applied before this check but is then discarded.
                if (q == 0)
                {
                    continue;
                }
                mustpay = Math.Round((mustpay + ((o - p) * n)));
                // Loads simfang.ttf with Identity-H encoding so the description can show
                // characters outside Arial's range. If the font cannot be loaded, the catch falls
                // back to the Arial label style. The font is loaded again for every row.
                try
                {
                    BaseFont bfComic = BaseFont.CreateFont("C:/Windows/Fonts/simfang.ttf", "Identity-H", false);
                    Font FontChinese = new Font(bfComic);
                    PdfPCell chinese = new PdfPCell(new Phrase(g, FontChinese));
                    chinese.VerticalAlignment = Element.ALIGN_MIDDLE;
                    chinese.HorizontalAlignment = 0;
                    oTalbe.AddCell(chinese);
                }
                catch
                {
                    PdfPCell oCellName = new PdfPCell(new Phrase(g, title));
                    oCellName.VerticalAlignment = Element.ALIGN_MIDDLE;
                    oCellName.HorizontalAlignment = 0;
                    oTalbe.AddCell(oCellName);
                }
                // Quantity is printed as the original cell text, not the parsed number.
                PdfPCell oCellTel = new PdfPCell(new Phrase(j, title));
                oCellTel.VerticalAlignment = Element.ALIGN_MIDDLE;
                oCellTel.HorizontalAlignment = 2;
                oTalbe.AddCell(oCellTel);
                // The "n" format with pt-BR culture groups thousands with "." and uses "," for two
                // decimals, so 1234.5 prints as "1.234,50". The extra body argument is not
                // referenced by the format string and has no effect.
                PdfPCell oCelhuafen = new PdfPCell(new Phrase(string.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:n}", o, body), title));
                oCelhuafen.VerticalAlignment = Element.ALIGN_MIDDLE;
                oCelhuafen.HorizontalAlignment = 2;
                oTalbe.AddCell(oCelhuafen);
                // The discount is copied as the cell's text, without parsing or reformatting.
                PdfPCell oCellHuafen = new PdfPCell(new Phrase(l, title));
                oCellHuafen.VerticalAlignment = Element.ALIGN_MIDDLE;
                oCellHuafen.HorizontalAlignment = 2;
                oTalbe.AddCell(oCellHuafen);
                // Line value q uses the same pt-BR two-decimal formatting as the price.
                PdfPCell oCellHuafenn = new PdfPCell(new Phrase(string.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:n}", q, body), title));
                oCellHuafenn.VerticalAlignment = Element.ALIGN_MIDDLE;
                oCellHuafenn.HorizontalAlignment = 2;
                oTalbe.AddCell(oCellHuafenn);
            }
            // If every row was skipped, the table holds only its heading row.
            document.Add(oTalbe);
            ClassDinhero hero = new ClassDinhero();
            // int.Parse accepts only integer text, so a pago value such as "12.5" throws here. The
            // string returned by Zhuanghua is placed between "São : " and " escudos".
            Paragraph motx = new Paragraph("São : " + hero.Zhuanghua(int.Parse(this.pago.Text)) + " escudos", title);
            motx.Alignment = 0;
            document.Add(motx);
            // Six columns with relative widths 200:150:150:300:300:300, so cells fill row by row,
            // six at a time. The 30 cells below form five rows: net total, tax total, tax headings
            // with the grand total, tax values, and a blank row.
            PdfPTable enable = new PdfPTable(6);
            enable.WidthPercentage = 100f;
            enable.HorizontalAlignment = 0;
            enable.SpacingAfter = 5f;
            float[] aWidth = new float[] { 200f, 150f, 150f, 300f, 300f, 300f };
            enable.SetWidths(aWidth);
            PdfPCell cellA = new PdfPCell(new Phrase(" ", title));
            cellA.BorderWidthBottom = 0;
            cellA.BorderWidthTop = 0;
            cellA.BorderWidthLeft = 0;
            cellA.BorderWidthRight = 0;
            enable.AddCell(cellA);
            cellA = new PdfPCell(new Phrase(" ", title));
            cellA.BorderWidthBottom = 0;
            cellA.BorderWidthTop = 0;
            cellA.BorderWidthLeft = 0;
            cellA.BorderWidthRight = 0;
            enable.AddCell(cellA);
            cellA = new PdfPCell(new Phrase(" ", title));
            cellA.BorderWidthBottom = 0;
            cellA.BorderWidthTop = 0;
            cellA.BorderWidthLeft = 0;
            cellA.BorderWidthRight = 0;
            enable.AddCell(cellA);
            cellA = new PdfPCell(new Phrase(" ", title));
            cellA.BorderWidthBottom = 0;
            cellA.BorderWidthTop = 0;
            cellA.BorderWidthLeft = 0;
            cellA.BorderWidthRight = 0;
            enable.AddCell(cellA);
            cellA = new PdfPCell(new Phrase("Total líquido:", Stampsty));
            cellA.BorderWidthBottom = 0;
            cellA.BorderWidthTop = 0;
            cellA.BorderWidthLeft = 0;
            cellA.BorderWidthRight = 0;
            enable.AddCell(cellA);
            // The text is parsed in the current culture and then printed in pt-BR format.
            cellA = new PdfPCell(new Phrase(string.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:n}", double.Parse(totalliquido.Text), title), title));
            cellA.BorderWidthBottom = 0;
            cellA.BorderWidthTop = 0;
            cellA.BorderWidthLeft = 0;
            cellA.BorderWidthRight = 0;
            cellA.HorizontalAlignment = 2;
            enable.AddCell(cellA);
            cellA = new PdfPCell(new Phrase("", title));
            cellA.BorderWidthBottom = 0;
            cellA.BorderWidthTop = 0;
            cellA.BorderWidthLeft = 0;
            cellA.BorderWidthRight = 0;
            enable.AddCell(cellA);
            cellA = new PdfPCell(new Phrase("", Stampsty));
            cellA.BorderWidthBottom = 0;
            cellA.BorderWidthTop = 0;
            cellA.BorderWidthLeft = 0;
            cellA.BorderWidthRight = 0;
            enable.AddCell(cellA);
            // A string argument is not formattable, so "{0:n}" applied to "" yields an empty cell
            // that only fills the slot.
            cellA = new PdfPCell(new Phrase(string.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:n}", "", Stampsty), Stampsty));
            cellA.BorderWidthBottom = 0;
            cellA.BorderWidthTop = 0;
            cellA.BorderWidthLeft = 0;
            cellA.BorderWidthRight = 0;
            enable.AddCell(cellA);
            cellA = new PdfPCell(new Phrase(" ", Stampsty));
            cellA.BorderWidthBottom = 0;
            cellA.BorderWidthTop = 0;
            cellA.BorderWidthLeft = 0;
            cellA.BorderWidthRight = 0;
            enable.AddCell(cellA);
            cellA = new PdfPCell(new Phrase("Total Impostos :", Stampsty));
            cellA.BorderWidthBottom = 0;
            cellA.BorderWidthTop = 0;
            cellA.BorderWidthLeft = 0;
            cellA.BorderWidthRight = 0;
            enable.AddCell(cellA);
            cellA = new PdfPCell(new Phrase(string.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:n}", double.Parse(ivatotal.Text), title), title));
            cellA.BorderWidthBottom = 0;
            cellA.BorderWidthTop = 0;
            cellA.BorderWidthLeft = 0;
            cellA.BorderWidthRight = 0;
            cellA.HorizontalAlignment = 2;
            enable.AddCell(cellA);
            cellA = new PdfPCell(new Phrase("Impostos/taxas", Stampsty));
            cellA.BorderWidthBottom = 0;
            cellA.BorderWidthTop = 0;
            cellA.BorderWidthLeft = 0;
            cellA.BorderWidthRight = 0;
            enable.AddCell(cellA);
            cellA = new PdfPCell(new Phrase("Incidência", Stampsty));
            cellA.BorderWidthBottom = 0;
            cellA.BorderWidthTop = 0;
            cellA.BorderWidthLeft = 0;
            cellA.BorderWidthRight = 0;
            enable.AddCell(cellA);
            cellA = new PdfPCell(new Phrase("Valor", Stampsty));
            cellA.BorderWidthBottom = 0;
            cellA.BorderWidthTop = 0;
            cellA.BorderWidthLeft = 0;
            cellA.BorderWidthRight = 0;
            enable.AddCell(cellA);
            cellA = new PdfPCell(new Phrase(" ", Stampsty));
            cellA.BorderWidthBottom = 0;
            cellA.BorderWidthTop = 0;
            cellA.BorderWidthLeft = 0;
            cellA.BorderWidthRight = 0;
            enable.AddCell(cellA);
            // The grand total uses the bold 13 style, and its value comes from pago.Text.
            cellA = new PdfPCell(new Phrase("Total(cve):", starfont));
            cellA.BorderWidthBottom = 0;
            cellA.BorderWidthTop = 0;
            cellA.BorderWidthLeft = 0;
            cellA.BorderWidthRight = 0;
            enable.AddCell(cellA);
            cellA = new PdfPCell(new Phrase(string.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:n}", double.Parse(pago.Text), starfont), starfont));
            cellA.BorderWidthBottom = 0;
            cellA.BorderWidthTop = 0;
            cellA.BorderWidthLeft = 0;
            cellA.BorderWidthRight = 0;
            cellA.HorizontalAlignment = 2;
            enable.AddCell(cellA);
            // Cells in this row keep their default top border, which draws a rule between the tax
            // headings above and the values ivaBili, incidencia and valorIVA.
            cellA = new PdfPCell(new Phrase(ivaBili.Text, Stampsty));
            cellA.BorderWidthBottom = 0;
            cellA.BorderWidthLeft = 0;
            cellA.BorderWidthRight = 0;
            enable.AddCell(cellA);
            cellA = new PdfPCell(new Phrase(string.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:n}", double.Parse(incidencia.Text), Stampsty), Stampsty));
            cellA.BorderWidthBottom = 0;
            cellA.BorderWidthLeft = 0;
            cellA.BorderWidthRight = 0;
            enable.AddCell(cellA);
            cellA = new PdfPCell(new Phrase(string.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:n}", double.Parse(valorIVA.Text), Stampsty), Stampsty));
            cellA.BorderWidthBottom = 0;
            cellA.BorderWidthLeft = 0;
            cellA.BorderWidthRight = 0;
            enable.AddCell(cellA);
            cellA = new PdfPCell(new Phrase(" ", Stampsty));
            cellA.BorderWidthBottom = 0;
            cellA.BorderWidthLeft = 0;
            cellA.BorderWidthRight = 0;
            enable.AddCell(cellA);
            cellA = new PdfPCell(new Phrase("", Stampsty));
            cellA.BorderWidthBottom = 0;
            cellA.BorderWidthLeft = 0;
            cellA.BorderWidthRight = 0;
            enable.AddCell(cellA);
            cellA = new PdfPCell(new Phrase(string.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:n}", "", title), title));
            cellA.BorderWidthBottom = 0;
            cellA.BorderWidthLeft = 0;
            cellA.BorderWidthRight = 0;
            cellA.HorizontalAlignment = 2;
            enable.AddCell(cellA);
            cellA = new PdfPCell(new Phrase("", title));
            cellA.BorderWidthBottom = 0;
            cellA.BorderWidthTop = 0;
            cellA.BorderWidthLeft = 0;
            cellA.BorderWidthRight = 0;
            enable.AddCell(cellA);
            cellA = new PdfPCell(new Phrase("", Stampsty));
            cellA.BorderWidthBottom = 0;
            cellA.BorderWidthTop = 0;
            cellA.BorderWidthLeft = 0;
            cellA.BorderWidthRight = 0;
            enable.AddCell(cellA);
            cellA = new PdfPCell(new Phrase("", Stampsty));
            cellA.BorderWidthBottom = 0;
            cellA.BorderWidthTop = 0;
            cellA.BorderWidthLeft = 0;
            cellA.BorderWidthRight = 0;
            enable.AddCell(cellA);
            cellA = new PdfPCell(new Phrase(" ", Stampsty));
            cellA.BorderWidthBottom = 0;
            cellA.BorderWidthTop = 0;
            cellA.BorderWidthLeft = 0;
            cellA.BorderWidthRight = 0;
            enable.AddCell(cellA);
            cellA = new PdfPCell(new Phrase("", Stampsty));
            cellA.BorderWidthBottom = 0;
            cellA.BorderWidthTop = 0;
            cellA.BorderWidthLeft = 0;
            cellA.BorderWidthRight = 0;
            enable.AddCell(cellA);
            cellA = new PdfPCell(new Phrase(string.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:n}", "", title), title));
            cellA.HorizontalAlignment = 2;
            cellA.BorderWidthBottom = 0;
            cellA.BorderWidthTop = 0;
            cellA.BorderWidthLeft = 0;
            cellA.BorderWidthRight = 0;
            enable.AddCell(cellA);
            document.Add(enable);
            // Footer credit line naming Class2.nameloja, centred (alignment 1).
            Paragraph powertoimit = new Paragraph("Processado pelo programa PFSC licenciado exclusivamente pelo contribuinte : " + Class2.nameloja, Stampsty);
            powertoimit.Alignment = 1;
            // ColumnText draws directly on the current page at fixed coordinates, between 10 and
            // 50 points from the bottom, outside the normal flow. It must therefore run before
            // NewPage so the footer lands on the original page.
            PdfContentByte cb = writer.DirectContent;
            ColumnText ct = new ColumnText(cb);
            ct.SetSimpleColumn(10, 10, 600, 50);
            ct.AddText(powertoimit);
            ct.Go();
            // Starts the copy page, which opens with the same logo table as the original.
            document.NewPage();
            document.Add(logotable);
            #region "copia"
            // Built the same way as the original header. Only the "Copia" label differs.
            headertable = new PdfPTable(2);
            headertable.WidthPercentage = 100f;
            headertable.HorizontalAlignment = 2;
            headertable.SpacingAfter = 5f;
            float[] widthsa = new float[] { 500f, 500f };
            headertable.SetWidths(widthsa);
            PdfPCell cella = new PdfPCell(new Phrase(Class2.nameloja, Fany));
            cella.HorizontalAlignment = 0;
            cella.BorderWidthBottom = 0;
            cella.BorderWidthTop = 0;
            cella.BorderWidthLeft = 0;
            cella.BorderWidthRight = 0;
            headertable.AddCell(cella);
            cella = new PdfPCell(new Phrase(" Fatura/Recibo(Copia) N°" + num, title));
            cella.HorizontalAlignment = 2;
            cella.BorderWidthBottom = 0;
            cella.BorderWidthTop = 0;
            cella.BorderWidthLeft = 0;
            cella.BorderWidthRight = 0;
            headertable.AddCell(cella);
            cella = new PdfPCell(new Phrase("NIF: " + Class2.nifloja, title));
            cella.BorderWidthBottom = 0;
            cella.BorderWidthTop = 0;
            cella.BorderWidthLeft = 0;
            cella.BorderWidthRight = 0;
            headertable.AddCell(cella);
            cella = new PdfPCell(new Phrase("Operador:" + op, title));
            cella.HorizontalAlignment = 2;
            cella.BorderWidthBottom = 0;
            cella.BorderWidthTop = 0;
            cella.BorderWidthLeft = 0;
            cella.BorderWidthRight = 0;
            headertable.AddCell(cella);
            cella = new PdfPCell(new Phrase("Contacto:" + Class2.telloja + " / " + Class2.movelloja, title));
            cella.HorizontalAlignment = 0;
            cella.BorderWidthBottom = 0;
            cella.BorderWidthTop = 0;
            cella.BorderWidthLeft = 0;
            cella.BorderWidthRight = 0;
            headertable.AddCell(cella);
            cella = new PdfPCell(new Phrase("Data:" + dtime, title));
            cella.HorizontalAlignment = 2;
            cella.BorderWidthBottom = 0;
            cella.BorderWidthTop = 0;
            cella.BorderWidthLeft = 0;
            cella.BorderWidthRight = 0;
            headertable.AddCell(cella);
            cella = new PdfPCell(new Phrase("Local: " + Class2.localloja, title));
            cella.HorizontalAlignment = 0;
            cella.BorderWidthBottom = 0;
            cella.BorderWidthTop = 0;
            cella.BorderWidthLeft = 0;
            cella.BorderWidthRight = 0;
            headertable.AddCell(cella);
            cella = new PdfPCell(new Phrase("from:" + nrecibo.Text, title));
            cella.HorizontalAlignment = 2;
            cella.BorderWidthBottom = 0;
            cella.BorderWidthTop = 0;
            cella.BorderWidthLeft = 0;
            cella.BorderWidthRight = 0;
            headertable.AddCell(cella);
            document.Add(headertable);
            // The separator, customer paragraphs, item table, amount paragraph and totals table
            // are the same objects used on the first page, so the copy shows identical content.
            // The alignment assignments set the same values as before.
            document.Add(line);
            para3.Alignment = 0;
            document.Add(para3);
            para4.Alignment = 0;
            document.Add(para4);
            document.Add(new Paragraph("  ", title));
            document.Add(oTalbe);
            motx.Alignment = 0;
            document.Add(motx);
            document.Add(enable);
            powertoimit.Alignment = 1;
            // Reuses the same ColumnText. SetSimpleColumn resets the rectangle and AddText queues
            // the footer again, so Go draws it on the copy page.
            ct.SetSimpleColumn(10, 10, 600, 50);
            ct.AddText(powertoimit);
            ct.Go();
            #endregion
            // Close finishes writing the PDF before the stream is closed. Printing comes last,
            // after the file is complete on disk.
            document.Close();
            fs.Close();
            // The path uses forward slashes where the file was created with backslashes. Windows
            // accepts either separator.
            c4.pdfprint(pathx + "/FACTURA/" + fname);
        }
    }
}
