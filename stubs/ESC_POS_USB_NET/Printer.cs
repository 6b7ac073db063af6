// Stand-in for the ESC_POS_USB_NET receipt-printer library (a device that can't be had here):
// the members the program calls build the ESC/POS bytes, and PrintDocument() appends them to
// <working folder>/escpos/<printer name>.prn instead of a Windows spooler queue.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;

namespace ESC_POS_USB_NET.Enums
{
    public enum QrCodeSize { Size0, Size1, Size2 }
}

namespace ESC_POS_USB_NET.Printer
{
    using ESC_POS_USB_NET.Enums;

    public class Printer
    {
        private readonly string printerName;
        private readonly Encoding encoding;
        private readonly List<byte> buffer = new List<byte>();

        public Printer(string printerName, string codepage = "IBM860")
        {
            this.printerName = printerName;
            encoding = Encoding.GetEncoding(codepage);
        }

        private void Bytes(params byte[] b) { buffer.AddRange(b); }

        private void Text(string text) { buffer.AddRange(encoding.GetBytes(text ?? "")); }

        public void Append(string text) { Text(text); Bytes(10); }

        public void AlignLeft() { Bytes(27, 97, 0); }

        public void AlignCenter() { Bytes(27, 97, 1); }

        public void AlignRight() { Bytes(27, 97, 2); }

        public void NormalWidth() { Bytes(29, 33, 0); }

        public void DoubleWidth2() { Bytes(29, 33, 17); }

        public void BoldMode(string text) { Bytes(27, 69, 1); Append(text); Bytes(27, 69, 0); }

        public void UnderlineMode(string text) { Bytes(27, 45, 1); Append(text); Bytes(27, 45, 0); }

        public void NewLines(int lines) { for (int i = 1; i < lines; i++) Bytes(13); }

        public void Separator(char speratorChar = '-') { Append(new string(speratorChar, 48)); }

        public void FullPaperCut() { Bytes(29, 86, 0); }

        public void OpenDrawer() { Bytes(27, 112, 0, 60, 120); }

        public void QrCode(string qrData, QrCodeSize qrCodeSize)
        {
            byte[] data = Encoding.UTF8.GetBytes(qrData);
            int len = data.Length + 3;
            Bytes(29, 40, 107, 4, 0, 49, 65, 50, 0);
            Bytes(29, 40, 107, 3, 0, 49, 67, (byte)(3 + (int)qrCodeSize));
            Bytes(29, 40, 107, (byte)(len % 256), (byte)(len / 256), 49, 80, 48);
            buffer.AddRange(data);
            Bytes(29, 40, 107, 3, 0, 49, 81, 48);
        }

        // Raster bit image (GS v 0): one bit per pixel, dark pixels printed.
        public void Image(Bitmap image)
        {
            int widthBytes = (image.Width + 7) / 8;
            Bytes(29, 118, 48, 0, (byte)(widthBytes % 256), (byte)(widthBytes / 256), (byte)(image.Height % 256), (byte)(image.Height / 256));
            for (int y = 0; y < image.Height; y++)
                for (int xb = 0; xb < widthBytes; xb++)
                {
                    byte b = 0;
                    for (int bit = 0; bit < 8; bit++)
                    {
                        int x = xb * 8 + bit;
                        if (x < image.Width && image.GetPixel(x, y).GetBrightness() < 0.5f) b |= (byte)(0x80 >> bit);
                    }
                    Bytes(b);
                }
        }

        public void PrintDocument()
        {
            if (string.IsNullOrWhiteSpace(printerName))
                throw new ArgumentException("Unable to access printer : " + printerName);
            string dir = Path.Combine(Directory.GetCurrentDirectory(), "escpos");
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, printerName.Replace('\\', '_').Replace('/', '_') + ".prn");
            using (var f = new FileStream(file, FileMode.Append)) f.Write(buffer.ToArray(), 0, buffer.Count);
            buffer.Clear();
        }
    }
}
