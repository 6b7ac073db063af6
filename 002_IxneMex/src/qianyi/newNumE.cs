using System.Windows.Forms;

namespace IxneMex.qianyi
{
    public class newNumE : Form
    {

        public newNumE()
        {
            this.Name = "newNumE";
            this.Text = "Numeracao nova";
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
