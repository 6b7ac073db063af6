// Stand-in for PdfiumViewer (a PDF renderer that needs the native pdfium, which Linux lacks here):
// Load checks the file; CreatePrintDocument gives a PrintDocument that prints one blank page.
using System;
using System.Drawing.Printing;
using System.IO;

namespace PdfiumViewer
{
    public class PdfDocument : IDisposable
    {
        public string FileName { get; private set; }

        public static PdfDocument Load(string path)
        {
            if (!File.Exists(path)) throw new FileNotFoundException("PDF not found", path);
            return new PdfDocument { FileName = path };
        }

        public PrintDocument CreatePrintDocument()
        {
            return new PrintDocument { DocumentName = Path.GetFileName(FileName) };
        }

        public void Dispose() { }
    }
}
