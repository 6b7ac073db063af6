using System.Windows.Forms;

namespace IxneMex
{
    public partial class LocalRecibodetail : Form
    {
        public LocalRecibodetail()
        {
            this.Name = "LocalRecibodetail";
            this.Text = "Local data detail";
        }
    }
}
