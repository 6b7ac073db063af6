/*
 * Builds an A4 invoice/receipt PDF for a store sale with an original page and a copy page, saves
 * it under a FACTURAloja folder in the current working directory, then hands it off for printing.
 * The invoice number is computed once, and the sale is recorded through insertfacturaLoja before
 * any PDF work starts. Layout goes header tables, a blue rule, customer name and NIF, an item
 * table built from dataGridView1 rows, a totals table, and a footer pinned near the page bottom.
 * The copy page re-adds the same table and paragraph objects, so both pages show identical lines.
 * Content is read from form controls and static values on Class2.
 */
namespace IxneMex
{
    using System;

    public partial class Form17 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Steps must run in this order: number and file name first, then the database insert, then
        /// the file is created, the writer is bound and the document opened, pages are filled, and
        /// the document is closed before printing so the printer gets a complete file. Any
        /// exception after the FileStream is opened ends the method early, leaving a partial file
        /// on disk with the sale already recorded.
        /// </summary>
        private void savepdfTeuDiferenteNif()
        {
            // The operator text is read once and reused in the operator cell on both pages and in
            // the insert call, so all three always agree.
            string text = f1.operador.Text;
            // The number comes from the current four-digit year and f1.fendianid.Text. The same
            // string is used in the file name, the "Original" and "Copia" headings, and the insert
            // call, so computing it once keeps all four consistent.
            string numFacturaComAnoLoja =
              getnumFacturaComAnoLoja(System.DateTime
              .Now.ToString("yyyy"), f1.fendianid.Text);
            // The timestamp uses a 24-hour, culture-independent pattern and is taken once. Both
            // the original and the copy therefore print exactly the same "Data:" value even if
            // building the PDF crosses a second boundary.
            string text2 = System.DateTime
                          .Now.ToString("yyyy-MM-dd HH:mm:ss");
            // Trim runs after the dots become spaces, so leading or trailing dots vanish from the
            // name. For example, a customer ".Loja Central." becomes " Loja Central " and then
            // "Loja Central", giving a file name ending in "(Loja Central).pdf".
            string text3 = numFacturaComAnoLoja + "(" +
              cliente.Text.Replace(".", " ")
              .Trim() + ").pdf";
            // Backslash, slash, pipe, single quote, colon, question mark, asterisk and double quote
            // are stripped from the file name, after dots in the customer name were turned into
            // spaces. For example, invoice 12/2024 for customer "A.B Lda" gives "122024(A B Lda).pdf".
            text3 = text3.Replace("\\", "");
            text3 = text3.Replace("/", "");
            text3 = text3.Replace("|", "");
            text3 = text3.Replace("'", "");
            text3 = text3.Replace(":", "");
            text3 = text3.Replace("?", "");
            text3 = text3.Replace("*", "");
            text3 = text3.Replace("\"", "");
            // The record is stored before the folder or file is touched, so it is written even if
            // a later step throws. The cleaned file name text3 is what gets stored, and it matches
            // the name used on disk below.
            insertfacturaLoja(nrecibo
                                .Text, numFacturaComAnoLoja,
                                fendianid.ToString(), pago.Text,
                                text3, text, txtIsento.Text);
            // The folder is relative to the process's current working directory, not the
            // executable's location. A change of working directory changes where invoices land,
            // and the print path below is built the same way.
            System.IO.DirectoryInfo directoryInfo = new System
                    .IO.DirectoryInfo(System.IO.Directory
                    .GetCurrentDirectory() + "\\FACTURAloja");
            // DirectoryInfo.Create is only called when the folder is missing, so the first invoice
            // on a new machine creates FACTURAloja and later ones reuse it.
            if (directoryInfo.Exists)
            {
            }
            else
            {
                directoryInfo.Create();
            }
            // A4 with 20-point margins on every side. The footer placed later with ColumnText uses
            // absolute coordinates, so it ignores these margins.
            iTextSharp.text.Document document =
              new iTextSharp.text.Document
                    (iTextSharp.text.PageSize.A4, 20f, 20f,
                     20f, 20f);
            // FileMode.Create truncates an existing file of the same name. A second invoice with
            // the same number and customer text overwrites the earlier PDF instead of failing.
            System.IO.FileStream stream = new System.IO
                .FileStream(
                    System.IO.Directory.GetCurrentDirectory()
                        + "\\FACTURAloja\\" + text3,
                    System.IO.FileMode.Create);
            // GetInstance must bind the document to the stream before document.Open; otherwise the
            // content added later would have no writer. The writer is also kept for its
            // DirectContent, used for the footer.
            iTextSharp.text.pdf.PdfWriter writer =
              iTextSharp.text.pdf.PdfWriter.GetInstance
                    (document, stream);
            document.Open();
            // Only the author metadata carries a value, taken from empresaid; creator, keywords,
            // subject and title are set to empty strings.
            document.AddAuthor(empresaid.ToString() ?? "");
            document.AddCreator("");
            document.AddKeywords("");
            document.AddSubject("");
            document.AddTitle("");
            // The style argument 0 means normal and 1 means bold. The 11-point font carries most
            // text, the 15-point font the store name, the 9-point font the totals labels and
            // footer, and the bold 13-point font the grand total.
            iTextSharp.text.Font font =
              iTextSharp.text.FontFactory.GetFont("arial", 11f,
                 0, iTextSharp.text.BaseColor.BLACK);
            iTextSharp.text.Font font2 =
              iTextSharp.text.FontFactory.GetFont("arial", 15f,
                 0, iTextSharp.text.BaseColor.BLACK);
            iTextSharp.text.Font font3 =
              iTextSharp.text.FontFactory.GetFont("arial", 9f,
                 0, iTextSharp.text.BaseColor.BLACK);
            iTextSharp.text.Font font4 =
              iTextSharp.text.FontFactory.GetFont("arial", 13f, 1,
                 iTextSharp.text.BaseColor.BLACK);
            // Header table of two columns with relative widths 200:800, i.e. 20% for the logo and
            // 80% for the description. The same object is added again on the copy page.
            iTextSharp.text.pdf.PdfPTable pdfPTable =
              new iTextSharp.text.pdf.PdfPTable(2);
            pdfPTable.WidthPercentage = 100f;
            // Right alignment (2) has no visible effect here because the table spans 100% of the
            // page width; the same holds for the other full-width tables.
            pdfPTable.HorizontalAlignment = 2;
            pdfPTable.SpacingAfter = 5f;
            float[] widths = new float[] {
                200f, 800f
            };
            pdfPTable.SetWidths(widths);
            // Everything that depends on the logo sits in this try. If the file is missing or
            // unreadable, the catch swallows the error before the logo cell or the Class2.descripx
            // cell is added, so the header table stays empty on both pages.
            try
            {
                // The logo file name comes from the same f1.fendianid.Text used for the invoice
                // number; for example, a value of "3" reads "logo3.jpg" from the working
                // directory.
                string fullPath = System.IO.Path
                        .GetFullPath(System.IO.Directory
                        .GetCurrentDirectory() + "\\logo"
                        + f1.fendianid.Text + ".jpg");
                System.IO.FileStream st = new System.IO.FileStream
                        (fullPath, System.IO.FileMode
                        .Open, System.IO.FileAccess
                        .Read);
                // The image is first loaded through System.Drawing and then handed to iTextSharp
                // as JPEG, so any format System.Drawing can read works as long as the file is
                // named .jpg.
                System.Drawing.Image image =
                  System.Drawing.Image.FromStream(st);
                iTextSharp.text.Image image2 =
                  iTextSharp.text.Image.GetInstance(image,
                        System.Drawing.Imaging.ImageFormat.Jpeg);
                image2.Alignment = 0;
                // ScaleAbsolute forces 75×75 points whatever the source proportions, so a
                // non-square logo is stretched or squeezed.
                image2.ScaleAbsolute(75f, 75f);
                iTextSharp.text.pdf.PdfPCell logoCell =
                  new iTextSharp.text.pdf.PdfPCell(image2);
                logoCell.HorizontalAlignment = 0;
                logoCell.BorderWidthBottom = 0f;
                logoCell.BorderWidthTop = 0f;
                logoCell.BorderWidthLeft = 0f;
                logoCell.BorderWidthRight = 0f;
                pdfPTable.AddCell(logoCell);
                iTextSharp.text.pdf.PdfPCell celempresacab1 =
                  new iTextSharp.text.pdf.PdfPCell(
                    new iTextSharp.text.Phrase(
                    Class2.descripx, font4));
                celempresacab1.HorizontalAlignment = 0;
                celempresacab1.BorderWidthBottom = 0f;
                celempresacab1.BorderWidthTop = 0f;
                celempresacab1.BorderWidthLeft = 0f;
                celempresacab1.BorderWidthRight = 0f;
                pdfPTable.AddCell(celempresacab1);
            }
            catch
            {
            }
            // The header table is added whether or not the try succeeded.
            document.Add(pdfPTable);
            // Second header table with two equal columns. Cells fill left to right, so each pair
            // makes one row: store information on the left and document information on the right.
            iTextSharp.text.pdf.PdfPTable pdfPTable2 =
              new iTextSharp.text.pdf.PdfPTable(2);
            pdfPTable2.WidthPercentage = 100f;
            pdfPTable2.HorizontalAlignment = 2;
            pdfPTable2.SpacingAfter = 5f;
            float[] widths2 = new float[] {
                500f, 500f
            };
            pdfPTable2.SetWidths(widths2);
            iTextSharp.text.pdf.PdfPCell pdfPCell
             = new iTextSharp.text.pdf.PdfPCell(
             new iTextSharp.text.Phrase(Class2.namelojax, font2));
            pdfPCell.HorizontalAlignment = 0;
            pdfPCell.BorderWidthBottom = 0f;
            pdfPCell.BorderWidthTop = 0f;
            pdfPCell.BorderWidthLeft = 0f;
            pdfPCell.BorderWidthRight = 0f;
            pdfPTable2.AddCell(pdfPCell);
            // The right-hand heading marks this first page as the original; the copy page builds
            // an equivalent cell with "Copia" and the same number.
            iTextSharp.text.pdf.PdfPCell cellCAB1
              = new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase(" Fatura/Recibo(Original)"
              + " N°" + numFacturaComAnoLoja, font));
            cellCAB1.HorizontalAlignment = 2;
            cellCAB1.BorderWidthBottom = 0f;
            cellCAB1.BorderWidthTop = 0f;
            cellCAB1.BorderWidthLeft = 0f;
            cellCAB1.BorderWidthRight = 0f;
            pdfPTable2.AddCell(cellCAB1);
            // No HorizontalAlignment is set on this cell, so it takes the PdfPCell default, left,
            // like its other left-column neighbours.
            iTextSharp.text.pdf.PdfPCell pdfPCell2
              = new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase("NIF: " +
              Class2.niflojax, font));
            pdfPCell2.BorderWidthBottom = 0f;
            pdfPCell2.BorderWidthTop = 0f;
            pdfPCell2.BorderWidthLeft = 0f;
            pdfPCell2.BorderWidthRight = 0f;
            pdfPTable2.AddCell(pdfPCell2);
            iTextSharp.text.pdf.PdfPCell cellCAB2 =
              new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase("Operador:" + text, font));
            cellCAB2.HorizontalAlignment = 2;
            cellCAB2.BorderWidthBottom = 0f;
            cellCAB2.BorderWidthTop = 0f;
            cellCAB2.BorderWidthLeft = 0f;
            cellCAB2.BorderWidthRight = 0f;
            pdfPTable2.AddCell(cellCAB2);
            iTextSharp.text.pdf.PdfPCell pdfPCell3 =
              new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase("Contacto:" +
              Class2.movellojax, font));
            pdfPCell3.HorizontalAlignment = 0;
            pdfPCell3.BorderWidthBottom = 0f;
            pdfPCell3.BorderWidthTop = 0f;
            pdfPCell3.BorderWidthLeft = 0f;
            pdfPCell3.BorderWidthRight = 0f;
            pdfPTable2.AddCell(pdfPCell3);
            iTextSharp.text.pdf.PdfPCell cellCAB3 =
              new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase("Data:" + text2, font));
            cellCAB3.HorizontalAlignment = 2;
            cellCAB3.BorderWidthBottom = 0f;
            cellCAB3.BorderWidthTop = 0f;
            cellCAB3.BorderWidthLeft = 0f;
            cellCAB3.BorderWidthRight = 0f;
            pdfPTable2.AddCell(cellCAB3);
            iTextSharp.text.pdf.PdfPCell pdfPCell4 =
              new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase("Local: " +
              Class2.locallojax, font));
            pdfPCell4.HorizontalAlignment = 0;
            pdfPCell4.BorderWidthBottom = 0f;
            pdfPCell4.BorderWidthTop = 0f;
            pdfPCell4.BorderWidthLeft = 0f;
            pdfPCell4.BorderWidthRight = 0f;
            pdfPTable2.AddCell(pdfPCell4);
            // The fourth row pairs the store location with the nrecibo text, which is also the
            // first argument of the insert call.
            iTextSharp.text.pdf.PdfPCell pdfPCell5 =
              new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase("from:" +
              nrecibo.Text, font));
            pdfPCell5.HorizontalAlignment = 2;
            pdfPCell5.BorderWidthBottom = 0f;
            pdfPCell5.BorderWidthTop = 0f;
            pdfPCell5.BorderWidthLeft = 0f;
            pdfPCell5.BorderWidthRight = 0f;
            pdfPTable2.AddCell(pdfPCell5);
            document.Add(pdfPTable2);
            // The arguments are a 1-point line, 100% of the width, blue, centred (1) and no
            // vertical offset. The same element is added again on the copy page.
            iTextSharp.text.pdf.draw.LineSeparator element =
              new iTextSharp.text.pdf.draw.LineSeparator(1f, 100f,
                 iTextSharp.text.BaseColor.BLUE, 1, 0f);
            document.Add(element);
            // paragraph and paragraph2 are kept in variables because they are added again on the
            // copy page, whereas the blank spacer below is created fresh each time.
            iTextSharp.text.Paragraph paragraph =
              new iTextSharp.text.Paragraph("Nome: " +
              cliente.Text, font);
            paragraph.Alignment = 0;
            document.Add(paragraph);
            iTextSharp.text.Paragraph paragraph2 =
              new iTextSharp.text.Paragraph("Nif: " +
              nif.Text, font);
            paragraph2.Alignment = 0;
            document.Add(paragraph2);
            document.Add(new iTextSharp.text.Paragraph("  ", font));
            // Item table with six columns in relative widths 350:100:100:120:200:100, so the
            // description takes about 36% of the width. The header row below fills exactly the six
            // cells of the first row.
            iTextSharp.text.pdf.PdfPTable pdfPTable3 =
              new iTextSharp.text.pdf.PdfPTable(6);
            pdfPTable3.WidthPercentage = 100f;
            pdfPTable3.HorizontalAlignment = 2;
            pdfPTable3.SpacingAfter = 5f;
            float[] widths3 = new float[] {
                350f, 100f, 100f, 120f, 200f, 100f
            };
            pdfPTable3.SetWidths(widths3);
            iTextSharp.text.pdf.PdfPCell cell
              = new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase("Designação",
              font));
            pdfPTable3.AddCell(cell);
            iTextSharp.text.pdf.PdfPCell cell2
              = new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase("quanti", font));
            pdfPTable3.AddCell(cell2);
            iTextSharp.text.pdf.PdfPCell cell3
              = new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase("Preço", font));
            pdfPTable3.AddCell(cell3);
            iTextSharp.text.pdf.PdfPCell cell4
              = new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase("desconto %", font));
            pdfPTable3.AddCell(cell4);
            iTextSharp.text.pdf.PdfPCell cell5
              = new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase("Preço com desconto", font));
            pdfPTable3.AddCell(cell5);
            iTextSharp.text.pdf.PdfPCell cell6
              = new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase("valor", font));
            pdfPTable3.AddCell(cell6);
            double num = 0.0;
            // Count is taken once before the loop. Every row up to that count is read, including
            // an empty new-entry row if the grid shows one.
            int count =
                dataGridView1.Rows.Count;
            for (int i = 0; i < count; i++)
            {
                // Grid columns 1 to 6 map in order to description, quantity, price, discount %,
                // discounted price and value; column 0 is not read. Each cell is turned into text
                // first, and the numeric ones are parsed only where needed.
                string value = dataGridView1.Rows[i]
                    .Cells[1].Value.ToString();
                string value2 = dataGridView1.Rows[i]
                    .Cells[2].Value.ToString();
                string value3 = dataGridView1.Rows[i]
                    .Cells[3].Value.ToString();
                string value4 = dataGridView1.Rows[i]
                    .Cells[4].Value.ToString();
                string value5 = dataGridView1.Rows[i]
                    .Cells[5].Value.ToString();
                string value6 = dataGridView1.Rows[i]
                    .Cells[6].Value.ToString();
                // Only rows whose value column text is exactly "0" are left out; "0,00" or "0.00"
                // still print. A skipped row adds no cells, so the table stays aligned in complete
                // rows of six.
                if (value6 != "0")
                {
                    double num2 = double.Parse(value2);
                    double num3 = double.Parse(value3);
                    double num4 = double.Parse(value5);
                    num = System.Math.Round(
                        num + (num3 - num4) * num2);
                    try
                    {
                        // The description cell first tries a font built from a fixed Windows font
                        // file path with Identity-H encoding. If that fails, the catch adds the
                        // same text in the 11-point Arial font, so a missing font file never drops
                        // the row.
                        iTextSharp.text.pdf.BaseFont baseFont =
                          iTextSharp.text.pdf.BaseFont
                          .CreateFont(
                            "C:/Windows/Fonts/simfang.ttf",
                            "Identity-H", embedded: false);
                        iTextSharp.text.Font font6 =
                          new iTextSharp.text.Font(baseFont);
                        iTextSharp.text.pdf.PdfPCell cell7
                          = new iTextSharp.text.pdf.PdfPCell(
                            new iTextSharp.text.Phrase(
                          value, font6));
                        // 5 is vertical middle and 0 is horizontal left; every data cell in the
                        // row uses the same pair, so the row's text lines up.
                        cell7.VerticalAlignment = 5;
                        cell7.HorizontalAlignment = 0;
                        pdfPTable3.AddCell(cell7);
                    }
                    catch
                    {
                        iTextSharp.text.pdf.PdfPCell cell8 =
                          new iTextSharp.text.pdf.PdfPCell(
                          new iTextSharp.text.Phrase(
                          value, font));
                        cell8.VerticalAlignment = 5;
                        cell8.HorizontalAlignment = 0;
                        pdfPTable3.AddCell(cell8);
                    }
                    iTextSharp.text.pdf.PdfPCell cell9 =
                      new iTextSharp.text.pdf.PdfPCell(
                      new iTextSharp.text.Phrase(
                      value2, font));
                    cell9.VerticalAlignment = 5;
                    cell9.HorizontalAlignment = 0;
                    pdfPTable3.AddCell(cell9);
                    // The price is parsed with the machine's current culture but printed with
                    // pt-BR grouping. For example, a parsed 1234.5 prints as "1.234,50": the n
                    // format gives two decimals, a dot for thousands and a comma for decimals.
                    iTextSharp.text.pdf.PdfPCell cell10 =
                      new iTextSharp.text.pdf.PdfPCell(
                      new iTextSharp.text.Phrase(
                      string.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:n}", double.Parse(value3)),
                        font));
                    cell10.VerticalAlignment = 5;
                    cell10.HorizontalAlignment = 0;
                    pdfPTable3.AddCell(cell10);
                    // Quantity and discount % are printed exactly as typed in the grid, without
                    // parsing or reformatting.
                    iTextSharp.text.pdf.PdfPCell cell11 =
                      new iTextSharp.text.pdf.PdfPCell(
                      new iTextSharp.text.Phrase(
                      value4, font));
                    cell11.VerticalAlignment = 5;
                    cell11.HorizontalAlignment = 0;
                    pdfPTable3.AddCell(cell11);
                    iTextSharp.text.pdf.PdfPCell cell12 =
                      new iTextSharp.text.pdf.PdfPCell(
                      new iTextSharp.text.Phrase(
                      string.Format(
                      new System.Globalization.CultureInfo
                      ("pt-BR"), "{0:n}", double.Parse(
                      value5)), font));
                    cell12.VerticalAlignment = 5;
                    cell12.HorizontalAlignment = 0;
                    pdfPTable3.AddCell(cell12);
                    iTextSharp.text.pdf.PdfPCell cell13 =
                      new iTextSharp.text.pdf.PdfPCell(
                      new iTextSharp.text.Phrase(
                      string.Format(
                      new System.Globalization.CultureInfo
                      ("pt-BR"), "{0:n}", double.Parse(
                          value6)), font));
                    cell13.VerticalAlignment = 5;
                    cell13.HorizontalAlignment = 0;
                    pdfPTable3.AddCell(cell13);
                }
            }
            // The item table is added once here and again, as the same object, on the copy page,
            // so both pages list identical rows.
            document.Add(pdfPTable3);
            // Totals table of six columns. The 30 cells added below fill five rows, with labels in
            // column five and amounts in column six. Rows one to three hold Subtotal, Desconto and
            // Total, and rows four and five are blank spacing.
            iTextSharp.text.pdf.PdfPTable pdfPTable4
              = new iTextSharp.text.pdf.PdfPTable(6);
            pdfPTable4.WidthPercentage = 100f;
            pdfPTable4.HorizontalAlignment = 0;
            pdfPTable4.SpacingAfter = 5f;
            float[] widths4 = new float[] {
                200f, 150f, 150f, 300f,
                300f, 300f
            };
            pdfPTable4.SetWidths(widths4);
            // The first four cells of each totals row are blank, borderless fillers that push the
            // label and amount to the right-hand columns.
            iTextSharp.text.pdf.PdfPCell cell14
              = new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase(" ", font));
            cell14.BorderWidthBottom = 0f;
            cell14.BorderWidthTop = 0f;
            cell14.BorderWidthLeft = 0f;
            cell14.BorderWidthRight = 0f;
            pdfPTable4.AddCell(cell14);
            iTextSharp.text.pdf.PdfPCell cell15
              = new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase(" ", font));
            cell15.BorderWidthBottom = 0f;
            cell15.BorderWidthTop = 0f;
            cell15.BorderWidthLeft = 0f;
            cell15.BorderWidthRight = 0f;
            pdfPTable4.AddCell(cell15);
            iTextSharp.text.pdf.PdfPCell cell16
              = new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase(" ", font));
            cell16.BorderWidthBottom = 0f;
            cell16.BorderWidthTop = 0f;
            cell16.BorderWidthLeft = 0f;
            cell16.BorderWidthRight = 0f;
            pdfPTable4.AddCell(cell16);
            iTextSharp.text.pdf.PdfPCell cell17 =
              new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase(" ", font));
            cell17.BorderWidthBottom = 0f;
            cell17.BorderWidthTop = 0f;
            cell17.BorderWidthLeft = 0f;
            cell17.BorderWidthRight = 0f;
            pdfPTable4.AddCell(cell17);
            iTextSharp.text.pdf.PdfPCell cell18 =
              new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase("Subtotal:", font3));
            cell18.BorderWidthBottom = 0f;
            cell18.BorderWidthTop = 0f;
            cell18.BorderWidthLeft = 0f;
            cell18.BorderWidthRight = 0f;
            pdfPTable4.AddCell(cell18);
            // subtotal.Text must parse as a number in the current culture or double.Parse throws
            // and the method stops with the PDF unfinished. The trailing font argument has no
            // placeholder, so it never appears in the text.
            iTextSharp.text.pdf.PdfPCell cell19 =
              new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase(
              string.Format(new System.Globalization.CultureInfo("pt-BR"), "{0:n}",
                  double.Parse(
              subtotal.Text), font), font));
            cell19.BorderWidthBottom = 0f;
            cell19.BorderWidthTop = 0f;
            cell19.BorderWidthLeft = 0f;
            cell19.BorderWidthRight = 0f;
            cell19.HorizontalAlignment = 2;
            pdfPTable4.AddCell(cell19);
            iTextSharp.text.pdf.PdfPCell cell20
              = new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase("", font));
            cell20.BorderWidthBottom = 0f;
            cell20.BorderWidthTop = 0f;
            cell20.BorderWidthLeft = 0f;
            cell20.BorderWidthRight = 0f;
            pdfPTable4.AddCell(cell20);
            iTextSharp.text.pdf.PdfPCell cell21 =
              new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase(" ", font3));
            cell21.BorderWidthBottom = 0f;
            cell21.BorderWidthTop = 0f;
            cell21.BorderWidthLeft = 0f;
            cell21.BorderWidthRight = 0f;
            pdfPTable4.AddCell(cell21);
            // Formatting an empty string with {0:n} yields an empty string, because a string
            // ignores numeric format specifiers; the cell therefore shows nothing.
            iTextSharp.text.pdf.PdfPCell cell22 =
              new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase(
              string.Format(
              new System.Globalization.CultureInfo
              ("pt-BR"), "{0:n}", "", font3), font3));
            cell22.BorderWidthBottom = 0f;
            cell22.BorderWidthTop = 0f;
            cell22.BorderWidthLeft = 0f;
            cell22.BorderWidthRight = 0f;
            pdfPTable4.AddCell(cell22);
            iTextSharp.text.pdf.PdfPCell cell23 =
              new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase(" ", font3));
            cell23.BorderWidthBottom = 0f;
            cell23.BorderWidthTop = 0f;
            cell23.BorderWidthLeft = 0f;
            cell23.BorderWidthRight = 0f;
            pdfPTable4.AddCell(cell23);
            iTextSharp.text.pdf.PdfPCell cell24 =
              new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase("Desconto:", font3));
            cell24.BorderWidthBottom = 0f;
            cell24.BorderWidthTop = 0f;
            cell24.BorderWidthLeft = 0f;
            cell24.BorderWidthRight = 0f;
            pdfPTable4.AddCell(cell24);
            // desconto.Text is parsed and printed right-aligned with the same pt-BR formatting and
            // the same parse rules as the subtotal.
            iTextSharp.text.pdf.PdfPCell cell25 =
              new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase(
              string.Format(
              new System.Globalization.CultureInfo
              ("pt-BR"), "{0:n}", double.Parse(
              desconto.Text), font), font));
            cell25.BorderWidthBottom = 0f;
            cell25.BorderWidthTop = 0f;
            cell25.BorderWidthLeft = 0f;
            cell25.BorderWidthRight = 0f;
            cell25.HorizontalAlignment = 2;
            pdfPTable4.AddCell(cell25);
            iTextSharp.text.pdf.PdfPCell cell26
              = new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase("", font3));
            cell26.BorderWidthBottom = 0f;
            cell26.BorderWidthTop = 0f;
            cell26.BorderWidthLeft = 0f;
            cell26.BorderWidthRight = 0f;
            pdfPTable4.AddCell(cell26);
            iTextSharp.text.pdf.PdfPCell cell27 =
              new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase("", font3));
            cell27.BorderWidthBottom = 0f;
            cell27.BorderWidthTop = 0f;
            cell27.BorderWidthLeft = 0f;
            cell27.BorderWidthRight = 0f;
            pdfPTable4.AddCell(cell27);
            iTextSharp.text.pdf.PdfPCell cell28 =
              new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase("", font3));
            cell28.BorderWidthBottom = 0f;
            cell28.BorderWidthTop = 0f;
            cell28.BorderWidthLeft = 0f;
            cell28.BorderWidthRight = 0f;
            pdfPTable4.AddCell(cell28);
            iTextSharp.text.pdf.PdfPCell cell29 =
              new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase(" ", font3));
            cell29.BorderWidthBottom = 0f;
            cell29.BorderWidthTop = 0f;
            cell29.BorderWidthLeft = 0f;
            cell29.BorderWidthRight = 0f;
            pdfPTable4.AddCell(cell29);
            // The grand-total label and amount use the bold 13-point font, so they stand out from
            // the 9-point labels above.
            iTextSharp.text.pdf.PdfPCell cell30
              = new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase("Total(cve):", font4));
            cell30.BorderWidthBottom = 0f;
            cell30.BorderWidthTop = 0f;
            cell30.BorderWidthLeft = 0f;
            cell30.BorderWidthRight = 0f;
            pdfPTable4.AddCell(cell30);
            // The total shown is pago.Text, the same value passed to insertfacturaLoja, not a sum
            // of the grid rows.
            iTextSharp.text.pdf.PdfPCell cell31 =
              new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase(
              string.Format(
              new System.Globalization.CultureInfo
              ("pt-BR"), "{0:n}", double.Parse(
              pago.Text), font4), font4));
            cell31.BorderWidthBottom = 0f;
            cell31.BorderWidthTop = 0f;
            cell31.BorderWidthLeft = 0f;
            cell31.BorderWidthRight = 0f;
            cell31.HorizontalAlignment = 2;
            pdfPTable4.AddCell(cell31);
            // The remaining twelve cells form rows four and five. Apart from the two right-aligned
            // empty amount cells, they are empty or single-space fillers with no borders, so they
            // only add space below the total.
            iTextSharp.text.pdf.PdfPCell cell32
              = new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase("", font3));
            cell32.BorderWidthBottom = 0f;
            cell32.BorderWidthTop = 0f;
            cell32.BorderWidthLeft = 0f;
            cell32.BorderWidthRight = 0f;
            pdfPTable4.AddCell(cell32);
            iTextSharp.text.pdf.PdfPCell cell33 =
              new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase("", font3));
            cell33.BorderWidthBottom = 0f;
            cell33.BorderWidthTop = 0f;
            cell33.BorderWidthLeft = 0f;
            cell33.BorderWidthRight = 0f;
            pdfPTable4.AddCell(cell33);
            iTextSharp.text.pdf.PdfPCell cell34 =
              new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase("", font3));
            cell34.BorderWidthBottom = 0f;
            cell34.BorderWidthTop = 0f;
            cell34.BorderWidthLeft = 0f;
            cell34.BorderWidthRight = 0f;
            pdfPTable4.AddCell(cell34);
            iTextSharp.text.pdf.PdfPCell cell35 =
              new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase(" ", font3));
            cell35.BorderWidthBottom = 0f;
            cell35.BorderWidthTop = 0f;
            cell35.BorderWidthLeft = 0f;
            cell35.BorderWidthRight = 0f;
            pdfPTable4.AddCell(cell35);
            iTextSharp.text.pdf.PdfPCell cell36 =
              new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase("", font3));
            cell36.BorderWidthBottom = 0f;
            cell36.BorderWidthTop = 0f;
            cell36.BorderWidthLeft = 0f;
            cell36.BorderWidthRight = 0f;
            pdfPTable4.AddCell(cell36);
            iTextSharp.text.pdf.PdfPCell cell37 =
              new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase(
              string.Format(
              new System.Globalization.CultureInfo
              ("pt-BR"), "{0:n}", "", font), font));
            cell37.BorderWidthBottom = 0f;
            cell37.BorderWidthTop = 0f;
            cell37.BorderWidthLeft = 0f;
            cell37.BorderWidthRight = 0f;
            cell37.HorizontalAlignment = 2;
            pdfPTable4.AddCell(cell37);
            iTextSharp.text.pdf.PdfPCell cell38
              = new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase("", font));
            cell38.BorderWidthBottom = 0f;
            cell38.BorderWidthTop = 0f;
            cell38.BorderWidthLeft = 0f;
            cell38.BorderWidthRight = 0f;
            pdfPTable4.AddCell(cell38);
            iTextSharp.text.pdf.PdfPCell cell39 =
              new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase("", font3));
            cell39.BorderWidthBottom = 0f;
            cell39.BorderWidthTop = 0f;
            cell39.BorderWidthLeft = 0f;
            cell39.BorderWidthRight = 0f;
            pdfPTable4.AddCell(cell39);
            iTextSharp.text.pdf.PdfPCell cell40 =
              new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase("", font3));
            cell40.BorderWidthBottom = 0f;
            cell40.BorderWidthTop = 0f;
            cell40.BorderWidthLeft = 0f;
            cell40.BorderWidthRight = 0f;
            pdfPTable4.AddCell(cell40);
            iTextSharp.text.pdf.PdfPCell cell41 =
              new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase(" ", font3));
            cell41.BorderWidthBottom = 0f;
            cell41.BorderWidthTop = 0f;
            cell41.BorderWidthLeft = 0f;
            cell41.BorderWidthRight = 0f;
            pdfPTable4.AddCell(cell41);
            iTextSharp.text.pdf.PdfPCell cell42 =
              new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase("", font3));
            cell42.BorderWidthBottom = 0f;
            cell42.BorderWidthTop = 0f;
            cell42.BorderWidthLeft = 0f;
            cell42.BorderWidthRight = 0f;
            pdfPTable4.AddCell(cell42);
            iTextSharp.text.pdf.PdfPCell cell45 =
              new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase(
              string.Format(
              new System.Globalization.CultureInfo
              ("pt-BR"), "{0:n}", "", font), font));
            cell45.BorderWidthBottom = 0f;
            cell45.BorderWidthTop = 0f;
            cell45.BorderWidthLeft = 0f;
            cell45.BorderWidthRight = 0f;
            cell45.HorizontalAlignment = 2;
            pdfPTable4.AddCell(cell45);
            document.Add(pdfPTable4);
            // The first footer line carries Class2.niflojax, and the second a fixed legal notice;
            // both are centred (1).
            iTextSharp.text.Paragraph paragraph3 =
              new iTextSharp.text.Paragraph(
              "Processado pelo programa PFSC"
              + " licenciado exclusivamente pelo contribuinte " +
              Class2.niflojax + "\n", font3);
            paragraph3.Alignment = 1;
            iTextSharp.text.Paragraph paragraph4 =
              new iTextSharp.text.Paragraph(
              "TEU - Não confere o direito de dedução(LEI,N.°70/VIII/14,Art.28°,N.°3) ",
              font3);
            paragraph4.Alignment = 1;
            // The footer is written straight to the page's direct content rather than the flowing
            // document, so it lands at a fixed spot however far the tables reached.
            iTextSharp.text.pdf.PdfContentByte directContent =
              writer.DirectContent;
            iTextSharp.text.pdf.ColumnText columnText =
              new iTextSharp.text.pdf.
              ColumnText(directContent);
            // The column box runs from x 10 to 500 and y 10 to 50 in points from the bottom-left
            // corner, about 40 points tall. Go writes as much of the two paragraphs as fits in
            // that box on the page current at that moment.
            columnText.SetSimpleColumn(10f, 10f, 500f,
                                       50f);
            columnText.AddText(paragraph3);
            columnText.AddText(paragraph4);
            columnText.Go();
            // NewPage starts the copy page, which rebuilds only the heading table; the other parts
            // are re-added from the objects already built.
            document.NewPage();
            // The same header table object is re-added, so the copy shows the logo and description
            // only if they loaded for the original.
            document.Add(pdfPTable);
            // This table mirrors pdfPTable2 cell for cell, except the heading reads "Copia"
            // instead of "Original".
            iTextSharp.text.pdf.PdfPTable pdfPTable5 =
              new iTextSharp.text.pdf.PdfPTable(2);
            pdfPTable5.WidthPercentage = 100f;
            pdfPTable5.HorizontalAlignment = 2;
            pdfPTable5.SpacingAfter = 5f;
            float[] widths5 = new float[] {
                500f, 500f
            };
            pdfPTable5.SetWidths(widths5);
            iTextSharp.text.pdf.PdfPCell cell46 =
              new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase(Class2.namelojax, font2));
            cell46.HorizontalAlignment = 0;
            cell46.BorderWidthBottom = 0f;
            cell46.BorderWidthTop = 0f;
            cell46.BorderWidthLeft = 0f;
            cell46.BorderWidthRight = 0f;
            pdfPTable5.AddCell(cell46);
            iTextSharp.text.pdf.PdfPCell celCAB2 =
              new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase(" Fatura/Recibo(Copia) N°"
              + numFacturaComAnoLoja, font));
            celCAB2.HorizontalAlignment = 2;
            celCAB2.BorderWidthBottom = 0f;
            celCAB2.BorderWidthTop = 0f;
            celCAB2.BorderWidthLeft = 0f;
            celCAB2.BorderWidthRight = 0f;
            pdfPTable5.AddCell(celCAB2);
            iTextSharp.text.pdf.PdfPCell pdfPCell6 =
              new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase("NIF: " + Class2.niflojax, font));
            pdfPCell6.BorderWidthBottom = 0f;
            pdfPCell6.BorderWidthTop = 0f;
            pdfPCell6.BorderWidthLeft = 0f;
            pdfPCell6.BorderWidthRight = 0f;
            pdfPTable5.AddCell(pdfPCell6);
            iTextSharp.text.pdf.PdfPCell cedulacab2 =
              new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase(
              "Operador:" + text, font));
            cedulacab2.HorizontalAlignment = 2;
            cedulacab2.BorderWidthBottom = 0f;
            cedulacab2.BorderWidthTop = 0f;
            cedulacab2.BorderWidthLeft = 0f;
            cedulacab2.BorderWidthRight = 0f;
            pdfPTable5.AddCell(cedulacab2);
            iTextSharp.text.pdf.PdfPCell cellCAB4 =
              new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase(
              "Contacto:" + Class2.movellojax, font));
            cellCAB4.HorizontalAlignment = 0;
            cellCAB4.BorderWidthBottom = 0f;
            cellCAB4.BorderWidthTop = 0f;
            cellCAB4.BorderWidthLeft = 0f;
            cellCAB4.BorderWidthRight = 0f;
            pdfPTable5.AddCell(cellCAB4);
            iTextSharp.text.pdf.PdfPCell cellCAB6 =
              new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase(
              "Data:" + text2, font));
            cellCAB6.HorizontalAlignment = 2;
            cellCAB6.BorderWidthBottom = 0f;
            cellCAB6.BorderWidthTop = 0f;
            cellCAB6.BorderWidthLeft = 0f;
            cellCAB6.BorderWidthRight = 0f;
            pdfPTable5.AddCell(cellCAB6);
            iTextSharp.text.pdf.PdfPCell cellCAB5
              = new iTextSharp.text.pdf.PdfPCell(
              new iTextSharp.text.Phrase("Local: " +
              Class2.locallojax, font));
            cellCAB5.HorizontalAlignment = 0;
            cellCAB5.BorderWidthBottom = 0f;
            cellCAB5.BorderWidthTop = 0f;
            cellCAB5.BorderWidthLeft = 0f;
            cellCAB5.BorderWidthRight = 0f;
            pdfPTable5.AddCell(cellCAB5);
            iTextSharp.text.pdf.PdfPCell pdfPCell7
              = new iTextSharp.text.pdf.PdfPCell(
                new iTextSharp.text.Phrase(
              "from:" + nrecibo.Text, font));
            pdfPCell7.HorizontalAlignment = 2;
            pdfPCell7.BorderWidthBottom = 0f;
            pdfPCell7.BorderWidthTop = 0f;
            pdfPCell7.BorderWidthLeft = 0f;
            pdfPCell7.BorderWidthRight = 0f;
            pdfPTable5.AddCell(pdfPCell7);
            document.Add(pdfPTable5);
            // The separator, customer name and NIF paragraphs are the same objects added to the
            // first page; setting Alignment again keeps left alignment (0).
            document.Add(element);
            paragraph.Alignment = 0;
            document.Add(paragraph);
            paragraph2.Alignment = 0;
            document.Add(paragraph2);
            document.Add(new iTextSharp.text.Paragraph("  ", font));
            // The item and totals tables are added a second time unchanged, so the copy repeats
            // every row and amount of the original.
            document.Add(pdfPTable3);
            document.Add(pdfPTable4);
            paragraph3.Alignment = 1;
            // The same ColumnText is pointed at the same box again and given the paragraphs anew
            // after the earlier Go consumed them. This time Go draws on the copy page, or on the
            // last page reached if the tables spilled over.
            columnText.SetSimpleColumn(10f, 10f, 500f,
                                              50f);
            columnText.AddText(paragraph3);
            columnText.AddText(paragraph4);
            columnText.Go();
            // Close writes out the finished PDF; this has to happen before printing, otherwise the
            // file would be incomplete.
            document.Close();
            stream.Close();
            // When checkTALAO is ticked, PrintwithPosPath1 receives the path returned by
            // c4.getPrinterPosPath and is not given the PDF file name. Otherwise the saved PDF
            // path goes to c4.pdfprint.
            if (checkTALAO.Checked)
            {
                PrintwithPosPath1(
                    c4.getPrinterPosPath()
                );
            }
            else
            {
                // The path is built with forward slashes, unlike the backslashes used when
                // creating the file; Windows accepts both, so it names the same file saved above.
                c4.pdfprint(System.IO.Directory
                            .GetCurrentDirectory() +
                   "/FACTURAloja/" + text3);
            }
        }
    }
}
