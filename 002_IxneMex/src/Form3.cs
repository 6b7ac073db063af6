using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace IxneMex
{
    public partial class Form3 : Form
    {
        public Form3()
        {
            Name = "Form3";
            Text = "Form3";
        }

        /// <summary>Writes src as a JPEG at dst, scaled so that its longer side is size pixels.</summary>
        public void Image_resize(string src, string dst, int size)
        {
            using (Image img = Image.FromFile(src))
            {
                double k = (double)size / Math.Max(img.Width, img.Height);
                using (Bitmap bm = new Bitmap(img, Math.Max(1, (int)(img.Width * k)), Math.Max(1, (int)(img.Height * k))))
                {
                    bm.Save(dst, ImageFormat.Jpeg);
                }
            }
        }
    }
}
