// Shim over iTextSharp.LGPLv2.Core for the three iTextSharp 5 members the code uses that the served package lacks:
// BaseColor.BLACK, BaseColor.BLUE and Image.GetInstance(System.Drawing.Image, ImageFormat).
extern alias lgpl;
using System.IO;

namespace iTextSharp.text
{
    public static class BaseColor
    {
        public static readonly lgpl::iTextSharp.text.BaseColor BLACK = lgpl::iTextSharp.text.BaseColor.Black;
        public static readonly lgpl::iTextSharp.text.BaseColor BLUE = lgpl::iTextSharp.text.BaseColor.Blue;
    }

    public class Image
    {
        private readonly lgpl::iTextSharp.text.Image image;

        private Image(lgpl::iTextSharp.text.Image image) { this.image = image; }

        public static Image GetInstance(System.Drawing.Image picture, System.Drawing.Imaging.ImageFormat format)
        {
            using (var ms = new MemoryStream())
            {
                picture.Save(ms, format);
                return new Image(lgpl::iTextSharp.text.Image.GetInstance(ms.ToArray()));
            }
        }

        public int Alignment { get { return image.Alignment; } set { image.Alignment = value; } }

        public void ScaleAbsolute(float newWidth, float newHeight) { image.ScaleAbsolute(newWidth, newHeight); }

        public static implicit operator lgpl::iTextSharp.text.Image(Image shim) { return shim.image; }
    }
}
