using System.Windows.Forms;

namespace IxneMex
{
    public partial class kehuHistory : Form
    {
        public kehuHistory()
        {
            InitializeComponent();
        }
    }
}
