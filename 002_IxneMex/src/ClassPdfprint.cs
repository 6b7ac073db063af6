/*
 * Prints a PDF to a named Windows printer with PdfiumViewer, after checking that the printer is
 * installed, and stamps a red text mark near the bottom right of each printed page. The static
 * fields are shared settings read at print time: papelsize picks A5 or A4 paper, mark is the
 * stamped text and markBottom is its distance from the page bottom.
 */
using System;
using System.Linq;
using PdfiumViewer;
using System.Drawing;
using System.Drawing.Printing;


namespace IxneMex
{
    class ClassPdfprint
    {
        /// <summary>
        /// Any value other than exactly "A5", including null or "a5", falls through to A4.
        /// </summary>
        public static string papelsize = "A4";
        public static int quantiPdfPrint = 1;//默认打印份数

      public  static string mark = "";
        /// <summary>
        /// Uses the same hundredths-of-an-inch units as PageBounds, so a larger value moves the
        /// mark up the page.
        /// </summary>
        public static int markBottom = 75;//签名的位置底部
        /// <summary>
        /// The printer name is matched without regard to case; if no installed printer matches, an
        /// error box is shown and the PDF is never loaded.
        /// </summary>
        public void PrintPdf(string pdfPath, string printerName)
        {

            // 验证打印机是否存在
            if (!PrinterSettings.InstalledPrinters.Cast<string>().Any(p => p.Equals(printerName, StringComparison.OrdinalIgnoreCase)))
            {
                System.Windows.Forms.MessageBox.Show($"Printer '{printerName}' is not installed!",
                    "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            using (var document = PdfiumViewer.PdfDocument.Load(pdfPath))
            {
                using (var printDoc = document.CreatePrintDocument())
                {
                    var printerSettings = new PrinterSettings();
                    printerSettings.PrinterName = printerName;
                    var pageSettings = printerSettings.DefaultPageSettings; // 获取打印机默认 PageSettings
                    pageSettings.Margins = new Margins(20, 20, 20, 20); // 左右上下边距各为20

                    // 设置纸张尺寸为 A4 或 A5
                    if (papelsize == "A5")
                    {
                        // PaperSize takes hundredths of an inch, so 583 x 827 is 5.83 x 8.27 in
                        // (A5) and 827 x 1169 is 8.27 x 11.69 in (A4).
                        var paperSizeA5 = new PaperSize("A5", 583, 827);
                        printDoc.DefaultPageSettings.PaperSize = paperSizeA5;
                    }
                    else
                    {
                        var paperSizeA4 = new PaperSize("A4", 827, 1169);
                        printDoc.DefaultPageSettings.PaperSize = paperSizeA4;
                    }



                    printDoc.PrintPage += (s, e) =>
                    {
                        Graphics g = e.Graphics;

                        // 添加右下角小文本
                        Font font = new Font("Arial", 10, FontStyle.Bold);
                        Brush brush = Brushes.Red;
                        // For a portrait A4 page of 827 x 1169 with markBottom 75, the text starts
                        // at x = 427, y = 1094.
                        float x = e.PageBounds.Width - 400; // 靠近右边
                        float y = e.PageBounds.Height - markBottom; // 靠近底部
                        g.DrawString(mark, font, brush, x, y);
                    };





                    // 将定制的 PrinterSettings 赋值给 PrintDocument
                    printDoc.PrinterSettings = printerSettings;

                    // 打印文档
                    printDoc.Print();
                }
            }
        }
    }
}
