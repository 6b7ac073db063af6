using System;
using System.Windows.Forms;

namespace IxneMex
{
    public partial class Eventos : Form
    {
        public Eventos()
        {
            InitializeComponent();
        }

        public void button2_Click(object sender, EventArgs e)
        {
        }
    }
}
