using System;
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
            new Class4().Image_resize(src, dst, size);
        }
    }
}
