using System.Windows.Forms;

namespace IxneMex
{
    public partial class SharePasta : Form
    {
        public SharePasta()
        {
            this.Name = "SharePasta";
            this.Text = "Compartilha";
        }
    }
}
