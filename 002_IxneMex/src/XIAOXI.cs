using System.Windows.Forms;

namespace IxneMex
{
    public class XIAOXI : Form
    {

        public XIAOXI()
        {
            this.Name = "XIAOXI";
            this.Text = "Mensagem";
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
