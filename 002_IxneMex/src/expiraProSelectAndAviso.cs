using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>Warning at checkout: expiring batches of the sold products (grid filled by ClassExpiraPro).</summary>
    public partial class expiraProSelectAndAviso : Form
    {

        public expiraProSelectAndAviso()
        {
            InitializeComponent();
        }
    }
}
