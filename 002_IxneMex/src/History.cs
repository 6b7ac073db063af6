using System.Windows.Forms;

namespace IxneMex
{
    public partial class History : Form
    {
        public History()
        {
            this.Name = "History";
            this.Text = "History";
        }
    }
}
