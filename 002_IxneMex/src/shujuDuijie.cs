using System.Windows.Forms;

namespace IxneMex
{
    public class shujuDuijie : Form
    {
        /// <summary>Set while the sale comes from outside data; cleared by a typed code or a cleared sale.</summary>
        public static bool fromOut = false;

        public shujuDuijie()
        {
            this.Name = "shujuDuijie";
            this.Text = "Dados de fora";
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
