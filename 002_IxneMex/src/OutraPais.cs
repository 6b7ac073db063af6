using System;
using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>Country of a foreign customer: its code goes into Erecibo.checkOutraPais.Text (the receiver CountryCode).</summary>
    public partial class OutraPais : Form
    {
        public bool fromErecibo;
        bool chosen;

        public OutraPais()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string code = comboBox1.Text.Trim().ToUpper();
            if (code.Length != 2) return;
            if (fromErecibo && Class2.checkFormOpen("Erecibo"))
            {
                Erecibo f = (Erecibo)Application.OpenForms["Erecibo"];
                f.checkOutraPais.Text = code;
                f.Show();
                f.BringToFront();
            }
            chosen = true;
            Close();
        }

        private void OutraPais_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (chosen || !fromErecibo || !Class2.checkFormOpen("Erecibo")) return;
            Erecibo f = (Erecibo)Application.OpenForms["Erecibo"];
            f.fromchoose = true;
            f.checkOutraPais.Checked = false;
            f.fromchoose = false;
            f.Show();
        }
    }
}
