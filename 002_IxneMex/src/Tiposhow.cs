using System.Windows.Forms;

namespace IxneMex
{
    public partial class Tiposhow : Form
    {

        public Tiposhow()
        {
            InitializeComponent();
        }
    }
}
