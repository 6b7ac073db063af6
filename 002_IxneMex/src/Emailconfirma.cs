using System.Windows.Forms;

namespace IxneMex
{
    public partial class Emailconfirma : Form
    {
        public bool fromdeleteallPro;

        public Emailconfirma()
        {
            InitializeComponent();
        }
    }
}
