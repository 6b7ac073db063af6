using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>Shows a PDF: its pages as images made by pdftoppm when installed, else the path and an open button.</summary>
    public partial class pdfView : Form
    {
        public string filePath;

        public pdfView()
        {
            InitializeComponent();
        }

        private void pdfView_Shown(object sender, EventArgs e)
        {
            this.Text = filePath;
            string dir = Path.Combine(Path.GetTempPath(), "pdfView-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                Process.Start(new ProcessStartInfo("pdftoppm", "-png -r 70 \"" + filePath + "\" \"" + Path.Combine(dir, "p") + "\"") { UseShellExecute = false }).WaitForExit();
            }
            catch { }
            string[] files = Directory.GetFiles(dir, "*.png");
            Array.Sort(files);
            foreach (string f in files)
            {
                using (Image img = Image.FromFile(f)) flowLayoutPanel1.Controls.Add(new PictureBox { Image = new Bitmap(img), SizeMode = PictureBoxSizeMode.AutoSize });
            }
            Directory.Delete(dir, true);
            labelPath.Text = filePath;
            labelPath.Visible = buttonOpen.Visible = files.Length == 0;
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix) Process.Start("xdg-open", "\"" + filePath + "\"");
            else Process.Start(filePath);
        }
    }
}
