using System;
using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>Rent data of a rent receipt (type 4) that Erecibo reads: the lists give the codes (position + 1).</summary>
    public partial class rendaRecibo : Form
    {
        public rendaRecibo()
        {
            InitializeComponent();
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtRentPurposeTypeCode.Text = (comboBox1.SelectedIndex + 1).ToString();
        }

        private void ContractTypeCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtContractTypeCode.Text = ContractTypeCode.Text;
        }

        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtRentTypeCode.Text = (comboBox3.SelectedIndex + 1).ToString();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Hide();
            if (Class2.checkFormOpen("Erecibo"))
            {
                Erecibo f = (Erecibo)Application.OpenForms["Erecibo"];
                f.Show();
                f.BringToFront();
            }
        }
    }
}
