/*
 * Builds an A4 invoice-receipt PDF from the form's current state, saves it as FACTURA\pdfname
 * under the current directory, and then sends it to print. Data flows top to bottom into the
 * document: a logo and title row, store and invoice details from Class2 and ClassEfatura, client
 * name and NIF, one table row per billable grid line, an amount-in-words line, a five-row totals
 * block read from text boxes, and an image plus caption keyed by IUD. A footer is drawn at a fixed
 * position on the last page. The document is closed before its stream, and both are closed before
 * printing, so the printer receives a finished file.
 */
namespace IxneMex
{
    using System;
    using System.Windows.Forms;
    using System.IO;
    using iTextSharp.text;
    using iTextSharp.text.pdf;
    using iTextSharp.text.pdf.draw;
    using Newtonsoft.Json;
    using System.Net.Http;

    public partial class Form17 : Form
    {
        /// <summary>
        /// Renders the invoice for the already-populated form; IUD names the image file xml\IUD.png
        /// and is printed as its caption. Preconditions are that pdfname, numf and empresaid are
        /// set, every grid row used has non-null cells 1 to 9, and the amount text boxes hold
        /// numbers the current culture can parse, with pago.Text also a whole number; any failure
        /// outside the two try blocks aborts the method midway.
        /// </summary>
        private void savepdfEfaturaFormate1(string IUD)
        {
            // Read once, so the header shows the operator at generation time even if the text box
            // later changes.
            string tod = f1.operador.Text;
            // In a custom format string the '/' is replaced by the current culture's date
            // separator, so the printed separator may not be a slash; HH gives a 24-hour clock.
            string hr = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            // The folder is resolved against the process's current directory, not the executable's
            // folder, so output moves if the working directory changes.
            DirectoryInfo div = new DirectoryInfo(Directory.GetCurrentDirectory() + "\\FACTURA");
            if (div.Exists)
            {
            }
            else
            {
                // Only reached when FACTURA is absent; later writes assume it exists.
                div.Create();
            }
            // A4 page with 20-point margins on every side.
            Document document = new Document(PageSize.A4, 20, 20, 20, 20);
            // FileMode.Create overwrites any earlier PDF with the same pdfname, so reusing a name
            // replaces the previous invoice file.
            FileStream fs = new FileStream(Directory.GetCurrentDirectory() + "\\FACTURA\\" + pdfname, FileMode.Create);
            // The writer must be bound to the document before Open, or nothing would be written to
            // fs.
            PdfWriter writer = PdfWriter.GetInstance(document, fs);
            document.Open();
            // Only the author metadata carries data; the other metadata fields are set to empty
            // strings.
            document.AddAuthor(empresaid.ToString());
            document.AddCreator("");
            document.AddKeywords("");
            document.AddSubject("");
            document.AddTitle("");
            // Font style 0 is normal weight; f0 alone is bold and is used for the title and the
            // grand total.
            Font aa = FontFactory.GetFont("arial", 11, 0, BaseColor.BLACK);
            Font fz = FontFactory.GetFont("arial", 10, 0, BaseColor.BLACK);
            Font m = FontFactory.GetFont("arial", 15, 0, BaseColor.BLACK);
            Font fnttl = FontFactory.GetFont("arial", 9, 0, BaseColor.BLACK);
            Font f0 = FontFactory.GetFont("arial", 13, iTextSharp.text.Font.BOLD, BaseColor.BLACK);
            // Two borderless columns in a 200:800 ratio, so the logo takes a fifth of the page
            // width and the title the rest.
            PdfPTable table = new PdfPTable(2);
            {
                table.WidthPercentage = 100;
                table.HorizontalAlignment = Element.ALIGN_RIGHT;
                table.SpacingAfter = 5f;
                float[] widths = new float[] { 200f, 800f };
                table.SetWidths(widths);
                // If logo.jpg is missing or unreadable the exception is swallowed, the logo and
                // title cells are skipped, and generation continues with the next table.
                try
                {
                    string filename = Path.GetFullPath(Directory.GetCurrentDirectory() + "\\logo.jpg");
                    FileStream fsedt = new FileStream(filename, FileMode.Open, FileAccess.Read);
                    // The file is loaded through System.Drawing and handed to iTextSharp as JPEG
                    // data.
                    System.Drawing.Image img = System.Drawing.Image.FromStream(fsedt);
                    Image rea = Image.GetInstance(img, System.Drawing.Imaging.ImageFormat.Jpeg);
                    rea.Alignment = Element.ALIGN_LEFT;
                    // Fixed 75 by 75 points regardless of the source aspect ratio, so non-square
                    // logos are stretched.
                    rea.ScaleAbsolute(75f, 75f);
                    PdfPCell chegadacell = new PdfPCell(rea);
                    chegadacell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                    // All four border widths are zeroed on every cell here so the header reads as
                    // free text rather than a grid.
                    chegadacell.BorderWidthBottom = 0f;
                    chegadacell.BorderWidthTop = 0f;
                    chegadacell.BorderWidthLeft = 0f;
                    chegadacell.BorderWidthRight = 0f;
                    table.AddCell(chegadacell);
                    // The title text comes from Class2.jieshao in bold f0.
                    PdfPCell tit = new PdfPCell(new Phrase(Class2.jieshao, f0));
                    tit.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                    tit.BorderWidthBottom = 0f;
                    tit.BorderWidthTop = 0f;
                    tit.BorderWidthLeft = 0f;
                    tit.BorderWidthRight = 0f;
                    table.AddCell(tit);
                }
                catch
                {
                }
                // Added outside the try, so the table is added even when the logo step failed.
                document.Add(table);
            }
            // Two equal columns filled row by row, so cells must alternate: left holds store data
            // and right holds invoice data, giving name|number, NIF|operator, contacts|date,
            // location|LED and series. Reordering the AddCell calls would mismatch the pairs.
            PdfPTable table1 = new PdfPTable(2);
            {
                table1.WidthPercentage = 100;
                table1.HorizontalAlignment = Element.ALIGN_RIGHT;
                table1.SpacingAfter = 5f;
                float[] width1 = new float[] { 500f, 500f };
                table1.SetWidths(width1);
                PdfPCell l1 = new PdfPCell(new Phrase(Class2.nameloja, m));
                l1.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                l1.BorderWidthBottom = 0f;
                l1.BorderWidthTop = 0f;
                l1.BorderWidthLeft = 0f;
                l1.BorderWidthRight = 0f;
                table1.AddCell(l1);
                // numf is the invoice number shown beside the store name.
                PdfPCell cr1 = new PdfPCell(new Phrase(" Fatura/Recibo(Original) N°" + numf.ToString(), aa));
                cr1.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                cr1.BorderWidthBottom = 0f;
                cr1.BorderWidthTop = 0f;
                cr1.BorderWidthLeft = 0f;
                cr1.BorderWidthRight = 0f;
                table1.AddCell(cr1);
                // No alignment is set here, so this cell uses the default left alignment.
                PdfPCell l2 = new PdfPCell(new Phrase("NIF: " + Class2.nifloja, aa));
                l2.BorderWidthBottom = 0f;
                l2.BorderWidthTop = 0f;
                l2.BorderWidthLeft = 0f;
                l2.BorderWidthRight = 0f;
                table1.AddCell(l2);
                PdfPCell op = new PdfPCell(new Phrase("Operador:" + tod, aa));
                op.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                op.BorderWidthBottom = 0f;
                op.BorderWidthTop = 0f;
                op.BorderWidthLeft = 0f;
                op.BorderWidthRight = 0f;
                table1.AddCell(op);
                // Both store phone fields are joined with " / ".
                PdfPCell l3 = new PdfPCell(new Phrase("Contacto:" + Class2.telloja + " / " + Class2.movelloja, aa));
                l3.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                l3.BorderWidthBottom = 0f;
                l3.BorderWidthTop = 0f;
                l3.BorderWidthLeft = 0f;
                l3.BorderWidthRight = 0f;
                table1.AddCell(l3);
                PdfPCell cr3 = new PdfPCell(new Phrase("Data:" + hr, aa));
                cr3.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                cr3.BorderWidthBottom = 0f;
                cr3.BorderWidthTop = 0f;
                cr3.BorderWidthLeft = 0f;
                cr3.BorderWidthRight = 0f;
                table1.AddCell(cr3);
                PdfPCell l4 = new PdfPCell(new Phrase("Local: " + Class2.localloja, aa));
                l4.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                l4.BorderWidthBottom = 0f;
                l4.BorderWidthTop = 0f;
                l4.BorderWidthLeft = 0f;
                l4.BorderWidthRight = 0f;
                table1.AddCell(l4);
                // Series information comes from ClassEfatura rather than Class2.
                PdfPCell cr4 = new PdfPCell(new Phrase("LED:" + ClassEfatura.LED + " / Serie:" + ClassEfatura.serie, aa));
                cr4.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
                cr4.BorderWidthBottom = 0f;
                cr4.BorderWidthTop = 0f;
                cr4.BorderWidthLeft = 0f;
                cr4.BorderWidthRight = 0f;
                table1.AddCell(cr4);
                document.Add(table1);
            }
            // A 1-point blue rule spanning 100% of the text width separates the store header from
            // the client block.
            LineSeparator lineSeparator1 = new LineSeparator(1.0f, 100.0f, BaseColor.BLUE, Element.ALIGN_CENTER, 0);
            document.Add(lineSeparator1);
            // Client name and NIF come straight from the form's text boxes.
            Paragraph P0 = new Paragraph("Nome: " + cliente.Text, aa);
            P0.Alignment = Element.ALIGN_LEFT;
            document.Add(P0);
            Paragraph P1 = new Paragraph("Nif: " + nif.Text, aa);
            P1.Alignment = Element.ALIGN_LEFT;
            document.Add(P1);
            // A paragraph holding only spaces acts as vertical spacing before the item table.
            document.Add(new Paragraph("  ", aa));
            // Seven bordered columns; the seven header cells and the seven cells added per
            // billable row must stay in the same order, because PdfPTable wraps every seventh cell
            // onto a new row.
            PdfPTable table2 = new PdfPTable(7);
            {
                table2.WidthPercentage = 100;
                table2.HorizontalAlignment = Element.ALIGN_RIGHT;
                table2.SpacingAfter = 5f;
                // The description column gets the widest share (380 of 1060 units) and quantity
                // the narrowest.
                float[] width2 = new float[] { 110f, 380f, 70f, 100f, 100f, 100f, 100f };
                table2.SetWidths(width2);
                PdfPCell cel = new PdfPCell(new Phrase("Cod", aa));
                table2.AddCell(cel);
                PdfPCell cep = new PdfPCell(new Phrase("Designação", aa));
                table2.AddCell(cep);
                PdfPCell ces = new PdfPCell(new Phrase("Qtd.", aa));
                table2.AddCell(ces);
                PdfPCell cfa = new PdfPCell(new Phrase("Preço", aa));
                table2.AddCell(cfa);
                // Only this header uses the smaller 9-point font, presumably so the longer label
                // fits its 100-unit column.
                PdfPCell chr = new PdfPCell(new Phrase("Desconto %", fnttl));
                table2.AddCell(chr);
                PdfPCell chs = new PdfPCell(new Phrase("Valor", aa));
                table2.AddCell(chs);
                PdfPCell cht = new PdfPCell(new Phrase("Imposto", aa));
                table2.AddCell(cht);
                Double sum1 = 0;
                // Grid column mapping used below: 1 description, 2 quantity, 3 price, 4 discount
                // text, 5 amount subtracted from price, 6 line value, 7 exempt flag, 8 code, 9
                // exemption reason.
                int rowscount = dataGridView1.Rows.Count;
                for (int i = 0; i < rowscount; i++)
                {
                    string descr = dataGridView1.Rows[i].Cells[1].Value.ToString();
                    string concentoo = dataGridView1.Rows[i].Cells[2].Value.ToString();
                    // Double.Parse uses the current culture, so cell text must use that culture's
                    // decimal separator.
                    double concen = Double.Parse(concentoo);
                    string precoo = dataGridView1.Rows[i].Cells[3].Value.ToString();
                    double prec = Double.Parse(precoo);
                    string feeees = dataGridView1.Rows[i].Cells[4].Value.ToString();
                    string koo = dataGridView1.Rows[i].Cells[5].Value.ToString();
                    double cinqqakettas = Double.Parse(koo);
                    string ba = dataGridView1.Rows[i].Cells[6].Value.ToString();
                    double listas = Double.Parse(ba);
                    string coddr = dataGridView1.Rows[i].Cells[8].Value.ToString();
                    string razaoisen = dataGridView1.Rows[i].Cells[9].Value.ToString();
                    // Lines whose value in cell 6 parses to exactly 0 are omitted from the printed
                    // table.
                    if (listas == 0)
                    {
                    }
                    else
                    {
                        sum1 = Math.Round(sum1 + (prec - cinqqakettas) * concen);
                        // Code comes from cell 8 even though it is the first printed column.
                        PdfPCell lol100 = new PdfPCell(new Phrase(coddr, aa));
                        lol100.VerticalAlignment = Element.ALIGN_MIDDLE;
                        lol100.HorizontalAlignment = Element.ALIGN_LEFT;
                        table2.AddCell(lol100);
                        PdfPCell dynamicTableTable = new PdfPCell(new Phrase(descr, aa));
                        dynamicTableTable.VerticalAlignment = Element.ALIGN_MIDDLE;
                        dynamicTableTable.HorizontalAlignment = Element.ALIGN_LEFT;
                        table2.AddCell(dynamicTableTable);
                        // Quantity is printed as the raw cell text, not reformatted.
                        PdfPCell ljgh = new PdfPCell(new Phrase(concentoo, aa));
                        ljgh.VerticalAlignment = Element.ALIGN_MIDDLE;
                        ljgh.HorizontalAlignment = Element.ALIGN_RIGHT;
                        table2.AddCell(ljgh);
                        // Formatted with pt-BR "n": a price of 1234.5 prints as "1.234,50", with a
                        // dot for thousands, a comma for decimals and two decimals.
                        PdfPCell yhuo = new PdfPCell(new Phrase(String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:n}", prec), aa));
                        yhuo.VerticalAlignment = Element.ALIGN_MIDDLE;
                        yhuo.HorizontalAlignment = Element.ALIGN_RIGHT;
                        table2.AddCell(yhuo);
                        // Discount is printed as the raw cell text without parsing.
                        PdfPCell juwrte = new PdfPCell(new Phrase(feeees, aa));
                        juwrte.VerticalAlignment = Element.ALIGN_MIDDLE;
                        juwrte.HorizontalAlignment = Element.ALIGN_RIGHT;
                        table2.AddCell(juwrte);
                        // The line value uses the same pt-BR two-decimal format as the price.
                        PdfPCell yiuou = new PdfPCell(new Phrase(String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:n}", listas), aa));
                        yiuou.VerticalAlignment = Element.ALIGN_MIDDLE;
                        yiuou.HorizontalAlignment = Element.ALIGN_RIGHT;
                        table2.AddCell(yiuou);
                        // Cell 7 is converted to bool; true marks an exempt line, whose tax column
                        // shows "NA " followed by the reason from cell 9.
                        if (Convert.ToBoolean(dataGridView1.Rows[i].Cells[7].Value))
                        {
                            PdfPCell jkii = new PdfPCell(new Phrase("NA " + razaoisen, aa));
                            jkii.VerticalAlignment = Element.ALIGN_MIDDLE;
                            jkii.HorizontalAlignment = Element.ALIGN_RIGHT;
                            table2.AddCell(jkii);
                        }
                        else
                        {
                            // Non-exempt lines show the store-wide rate, e.g. Class2.ivaloja of 15
                            // prints "IVA 15%"; the rate is not taken per line.
                            PdfPCell tghu = new PdfPCell(new Phrase("IVA " + Class2.ivaloja.ToString() + "%", aa));
                            tghu.VerticalAlignment = Element.ALIGN_MIDDLE;
                            tghu.HorizontalAlignment = Element.ALIGN_RIGHT;
                            table2.AddCell(tghu);
                        }
                    }
                }
                document.Add(table2);
            }
            ClassDinhero d = new ClassDinhero();
            // pago.Text goes through int.Parse, so a value such as "1500,50" throws here even
            // though the same text is later parsed as a double for the total; the Zhuanghua result
            // is placed between "São : " and " escudos".
            Paragraph P = new Paragraph("São : " + d.Zhuanghua(int.Parse(pago.Text)) + " escudos", aa);
            P.Alignment = Element.ALIGN_LEFT;
            document.Add(P);
            // Six borderless columns holding thirty cells, which gives five rows: net total, tax
            // total, headings plus grand total, tax breakdown values, and a spacer row. Cell order
            // fixes each label's position.
            PdfPTable table4 = new PdfPTable(6);
            {
                table4.WidthPercentage = 100;
                table4.HorizontalAlignment = Element.ALIGN_LEFT;
                table4.SpacingAfter = 5f;
                float[] width4 = new float[] { 200f, 150f, 150f, 300f, 300f, 300f };
                table4.SetWidths(width4);
                PdfPCell lol20 = new PdfPCell(new Phrase(" ", aa));
                lol20.BorderWidthBottom = 0f;
                lol20.BorderWidthTop = 0f;
                lol20.BorderWidthLeft = 0f;
                lol20.BorderWidthRight = 0f;
                table4.AddCell(lol20);
                PdfPCell dynamicTableTable2 = new PdfPCell(new Phrase(" ", aa));
                dynamicTableTable2.BorderWidthBottom = 0f;
                dynamicTableTable2.BorderWidthTop = 0f;
                dynamicTableTable2.BorderWidthLeft = 0f;
                dynamicTableTable2.BorderWidthRight = 0f;
                table4.AddCell(dynamicTableTable2);
                PdfPCell asjuq = new PdfPCell(new Phrase(" ", aa));
                asjuq.BorderWidthBottom = 0f;
                asjuq.BorderWidthTop = 0f;
                asjuq.BorderWidthLeft = 0f;
                asjuq.BorderWidthRight = 0f;
                table4.AddCell(asjuq);
                PdfPCell wgwr = new PdfPCell(new Phrase(" ", aa));
                wgwr.BorderWidthBottom = 0f;
                wgwr.BorderWidthTop = 0f;
                wgwr.BorderWidthLeft = 0f;
                wgwr.BorderWidthRight = 0f;
                table4.AddCell(wgwr);
                PdfPCell wg2wrc2 = new PdfPCell(new Phrase("Total líquido:", fnttl));
                wg2wrc2.BorderWidthBottom = 0f;
                wg2wrc2.BorderWidthTop = 0f;
                wg2wrc2.BorderWidthLeft = 0f;
                wg2wrc2.BorderWidthRight = 0f;
                table4.AddCell(wg2wrc2);
                // The net figure is totalliquido plus txtIsento, e.g. 1000 and 200 print
                // "1.200,00".
                PdfPCell wgwr6 = new PdfPCell(new Phrase(String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:n}", double.Parse(totalliquido.Text) + double.Parse(txtIsento.Text)), aa));
                wgwr6.BorderWidthBottom = 0f;
                wgwr6.BorderWidthTop = 0f;
                wgwr6.BorderWidthLeft = 0f;
                wgwr6.BorderWidthRight = 0f;
                wgwr6.HorizontalAlignment = Element.ALIGN_RIGHT;
                table4.AddCell(wgwr6);
                PdfPCell wgwr66 = new PdfPCell(new Phrase("", aa));
                wgwr66.BorderWidthBottom = 0f;
                wgwr66.BorderWidthTop = 0f;
                wgwr66.BorderWidthLeft = 0f;
                wgwr66.BorderWidthRight = 0f;
                table4.AddCell(wgwr66);
                PdfPCell wgwr353 = new PdfPCell(new Phrase("", fnttl));
                wgwr353.BorderWidthBottom = 0f;
                wgwr353.BorderWidthTop = 0f;
                wgwr353.BorderWidthLeft = 0f;
                wgwr353.BorderWidthRight = 0f;
                table4.AddCell(wgwr353);
                // Formatting an empty string with "n" just yields an empty string, since the
                // numeric specifier does not apply to strings, so this cell is blank.
                PdfPCell wgwr35 = new PdfPCell(new Phrase(String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:n}", ""), fnttl));
                wgwr35.BorderWidthBottom = 0f;
                wgwr35.BorderWidthTop = 0f;
                wgwr35.BorderWidthLeft = 0f;
                wgwr35.BorderWidthRight = 0f;
                table4.AddCell(wgwr35);
                PdfPCell wgws = new PdfPCell(new Phrase(" ", fnttl));
                wgws.BorderWidthBottom = 0f;
                wgws.BorderWidthTop = 0f;
                wgws.BorderWidthLeft = 0f;
                wgws.BorderWidthRight = 0f;
                table4.AddCell(wgws);
                PdfPCell wgwds = new PdfPCell(new Phrase("Total Impostos :", fnttl));
                wgwds.BorderWidthBottom = 0f;
                wgwds.BorderWidthTop = 0f;
                wgwds.BorderWidthLeft = 0f;
                wgwds.BorderWidthRight = 0f;
                table4.AddCell(wgwds);
                // Total tax is taken from ivatotal as already computed on the form; it is not
                // recomputed from the item rows.
                PdfPCell wgwdr4 = new PdfPCell(new Phrase(String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:n}", double.Parse(ivatotal.Text)), aa));
                wgwdr4.BorderWidthBottom = 0f;
                wgwdr4.BorderWidthTop = 0f;
                wgwdr4.BorderWidthLeft = 0f;
                wgwdr4.BorderWidthRight = 0f;
                wgwdr4.HorizontalAlignment = Element.ALIGN_RIGHT;
                table4.AddCell(wgwdr4);
                PdfPCell wsgwdr = new PdfPCell(new Phrase("Impostos/taxas", fnttl));
                wsgwdr.BorderWidthBottom = 0f;
                wsgwdr.BorderWidthTop = 0f;
                wsgwdr.BorderWidthLeft = 0f;
                wsgwdr.BorderWidthRight = 0f;
                table4.AddCell(wsgwdr);
                PdfPCell wgshdsr = new PdfPCell(new Phrase("Incidência", fnttl));
                wgshdsr.BorderWidthBottom = 0f;
                wgshdsr.BorderWidthTop = 0f;
                wgshdsr.BorderWidthLeft = 0f;
                wgshdsr.BorderWidthRight = 0f;
                table4.AddCell(wgshdsr);
                PdfPCell wgsdsdr = new PdfPCell(new Phrase("Valor", fnttl));
                wgsdsdr.BorderWidthBottom = 0f;
                wgsdsdr.BorderWidthTop = 0f;
                wgsdsdr.BorderWidthLeft = 0f;
                wgsdsdr.BorderWidthRight = 0f;
                table4.AddCell(wgsdsdr);
                PdfPCell wdgwdgs = new PdfPCell(new Phrase(" ", fnttl));
                wdgwdgs.BorderWidthBottom = 0f;
                wdgwdgs.BorderWidthTop = 0f;
                wdgwdgs.BorderWidthLeft = 0f;
                wdgwdgs.BorderWidthRight = 0f;
                table4.AddCell(wdgwdgs);
                // Grand-total label and value both use bold f0 to stand out from the 9- and
                // 11-point cells.
                PdfPCell wdgdsgds = new PdfPCell(new Phrase("Total(cve):", f0));
                wdgdsgds.BorderWidthBottom = 0f;
                wdgdsgds.BorderWidthTop = 0f;
                wdgdsgds.BorderWidthLeft = 0f;
                wdgdsgds.BorderWidthRight = 0f;
                table4.AddCell(wdgdsgds);
                // The grand total is the paid amount in pago, shown with two decimals.
                PdfPCell wfef = new PdfPCell(new Phrase(String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:n}", double.Parse(pago.Text)), f0));
                wfef.BorderWidthBottom = 0f;
                wfef.BorderWidthTop = 0f;
                wfef.BorderWidthLeft = 0f;
                wfef.BorderWidthRight = 0f;
                wfef.HorizontalAlignment = Element.ALIGN_RIGHT;
                table4.AddCell(wfef);
                // The fourth-row cells keep their top border, so a line appears under the
                // "Impostos/taxas", "Incidência" and "Valor" headings; the values come from
                // ivaBili, incidencia and valorIVA.
                PdfPCell cel11 = new PdfPCell(new Phrase(ivaBili.Text, fnttl));
                cel11.BorderWidthBottom = 0f;
                cel11.BorderWidthLeft = 0f;
                cel11.BorderWidthRight = 0f;
                table4.AddCell(cel11);
                PdfPCell cep44 = new PdfPCell(new Phrase(String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:n}", double.Parse(incidencia.Text)), fnttl));
                cep44.BorderWidthBottom = 0f;
                cep44.BorderWidthLeft = 0f;
                cep44.BorderWidthRight = 0f;
                table4.AddCell(cep44);
                PdfPCell ces50 = new PdfPCell(new Phrase(String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:n}", double.Parse(valorIVA.Text)), fnttl));
                ces50.BorderWidthBottom = 0f;
                ces50.BorderWidthLeft = 0f;
                ces50.BorderWidthRight = 0f;
                table4.AddCell(ces50);
                PdfPCell cfa06 = new PdfPCell(new Phrase(" ", fnttl));
                cfa06.BorderWidthBottom = 0f;
                cfa06.BorderWidthLeft = 0f;
                cfa06.BorderWidthRight = 0f;
                table4.AddCell(cfa06);
                PdfPCell chr07 = new PdfPCell(new Phrase("", fnttl));
                chr07.BorderWidthBottom = 0f;
                chr07.BorderWidthLeft = 0f;
                chr07.BorderWidthRight = 0f;
                table4.AddCell(chr07);
                PdfPCell chs08 = new PdfPCell(new Phrase(String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:n}", ""), aa));
                chs08.BorderWidthBottom = 0f;
                chs08.BorderWidthLeft = 0f;
                chs08.BorderWidthRight = 0f;
                chs08.HorizontalAlignment = Element.ALIGN_RIGHT;
                table4.AddCell(chs08);
                // The fifth row holds only empty or blank cells and adds spacing below the
                // breakdown.
                PdfPCell guy = new PdfPCell(new Phrase("", aa));
                guy.BorderWidthBottom = 0f;
                guy.BorderWidthTop = 0f;
                guy.BorderWidthLeft = 0f;
                guy.BorderWidthRight = 0f;
                table4.AddCell(guy);
                PdfPCell hua = new PdfPCell(new Phrase("", fnttl));
                hua.BorderWidthBottom = 0f;
                hua.BorderWidthTop = 0f;
                hua.BorderWidthLeft = 0f;
                hua.BorderWidthRight = 0f;
                table4.AddCell(hua);
                PdfPCell htua = new PdfPCell(new Phrase("", fnttl));
                htua.BorderWidthBottom = 0f;
                htua.BorderWidthTop = 0f;
                htua.BorderWidthLeft = 0f;
                htua.BorderWidthRight = 0f;
                table4.AddCell(htua);
                PdfPCell hwtau = new PdfPCell(new Phrase(" ", fnttl));
                hwtau.BorderWidthBottom = 0f;
                hwtau.BorderWidthTop = 0f;
                hwtau.BorderWidthLeft = 0f;
                hwtau.BorderWidthRight = 0f;
                table4.AddCell(hwtau);
                PdfPCell hatu = new PdfPCell(new Phrase("", fnttl));
                hatu.BorderWidthBottom = 0f;
                hatu.BorderWidthTop = 0f;
                hatu.BorderWidthLeft = 0f;
                hatu.BorderWidthRight = 0f;
                table4.AddCell(hatu);
                PdfPCell htyu = new PdfPCell(new Phrase(String.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:n}", ""), aa));
                htyu.HorizontalAlignment = Element.ALIGN_RIGHT;
                htyu.BorderWidthBottom = 0f;
                htyu.BorderWidthTop = 0f;
                htyu.BorderWidthLeft = 0f;
                htyu.BorderWidthRight = 0f;
                table4.AddCell(htyu);
                document.Add(table4);
            }
            // Single-column table centring the xml\IUD.png image above its caption.
            PdfPTable table10 = new PdfPTable(1);
            {
                try
                {
                    // If this file is missing or unreadable, the whole block, caption included, is
                    // skipped silently and the PDF is produced without it.
                    string filename2 = Path.GetFullPath(Directory.GetCurrentDirectory() + "\\xml\\" + IUD + ".png");
                    FileStream fsedt2 = new FileStream(filename2, FileMode.Open, FileAccess.Read);
                    System.Drawing.Image img2 = System.Drawing.Image.FromStream(fsedt2);
                    Image rea2 = Image.GetInstance(img2, System.Drawing.Imaging.ImageFormat.Png);
                    rea2.Alignment = Element.ALIGN_CENTER;
                    // Scaled to 75 by 75 points to match the logo size.
                    rea2.ScaleAbsolute(75f, 75f);
                    PdfPCell chegadacell = new PdfPCell(rea2);
                    chegadacell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                    chegadacell.BorderWidthBottom = 0f;
                    chegadacell.BorderWidthTop = 0f;
                    chegadacell.BorderWidthLeft = 0f;
                    chegadacell.BorderWidthRight = 0f;
                    table10.AddCell(chegadacell);
                    Paragraph tit;
                    // When Class2.isrempe is set, a fixed legal notice line precedes the IUD on
                    // its own line; otherwise the caption is the IUD alone.
                    if (Class2.isrempe)
                    {
                        tit = new Paragraph("TEU - Não confere o direito de dedução(LEI,N.°70/VIII/14,Art.28°,N.°3)\n" + IUD, fnttl);
                    }
                    else
                    {
                        tit = new Paragraph(IUD, fnttl);
                    }
                    tit.Alignment = Element.ALIGN_CENTER;
                    table10.AddCell(tit);
                    // Added inside the try, so a partial table is never added when loading the
                    // image fails.
                    document.Add(table10);
                }
                catch
                {
                }
            }
            // The footer names the store from Class2.nameloja after a fixed licensing sentence.
            Paragraph p3 = new Paragraph("Processado pelo programa PFSC licenciado exclusivamente pelo contribuinte : " + Class2.nameloja, fnttl);
            p3.Alignment = Element.ALIGN_CENTER;
            // Drawn on the direct content layer rather than added to the flow, so it lands at the
            // bottom of the current page regardless of how much content precedes it.
            PdfContentByte cb = writer.DirectContent;
            ColumnText ct1 = new ColumnText(cb);
            // Box from (10,10) to (600,50) in points from the page's lower-left corner, inside the
            // bottom margin band.
            ct1.SetSimpleColumn(10, 10, 600, 50);
            ct1.AddText(p3);
            // Go must run before the document closes, or the footer text is never laid out.
            ct1.Go();
            // Closing the document flushes the PDF; fs is closed afterwards so the file is
            // complete and unlocked before printing.
            document.Close();
            fs.Close();
            // When checkTALAO is checked, the path returned by c4.getPrinterPosPath() is passed to
            // PrintwithPosPath1; otherwise the saved PDF's path goes to c4.pdfprint.
            if (checkTALAO.Checked)
            {
                PrintwithPosPath1(c4.getPrinterPosPath());
            }
            else
            {
                // Forward slashes here and backslashes at creation both resolve to the same file
                // on Windows.
                c4.pdfprint(Directory.GetCurrentDirectory() + "/FACTURA/" + pdfname);
            }
        }
    }
}
