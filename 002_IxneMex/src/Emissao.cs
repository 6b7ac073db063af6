using System;
using System.Windows.Forms;

namespace IxneMex
{
    public partial class Emissao : Form
    {
        public Emissao()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (Class2.checkFormOpen("MapaIvaE"))
            {
                MapaIvaE f = (MapaIvaE)Application.OpenForms["MapaIvaE"];
                f.Show();
                f.BringToFront();
            }
            else
            {
                MapaIvaE f = new MapaIvaE();
                f.Show();
                f.BringToFront();
            }
        }
    }
}
