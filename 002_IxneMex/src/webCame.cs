using System;
using System.Windows.Forms;

namespace IxneMex
{
    // camera-less: no capture device is used here
    public partial class webCame : Form
    {
        public bool isfromkehux = false;

        public webCame()
        {
            InitializeComponent();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
