using System.Windows.Forms;

namespace IxneMex
{
    public partial class Form7 : Form
    {
        public Form7()
        {
            InitializeComponent();
        }
    }
}
