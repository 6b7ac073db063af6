/*
 * Saves a sale as a two-page A4 invoice PDF and then prints it. savepdfnoDesconto takes an invoice
 * number, stores the invoice through insertfactura, and only then writes the file into the FACTURA
 * folder under pathx. Page one is the original and page two the copy. Both pages reuse the same
 * objects for the logo header, client lines, item table and totals, and only the store header
 * table is built twice so its label can change. Item rows come from dataGridView1 and totals from
 * text boxes, all read with double.Parse, so an empty or non-numeric value ends the method with an
 * exception. Once the document is closed, the file goes either to the POS printer or to
 * c4.pdfprint, depending on checkTALAO.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.draw;
using Newtonsoft.Json.Linq;
using RestSharp;
using Newtonsoft.Json;
using System.Management;
using System.Security.Policy;
using System.IdentityModel.Tokens.Jwt;
using System.Net.Http;
using System.Net.Http.Headers;
using Microsoft.IdentityModel.Tokens;
using Label = System.Windows.Forms.Label;
using TextBox = System.Windows.Forms.TextBox;
using System.Speech.Synthesis;
using Font = iTextSharp.text.Font;
using Image = iTextSharp.text.Image;
using System.Text.Json;
using Microsoft.CSharp;
using System.Drawing.Imaging;
using Microsoft.AspNet.SignalR.Client;
using Microsoft.AspNet.SignalR.Client.Http;

namespace IxneMex
{
    public partial class Form17 : Form
    {
        /// <summary>
        /// Before calling, every numeric text box (subtotal, desconto, pago, incidencia, valorIVA,
        /// totalliquido, txtIsento, ivatotal) must hold a number that double.Parse accepts in the
        /// current culture. Any exception here leaves the method partway through its steps.
        /// </summary>
        private void savepdfnoDesconto()
        {
            #region


            // The same operator text goes into insertfactura and into the "Operador:" cell on both
            // pages, so the stored record and the printout always agree.
            string username = f1.operador.Text;



            // In a .NET custom format, "/" stands for the current culture's date separator and ":"
            // for its time separator. The printed date can therefore show "-" or "." instead of
            // "/" on a machine with another culture. This one timestamp is printed on both pages.
            string currenttime = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            // This is the invoice number. It comes from a year-scoped counter when
            // c4.isAnoFapiao() is true, otherwise from the plain counter. The same value is the
            // stored invoice number and the "N°" on both pages, and without its "/" the file name.
            string filename = c4.isAnoFapiao() ? getnumFacturaComAno(System.DateTime.Now.ToString("yyyy")) 
                                : getnumfactura().ToString();
           
            // "/" is dropped from the number, dots in the client name become spaces and only the
            // two ends are trimmed. For example, number 12/2024 with client "Cliente A. Lda" gives
            // "122024(Cliente A  Lda).pdf", with a double space inside. Characters not allowed in
            // file names are then dropped.
            string filepath = filename.Replace("/", "") + "(" + cliente.Text.Replace(".", " ").Trim() + ").pdf";
            // Several characters that Windows forbids in file names are removed, so a client name
            // such as "A/B: Lda" cannot break the path. The result is relative and is joined to
            // the FACTURA folder later.
            filepath = filepath.Replace("\\", "").Replace("/", "").Replace("|", "").Replace(":", "").Replace("?", "").Replace("*", "").Replace("\"", "");
            

            // The invoice is recorded before any file work starts. If building the PDF throws
            // later, for example on an unparsable total, the record stays stored and no finished
            // file exists.
            insertfactura(nrecibo.Text, filename, kehuid.Text, empresaid.ToString(),
                fendianid.ToString(), pago.Text, filepath, username, txtIsento.Text);
            #endregion

            #region 保存手动PDF
            // pathx + "\FACTURA" is the folder that receives the file. Create only runs when the
            // folder is missing.
            DirectoryInfo pdf = new DirectoryInfo(pathx + "\\FACTURA");
            if (!pdf.Exists)
            {
                pdf.Create();
            }
            iTextSharp.text.Rectangle re = new iTextSharp.text.Rectangle(PageSize.A4);
            Document doc = new Document(re, 20, 20, 20, 20);
            // FileMode.Create replaces any existing file with the same sanitized name, so two
            // invoices that reduce to the same name leave only the later PDF.
            FileStream fs = new FileStream(pathx + "\\FACTURA\\" + filepath, FileMode.Create);
            // The writer is bound to the stream before Open. Every doc.Add after this point goes
            // into this file.
            PdfWriter writer = PdfWriter.GetInstance(doc, fs);
            doc.Open();
            // Only the author field gets a value, empresaid. The other metadata fields are set to
            // empty strings.
            doc.AddAuthor(empresaid.ToString());
            doc.AddCreator("");
            doc.AddKeywords("");
            doc.AddSubject("");
            doc.AddTitle("");
            // Five Arial fonts are used: 11 for body text, 10, 15 for the store name, 9 for
            // summary labels, and 13 bold for the intro text and the final total.
            Font Songti = FontFactory.GetFont("arial", 11, iTextSharp.text.Font.NORMAL);
            Font Songti2 = FontFactory.GetFont("arial", 10, iTextSharp.text.Font.NORMAL);
            Font Songti3 = FontFactory.GetFont("arial", 15, iTextSharp.text.Font.NORMAL);
            Font Songti4 = FontFactory.GetFont("arial", 9, iTextSharp.text.Font.NORMAL);
            Font Songti5 = FontFactory.GetFont("arial", 13, iTextSharp.text.Font.BOLD);

            // This header row has two columns in a 200:800 ratio, which gives the logo 20% of the
            // page width and the Class2.jieshao text 80%.
            PdfPTable table4 = new PdfPTable(2);
            table4.WidthPercentage = 100;
            table4.HorizontalAlignment = Element.ALIGN_RIGHT;
            table4.SpacingAfter = 5f;
            float[] widths = new float[] { 200f, 800f };
            table4.SetWidths(widths);
            try 
            {
                // The logo is looked up as logo.jpg in the current working directory, not under
                // pathx.
                string logoPath = Path.GetFullPath(Directory.GetCurrentDirectory() + @"\logo.jpg");
                FileStream fileStream = new FileStream(logoPath, FileMode.Open, FileAccess.Read);
                System.Drawing.Image img = System.Drawing.Image.FromStream(fileStream);
                // The System.Drawing image is converted into an iText image encoded as JPEG.
                // ScaleAbsolute then forces it to a 75 by 75 point square whatever its aspect
                // ratio.
                Image image = Image.GetInstance(img, System.Drawing.Imaging.ImageFormat.Jpeg);
                image.Alignment = Element.ALIGN_LEFT;
                image.ScaleAbsolute(75, 75);
                PdfPCell cell4 = new PdfPCell(image);
                cell4.HorizontalAlignment = Element.ALIGN_LEFT;
                cell4.BorderWidthBottom = 0f;
                cell4.BorderWidthTop = 0f;
                cell4.BorderWidthLeft = 0f;
                cell4.BorderWidthRight = 0f;
                // Both cells are added only after the logo has loaded. If the file is missing or
                // unreadable, the empty catch skips them both, so the Class2.jieshao text
                // disappears along with the logo.
                table4.AddCell(cell4);
                PdfPCell cell5 = new PdfPCell(new Phrase(Class2.jieshao, Songti5));
                cell5.HorizontalAlignment = Element.ALIGN_LEFT;
                cell5.BorderWidthBottom = 0f;
                cell5.BorderWidthTop = 0f;
                cell5.BorderWidthLeft = 0f;
                cell5.BorderWidthRight = 0f;
                table4.AddCell(cell5);
            }
            catch { }
            // table4 is added even when it has no cells, and the same object is added again on the
            // copy page.
            doc.Add(table4);

            // Two equal columns; cells fill left to right and then down. This gives four rows:
            // store name with invoice number, store NIF with operator, contact with date, and
            // location with the receipt reference. Cells on the left are left-aligned and cells on
            // the right are right-aligned.
            PdfPTable table1 = new PdfPTable(2);
            table1.WidthPercentage = 100;
            table1.HorizontalAlignment = Element.ALIGN_RIGHT;
            table1.SpacingAfter = 5f;
            float[] width2= new float[] { 500f, 500f };
            table1.SetWidths(width2);
            PdfPCell p7 = new PdfPCell(new Phrase(Class2.nameloja, Songti3));
            p7.HorizontalAlignment = Element.ALIGN_LEFT;
            p7.BorderWidthBottom = 0f;
            p7.BorderWidthTop = 0f;
            p7.BorderWidthLeft = 0f;
            p7.BorderWidthRight = 0f;
            table1.AddCell(p7);

            // filename is used as it stands here, with "/" kept, whereas the file name has it
            // removed. The "Original" label is the only difference from the matching cell on the
            // copy page.
            PdfPCell p11 = new PdfPCell(new Phrase(" Fatura/Recibo(Original) N°" + filename, Songti));
            p11.HorizontalAlignment = Element.ALIGN_RIGHT;
            p11.BorderWidthBottom = 0f;
            p11.BorderWidthTop = 0f;
            p11.BorderWidthLeft = 0f;
            p11.BorderWidthRight = 0f;
            table1.AddCell(p11);

            PdfPCell p2 = new PdfPCell(new Phrase("NIF: " + Class2.nifloja, Songti));
            p2.BorderWidthBottom = 0f;
            p2.BorderWidthTop = 0f;
            p2.BorderWidthLeft = 0f;
            p2.BorderWidthRight = 0f;
            table1.AddCell(p2);

            PdfPCell p8 = new PdfPCell(new Phrase("Operador:" + username, Songti));
            p8.HorizontalAlignment = Element.ALIGN_RIGHT;
            p8.BorderWidthBottom = 0f;
            p8.BorderWidthTop = 0f;
            p8.BorderWidthLeft = 0f;
            p8.BorderWidthRight = 0f;
            table1.AddCell(p8);

            PdfPCell p12 = new PdfPCell(new Phrase("Contacto:" + Class2.telloja + " / " + Class2.movelloja, Songti));
            p12.HorizontalAlignment = Element.ALIGN_LEFT;
            p12.BorderWidthBottom = 0f;
            p12.BorderWidthTop = 0f;
            p12.BorderWidthLeft = 0f;
            p12.BorderWidthRight = 0f;
            table1.AddCell(p12);

            PdfPCell p9 = new PdfPCell(new Phrase("Data:" + currenttime, Songti));
            p9.HorizontalAlignment = Element.ALIGN_RIGHT;
            p9.BorderWidthBottom = 0f;
            p9.BorderWidthTop = 0f;
            p9.BorderWidthLeft = 0f;
            p9.BorderWidthRight = 0f;
            table1.AddCell(p9);

            PdfPCell p13 = new PdfPCell(new Phrase("Local: " + Class2.localloja, Songti));
            p13.HorizontalAlignment = Element.ALIGN_LEFT;
            p13.BorderWidthBottom = 0f;
            p13.BorderWidthTop = 0f;
            p13.BorderWidthLeft = 0f;
            p13.BorderWidthRight = 0f;
            table1.AddCell(p13);

            // nrecibo.Text is the same value passed first to insertfactura, so the printed "from:"
            // matches the stored record.
            PdfPCell p14 = new PdfPCell(new Phrase("from:" + nrecibo.Text, Songti));
            p14.HorizontalAlignment = Element.ALIGN_RIGHT;
            p14.BorderWidthBottom = 0f;
            p14.BorderWidthTop = 0f;
            p14.BorderWidthLeft = 0f;
            p14.BorderWidthRight = 0f;
            table1.AddCell(p14);

            doc.Add(table1);

            // A blue rule 1 point thick across 100% of the text width, centred, with no vertical
            // offset. It separates the store block from the client block.
            LineSeparator line = new LineSeparator(1.0F, 100, BaseColor.BLUE, Element.ALIGN_CENTER, 0);
            doc.Add(line);
            string nameclient2 = "Nome: " + cliente.Text;
            Paragraph tab_Foot_left = new Paragraph(nameclient2, Songti);
            tab_Foot_left.Alignment = Element.ALIGN_LEFT;
            doc.Add(tab_Foot_left);

            string nifclient2 = "Nif: " + nif.Text;
            Paragraph tab_Foot_left2 = new Paragraph(nifclient2, Songti);
            tab_Foot_left2.Alignment = Element.ALIGN_LEFT;
            doc.Add(tab_Foot_left2);

            // A paragraph holding two spaces works as a blank line before the item table.
            Paragraph jin = new Paragraph("  ", Songti);
            doc.Add(jin);

            // Five columns in the ratio 380:70:120:100:120, for description, quantity, price,
            // discount percentage and line value. The first five cells form the header row, drawn
            // with the default cell borders.
            PdfPTable table2 = new PdfPTable(5);
            table2.WidthPercentage = 100;
            table2.HorizontalAlignment = Element.ALIGN_RIGHT;
            table2.SpacingAfter = 5f;
            float[] width = new float[] { 380f, 70f, 120f, 100f, 120f };
            table2.SetWidths(width);
            PdfPCell pp1 = new PdfPCell(new Phrase("Designação", Songti));
            table2.AddCell(pp1);
            PdfPCell pp2 = new PdfPCell(new Phrase("Qtd.", Songti));
            table2.AddCell(pp2);
            PdfPCell pp3 = new PdfPCell(new Phrase("Preço", Songti));
            table2.AddCell(pp3);
            PdfPCell pp4 = new PdfPCell(new Phrase("Desconto %", Songti));
            table2.AddCell(pp4);
            PdfPCell pp5 = new PdfPCell(new Phrase("Valor", Songti));
            table2.AddCell(pp5);
            double bcichi = 0;
            int grandrow = 0;
            // ToString is called on every cell from 1 to 6 of each counted row, so no counted row
            // may hold a null there. This includes the new-row placeholder if the grid shows one.
            grandrow = dataGridView1.Rows.Count;
            for (int i = 0; i < grandrow; i++)
            {
                //挂牌	还是品名 
                string bcanbazi7 = dataGridView1.Rows[i].Cells[1].Value.ToString();
                //数量
                string bcanbazi9 = dataGridView1.Rows[i].Cells[2].Value.ToString();
                // Quantity, unit price, discounted unit price and line total are parsed with the
                // current culture, so the grid must hold numbers in that culture's format.
                double bcanbazi19 = double.Parse(bcanbazi9);
                //单价
                string bcanbazi11 = dataGridView1.Rows[i].Cells[3].Value.ToString();
                double bcanbazi50 = double.Parse(bcanbazi11);
                //折扣百分比
                string bcanbazi13 = dataGridView1.Rows[i].Cells[4].Value.ToString();
                //展示的是折后折后单价 
                string bcanbazi15 = dataGridView1.Rows[i].Cells[5].Value.ToString();
                double bcanbazi51 = double.Parse(bcanbazi15);
                //总价
                String bcanbazi53 = dataGridView1.Rows[i].Cells[6].Value.ToString();
                double bcanbazi52 = double.Parse(bcanbazi53);


                // Convert.ToBoolean gives false for a null cell and parses "True"/"False" strings.
                // Any other text in cell 7 throws.
                bool isptxt = Convert.ToBoolean(dataGridView1.Rows[i].Cells[7].Value);
                if (isptxt)
                {
                    // The "(isento)" suffix changes only the local string printed on the PDF, not
                    // the grid.
                    bcanbazi7 = bcanbazi7 + "(isento)";
                }

                // A row whose parsed total is exactly zero is left out of the item table entirely.
                if (bcanbazi52 == 0)
                {

                }
                else
                {
                    bcichi = Math.Round(bcichi + ((bcanbazi50 - bcanbazi51) * bcanbazi19), 0);
                    try
                    {
                        // The name cell first tries the simfang.ttf font from the Windows fonts
                        // folder with Identity-H encoding, so names containing CJK characters can
                        // be drawn. The font file is loaded again for every printed row.
                        iTextSharp.text.pdf.BaseFont Songti9 = iTextSharp.text.pdf.BaseFont.CreateFont("C:/Windows/Fonts/simfang.ttf", "Identity-H", false);
                        Font titleFont = new Font(Songti9);
                        PdfPCell q13 = new PdfPCell(new Phrase(bcanbazi7, titleFont));
                        q13.VerticalAlignment = Element.ALIGN_MIDDLE;
                        q13.HorizontalAlignment = Element.ALIGN_LEFT;
                        table2.AddCell(q13);
                    }
                    catch
                    {
                        // If that font can't be created, the name falls back to 11-point Arial,
                        // which may leave out characters Arial can't encode.
                        PdfPCell q13 = new PdfPCell(new Phrase(bcanbazi7, Songti));
                        q13.VerticalAlignment = Element.ALIGN_MIDDLE;
                        q13.HorizontalAlignment = Element.ALIGN_LEFT;
                        table2.AddCell(q13);
                    }


                    // Quantity is printed as the raw grid text, while price and value are
                    // reformatted below.
                    PdfPCell q14 = new PdfPCell(new Phrase(bcanbazi9, Songti));
                    q14.VerticalAlignment = Element.ALIGN_MIDDLE;
                    q14.HorizontalAlignment = Element.ALIGN_RIGHT;
                    table2.AddCell(q14);

                    // The "n" format with pt-BR culture gives two decimals, "." for thousands and
                    // "," for decimals. For example, 1234.5 becomes "1.234,50".
                    PdfPCell p15 = new PdfPCell(new Phrase(String.Format(new CultureInfo("pt-BR"),
                                "{0:n}", bcanbazi50, Songti2), Songti));
                    p15.VerticalAlignment = Element.ALIGN_MIDDLE;
                    p15.HorizontalAlignment = Element.ALIGN_RIGHT;
                    table2.AddCell(p15);

                    // The discount percentage is printed as the raw grid text, without number
                    // formatting.
                    PdfPCell p16 = new PdfPCell(new Phrase(bcanbazi13, Songti));
                    p16.VerticalAlignment = Element.ALIGN_MIDDLE;
                    p16.HorizontalAlignment = Element.ALIGN_RIGHT;
                    table2.AddCell(p16);

                    PdfPCell p17 = new PdfPCell(new Phrase(String.Format(new CultureInfo("pt-BR"),
                                "{0:n}", bcanbazi52, Songti2), Songti));
                    p17.VerticalAlignment = Element.ALIGN_MIDDLE;
                    p17.HorizontalAlignment = Element.ALIGN_RIGHT;
                    table2.AddCell(p17);
                }
            }
            // The item table is added only after the loop, so every kept row shows up together in
            // this one table.
            doc.Add(table2);
            #region Totaleliquido
            // The summary has six columns in the ratio 200:150:150:300:300:300 and exactly 36
            // cells, so it forms six full rows. Labels sit in column 5 and values in column 6.
            // Columns 1 to 3 carry the tax headings in row 3 and the tax figures in row 4.
            PdfPTable tableSummary = new PdfPTable(6);
            tableSummary.WidthPercentage = 100;
            tableSummary.HorizontalAlignment = Element.ALIGN_LEFT;
            tableSummary.SpacingAfter = 5f;
            float[] widths3 = new float[] { 200f, 150f, 150f, 300f, 300f, 300f };
            tableSummary.SetWidths(widths3);

            PdfPCell v1 = new PdfPCell(new Phrase(" ", Songti));
            v1.BorderWidthBottom = 0f;
            v1.BorderWidthTop = 0f;
            v1.BorderWidthLeft = 0f;
            v1.BorderWidthRight = 0f;
            tableSummary.AddCell(v1);

            PdfPCell v2 = new PdfPCell(new Phrase(" ", Songti));
            v2.BorderWidthBottom = 0f;
            v2.BorderWidthTop = 0f;
            v2.BorderWidthLeft = 0f;
            v2.BorderWidthRight = 0f;
            tableSummary.AddCell(v2);

            PdfPCell v3 = new PdfPCell(new Phrase(" ", Songti));
            v3.BorderWidthBottom = 0f;
            v3.BorderWidthTop = 0f;
            v3.BorderWidthLeft = 0f;
            v3.BorderWidthRight = 0f;
            tableSummary.AddCell(v3);

            PdfPCell v4 = new PdfPCell(new Phrase(" ", Songti));
            v4.BorderWidthBottom = 0f;
            v4.BorderWidthTop = 0f;
            v4.BorderWidthLeft = 0f;
            v4.BorderWidthRight = 0f;
            tableSummary.AddCell(v4);

            // Row 1: four blank cells, then the subtotal label and value.
            PdfPCell v5 = new PdfPCell(new Phrase("Subtotal:", Songti4));
            v5.BorderWidthBottom = 0f;
            v5.BorderWidthTop = 0f;
            v5.BorderWidthLeft = 0f;
            v5.BorderWidthRight = 0f;

            tableSummary.AddCell(v5);

            PdfPCell v6 = new PdfPCell(new Phrase(String.Format(new CultureInfo("pt-BR"),
                        "{0:n}", double.Parse(subtotal.Text), Songti), Songti));
            
            
            v6.BorderWidthBottom = 0f;
            v6.BorderWidthTop = 0f;
            v6.BorderWidthLeft = 0f;
            v6.BorderWidthRight = 0f;
            v6.HorizontalAlignment = Element.ALIGN_RIGHT;
            tableSummary.AddCell(v6);

            // Row 2 starts here: three blank cells and one more blank cell before the discount
            // label and value.
            PdfPCell ps2 = new PdfPCell(new Phrase("", Songti));
            ps2.BorderWidthBottom = 0f;
            ps2.BorderWidthTop = 0f;
            ps2.BorderWidthLeft = 0f;
            ps2.BorderWidthRight = 0f;
            tableSummary.AddCell(ps2);

            PdfPCell vv1 = new PdfPCell(new Phrase(" ", Songti4));
            vv1.BorderWidthBottom = 0f;
            vv1.BorderWidthTop = 0f;
            vv1.BorderWidthLeft = 0f;
            vv1.BorderWidthRight = 0f;
            tableSummary.AddCell(vv1);
            // Formatting the empty string "" with "{0:n}" gives an empty result, so this cell
            // stays blank.
            PdfPCell vv2 = new PdfPCell(new Phrase(String.Format(new CultureInfo("pt-BR"),
                        "{0:n}", "", Songti4), Songti4));
            vv2.BorderWidthBottom = 0f;
            vv2.BorderWidthTop = 0f;
            vv2.BorderWidthLeft = 0f;
            vv2.BorderWidthRight = 0f;
            tableSummary.AddCell(vv2);

            PdfPCell ps3 = new PdfPCell(new Phrase(" ", Songti4));
            ps3.BorderWidthBottom = 0f;
            ps3.BorderWidthTop = 0f;
            ps3.BorderWidthLeft = 0f;
            ps3.BorderWidthRight = 0f;
            tableSummary.AddCell(ps3);
            PdfPCell ps4 = new PdfPCell(new Phrase("Desconto:", Songti4));
            ps4.BorderWidthBottom = 0f;
            ps4.BorderWidthTop = 0f;
            ps4.BorderWidthLeft = 0f;
            ps4.BorderWidthRight = 0f;
            tableSummary.AddCell(ps4);
            PdfPCell ps5 = new PdfPCell(new Phrase(String.Format(new CultureInfo("pt-BR"),
                        "{0:n}", double.Parse(desconto.Text), Songti), Songti));
            ps5.BorderWidthBottom = 0f;
            ps5.BorderWidthTop = 0f;
            ps5.BorderWidthLeft = 0f;
            ps5.BorderWidthRight = 0f;
            ps5.HorizontalAlignment = Element.ALIGN_RIGHT;
            tableSummary.AddCell(ps5);

            //总税率下方的内容
            PdfPCell yy1 = new PdfPCell(new Phrase("Impostos/taxas",Songti4));
            yy1.BorderWidthBottom = 0f;
            yy1.BorderWidthTop = 0f;
            yy1.BorderWidthLeft = 0f;
            yy1.BorderWidthRight = 0f;
            tableSummary.AddCell(yy1);
            PdfPCell yy2 = new PdfPCell(new Phrase("Incidência",Songti4));
            yy2.BorderWidthBottom = 0f;
            yy2.BorderWidthTop = 0f;
            yy2.BorderWidthLeft = 0f;
            yy2.BorderWidthRight = 0f;
            tableSummary.AddCell(yy2);
            PdfPCell yy3 = new PdfPCell(new Phrase("Valor",Songti4));
            yy3.BorderWidthBottom = 0f;
            yy3.BorderWidthTop = 0f;
            yy3.BorderWidthLeft = 0f;
            yy3.BorderWidthRight = 0f;
            tableSummary.AddCell(yy3);



            PdfPCell pp6 = new PdfPCell(new Phrase(" ", Songti4));
            pp6.BorderWidthBottom = 0f;
            pp6.BorderWidthTop = 0f;
            pp6.BorderWidthLeft = 0f;
            pp6.BorderWidthRight = 0f;
            tableSummary.AddCell(pp6);
            PdfPCell pp7 = new PdfPCell(new Phrase("Total(cve):", Songti5));
            pp7.BorderWidthBottom = 0f;
            pp7.BorderWidthTop = 0f;
            pp7.BorderWidthLeft = 0f;
            pp7.BorderWidthRight = 0f;
            tableSummary.AddCell(pp7);
            // The bold total comes from pago.Text, the same text passed to insertfactura.
            PdfPCell pp8 = new PdfPCell(new Phrase(String.Format(new CultureInfo("pt-BR"),
                        "{0:n}", double.Parse(pago.Text), Songti5), Songti5));
            pp8.BorderWidthBottom = 0f;
            pp8.BorderWidthTop = 0f;
            pp8.BorderWidthLeft = 0f;
            pp8.BorderWidthRight = 0f;
            pp8.HorizontalAlignment = Element.ALIGN_RIGHT;
            tableSummary.AddCell(pp8);

            //显示信息原始内容
            PdfPCell ll1 = new PdfPCell(new Phrase(ivaBili.Text, Songti4));
            ll1.BorderWidthBottom = 0f;
            ll1.BorderWidthLeft = 0f;
            ll1.BorderWidthRight = 0f;
            tableSummary.AddCell(ll1);
            // ivaBili.Text is printed as it is, while the taxable base and the tax amount are
            // formatted as numbers in the pt-BR style.
            PdfPCell ll2 = new PdfPCell(new Phrase(String.Format(new CultureInfo("pt-BR"),
                        "{0:n}", double.Parse(incidencia.Text), Songti4), Songti4));
            ll2.BorderWidthBottom = 0f;
            ll2.BorderWidthLeft = 0f;
            ll2.BorderWidthRight = 0f;
            tableSummary.AddCell(ll2);
            PdfPCell ll3 = new PdfPCell(new Phrase(String.Format(new CultureInfo("pt-BR"),
                        "{0:n}", double.Parse(valorIVA.Text), Songti4), Songti4));
            ll3.BorderWidthBottom = 0f;
            ll3.BorderWidthLeft = 0f;
            ll3.BorderWidthRight = 0f;
            tableSummary.AddCell(ll3);





            PdfPCell pp9 = new PdfPCell(new Phrase(" ", Songti4));
            pp9.BorderWidthBottom = 0f;
            pp9.BorderWidthLeft = 0f;
            pp9.BorderWidthRight = 0f;
            tableSummary.AddCell(pp9);
            PdfPCell pp10 = new PdfPCell(new Phrase("Total líquido:", Songti4));
            pp10.BorderWidthBottom = 0f;
            pp10.BorderWidthLeft = 0f;
            pp10.BorderWidthRight = 0f;
            tableSummary.AddCell(pp10);


            // The net total shown is totalliquido plus the exempt amount. For example, 1000 and
            // 200 print as "1.200,00".
            PdfPCell pp11 = new PdfPCell(new Phrase(String.Format(new CultureInfo("pt-BR"),
                    "{0:n}", double.Parse(totalliquido.Text) + double.Parse(txtIsento.Text), Songti), Songti));
            pp11.BorderWidthBottom = 0f;
            pp11.BorderWidthLeft = 0f;
            pp11.BorderWidthRight = 0f;
            pp11.HorizontalAlignment = Element.ALIGN_RIGHT;
            tableSummary.AddCell(pp11);


            // Row 5: three blank cells, then one more blank cell before the label and value for
            // total taxes applied.
            PdfPCell pp14 = new PdfPCell(new Phrase("", Songti));
            pp14.BorderWidthBottom = 0f;
            pp14.BorderWidthTop = 0f;
            pp14.BorderWidthLeft = 0f;
            pp14.BorderWidthRight = 0f;
            tableSummary.AddCell(pp14);



            PdfPCell pp13 = new PdfPCell(new Phrase("", Songti4));
            pp13.BorderWidthBottom = 0f;
            pp13.BorderWidthTop = 0f;
            pp13.BorderWidthLeft = 0f;
            pp13.BorderWidthRight = 0f;
            tableSummary.AddCell(pp13);

            PdfPCell pp15 = new PdfPCell(new Phrase("", Songti4));
            pp15.BorderWidthBottom = 0f;
            pp15.BorderWidthTop = 0f;
            pp15.BorderWidthLeft = 0f;
            pp15.BorderWidthRight = 0f;
            tableSummary.AddCell(pp15);



            PdfPCell pp16 = new PdfPCell(new Phrase(" ", Songti4));
            pp16.BorderWidthBottom = 0f;
            pp16.BorderWidthTop = 0f;
            pp16.BorderWidthLeft = 0f;
            pp16.BorderWidthRight = 0f;
            tableSummary.AddCell(pp16);

            PdfPCell pp17 = new PdfPCell(new Phrase("Total de impostos aplicados:", Songti4));
            pp17.BorderWidthBottom = 0f;
            pp17.BorderWidthTop = 0f;
            pp17.BorderWidthLeft = 0f;
            pp17.BorderWidthRight = 0f;
            tableSummary.AddCell(pp17);
            // The total taxes value comes from ivatotal.Text.
            PdfPCell pp18 = new PdfPCell(new Phrase(String.Format(new CultureInfo("pt-BR"),
                        "{0:n}", double.Parse(ivatotal.Text), Songti), Songti));
            pp18.BorderWidthBottom = 0f;
            pp18.BorderWidthTop = 0f;
            pp18.BorderWidthLeft = 0f;
            pp18.BorderWidthRight = 0f;
            pp18.HorizontalAlignment = Element.ALIGN_RIGHT;
            tableSummary.AddCell(pp18);

            // Row 6: four blank cells, then the exempt label and the value from txtIsento.Text.
            PdfPCell pp19 = new PdfPCell(new Phrase("", Songti));
            pp19.BorderWidthBottom = 0f;
            pp19.BorderWidthTop = 0f;
            pp19.BorderWidthLeft = 0f;
            pp19.BorderWidthRight = 0f;
            tableSummary.AddCell(pp19);
            PdfPCell pp20 = new PdfPCell(new Phrase("", Songti4));
            pp20.BorderWidthBottom = 0f;
            pp20.BorderWidthTop = 0f;
            pp20.BorderWidthLeft = 0f;
            pp20.BorderWidthRight = 0f;
            tableSummary.AddCell(pp20);
            PdfPCell pp21 = new PdfPCell(new Phrase("", Songti4));
            pp21.BorderWidthBottom = 0f;
            pp21.BorderWidthTop = 0f;
            pp21.BorderWidthLeft = 0f;
            pp21.BorderWidthRight = 0f;
            tableSummary.AddCell(pp21);


            PdfPCell px1 = new PdfPCell(new Phrase(" ", Songti4));
            px1.BorderWidthBottom = 0f;
            px1.BorderWidthTop = 0f;
            px1.BorderWidthLeft = 0f;
            px1.BorderWidthRight = 0f;
            tableSummary.AddCell(px1);
            PdfPCell px2 = new PdfPCell(new Phrase("Isento:", Songti4));
            px2.BorderWidthBottom = 0f;
            px2.BorderWidthTop = 0f;
            px2.BorderWidthLeft = 0f;
            px2.BorderWidthRight = 0f;
            tableSummary.AddCell(px2);
            PdfPCell px3 = new PdfPCell(new Phrase(String.Format(new CultureInfo("pt-BR"),
                        "{0:n}", double.Parse(txtIsento.Text), Songti), Songti));
            px3.BorderWidthBottom = 0f;
            px3.BorderWidthTop = 0f;
            px3.BorderWidthLeft = 0f;
            px3.BorderWidthRight = 0f;
            px3.HorizontalAlignment = Element.ALIGN_RIGHT;
            tableSummary.AddCell(px3);


            // The same summary object is added again on the copy page, so both pages show
            // identical totals.
            doc.Add(tableSummary);

            #endregion

            //页脚文本
            string fl = "Processado pelo programa PFSC licenciado exclusivamente pelo contribuinte " + Class2.nifloja;
            // The footer line names the licensing taxpayer through Class2.nifloja.
            Paragraph tab_Foot_left3 = new Paragraph(fl, Songti4);
            tab_Foot_left3.Alignment = Element.ALIGN_CENTER;

            //添加水印 自定义在底部中间,用的paragraph
            PdfContentByte db = writer.DirectContent;
            // ColumnText draws straight onto the page content at fixed coordinates rather than in
            // the document flow, so the footer stays near the bottom edge however long the page
            // content is.
            ColumnText ct = new ColumnText(db);
            // The box runs from x 10 to 500 and from y 10 to 50 points, measured from the
            // bottom-left corner, which makes a 40-point band at the foot of the page.
            ct.SetSimpleColumn(10, 10, 500, 50);
            ct.AddText(tab_Foot_left3);
            // Go draws on whichever page is current. If the item table overflowed onto another
            // page, the footer appears on the last page and not on the first.
            ct.Go();

            #region
            // A new page starts the copy. Everything from here repeats page one with the "Copia"
            // label.
            doc.NewPage();
            doc.Add(table4);
            #region
            // table6 repeats table1 cell for cell, apart from the label. Any change to the store
            // header has to be made in both tables.
            PdfPTable table6 = new PdfPTable(2);
            table6.WidthPercentage = 100;
            table6.HorizontalAlignment = Element.ALIGN_RIGHT;
            table6.SpacingAfter = 5f;
            float[] width267 = new float[] { 500f, 500f };
            table6.SetWidths(width267);
            PdfPCell pu7 = new PdfPCell(new Phrase(Class2.nameloja, Songti3));
            pu7.HorizontalAlignment = Element.ALIGN_LEFT;
            pu7.BorderWidthBottom = 0f;
            pu7.BorderWidthTop = 0f;
            pu7.BorderWidthLeft = 0f;
            pu7.BorderWidthRight = 0f;
            table6.AddCell(pu7);

            PdfPCell pu11 = new PdfPCell(new Phrase(" Fatura/Recibo(Copia) N°" + filename, Songti));
            pu11.HorizontalAlignment = Element.ALIGN_RIGHT;
            pu11.BorderWidthBottom = 0f;
            pu11.BorderWidthTop = 0f;
            pu11.BorderWidthLeft = 0f;
            pu11.BorderWidthRight = 0f;
            table6.AddCell(pu11);

            PdfPCell pu2 = new PdfPCell(new Phrase("NIF: " + Class2.nifloja, Songti));
            pu2.BorderWidthBottom = 0f;
            pu2.BorderWidthTop = 0f;
            pu2.BorderWidthLeft = 0f;
            pu2.BorderWidthRight = 0f;
            table6.AddCell(pu2);

            PdfPCell pu8 = new PdfPCell(new Phrase("Operador:" + username, Songti));
            pu8.HorizontalAlignment = Element.ALIGN_RIGHT;
            pu8.BorderWidthBottom = 0f;
            pu8.BorderWidthTop = 0f;
            pu8.BorderWidthLeft = 0f;
            pu8.BorderWidthRight = 0f;
            table6.AddCell(pu8);

            PdfPCell pu12 = new PdfPCell(new Phrase("Contacto:" + Class2.telloja + " / " + Class2.movelloja, Songti));
            pu12.HorizontalAlignment = Element.ALIGN_LEFT;
            pu12.BorderWidthBottom = 0f;
            pu12.BorderWidthTop = 0f;
            pu12.BorderWidthLeft = 0f;
            pu12.BorderWidthRight = 0f;
            table6.AddCell(pu12);

            PdfPCell pu9 = new PdfPCell(new Phrase("Data:" + currenttime, Songti));
            pu9.HorizontalAlignment = Element.ALIGN_RIGHT;
            pu9.BorderWidthBottom = 0f;
            pu9.BorderWidthTop = 0f;
            pu9.BorderWidthLeft = 0f;
            pu9.BorderWidthRight = 0f;
            table6.AddCell(pu9);

            PdfPCell pu13 = new PdfPCell(new Phrase("Local: " + Class2.localloja, Songti));
            pu13.HorizontalAlignment = Element.ALIGN_LEFT;
            pu13.BorderWidthBottom = 0f;
            pu13.BorderWidthTop = 0f;
            pu13.BorderWidthLeft = 0f;
            pu13.BorderWidthRight = 0f;
            table6.AddCell(pu13);

            PdfPCell pu14 = new PdfPCell(new Phrase("from:" + nrecibo.Text, Songti));
            pu14.HorizontalAlignment = Element.ALIGN_RIGHT;
            pu14.BorderWidthBottom = 0f;
            pu14.BorderWidthTop = 0f;
            pu14.BorderWidthLeft = 0f;
            pu14.BorderWidthRight = 0f;
            table6.AddCell(pu14);

            doc.Add(table6);

            // The separator and the client name and NIF paragraphs are the same objects used on
            // page one.
            doc.Add(line);
            tab_Foot_left.Alignment = Element.ALIGN_LEFT;
            doc.Add(tab_Foot_left);

            tab_Foot_left2.Alignment = Element.ALIGN_LEFT;
            doc.Add(tab_Foot_left2);

            Paragraph jini = new Paragraph("  ", Songti);
            doc.Add(jini);
            #endregion
            // Adding the same item table again repeats the same kept rows, already filtered and
            // labelled with "(isento)", on the copy.
            doc.Add(table2);
            doc.Add(tableSummary);

            tab_Foot_left3.Alignment = Element.ALIGN_CENTER;

            //添加水印 自定义在底部中间,用的paragraph
            ct.SetSimpleColumn(10, 10, 500, 50);
            // The ColumnText is given the footer text again because the first Go used it up.
            // Drawing it now places it on the copy page.
            ct.AddText(tab_Foot_left3);
            ct.Go();
            #endregion

            // Closing the document writes the end of the PDF, so it must come before either print
            // path reads the file.
            doc.Close();
            fs.Close();
            #endregion
            // With checkTALAO ticked, printing goes through PrintwithPosPath1 with the path from
            // c4.getPrinterPosPath(). Otherwise the PDF file is sent to c4.pdfprint.
            if (checkTALAO.Checked)
            {
                PrintwithPosPath1(c4.getPrinterPosPath());
            }
            else 
            {
                // This path is built from the current working directory plus FACTURA and the
                // sanitized file name.
                c4.pdfprint(Directory.GetCurrentDirectory() + "/" + "FACTURA" + "/" + filepath);
            }
        }
    }
}
