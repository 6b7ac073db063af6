using System.Windows.Forms;

namespace IxneMex
{
    public class FREuploadall : Form
    {
        public bool fromzhuClose = false;

        public FREuploadall()
        {
            this.Name = "FREuploadall";
            this.Text = "Upload DFE offline";
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
