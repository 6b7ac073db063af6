using System.Windows.Forms;

namespace IxneMex
{
    // customer display (second screen)
    public partial class pinmu2 : Form
    {
        public pinmu2()
        {
            InitializeComponent();
        }
    }
}
