using System;
using System.Windows.Forms;

namespace IxneMex
{
    // reason for an e-talao emitted offline (contingency): a code, or 0 with a free description
    public partial class offLineMotivo : Form
    {
        public static int ReasonTypeCode = 0;
        public static string motivoDescrip = "";
        public bool fromReciboprint;

        public offLineMotivo()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            ReasonTypeCode = (int)numCode.Value;
            motivoDescrip = textBox1.Text.Trim();
            Close();
        }

        private void offLineMotivo_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (fromReciboprint && Class2.checkFormOpen("recibo_print"))
            {
                Form rp = Application.OpenForms["recibo_print"];
                rp.Show();
                rp.BringToFront();
            }
        }
    }
}
