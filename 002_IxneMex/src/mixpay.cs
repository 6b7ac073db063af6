using System;
using System.Windows.Forms;

namespace IxneMex
{
    // mixed payment: amounts per method; the sum and the split go back to the payment window L6
    public partial class mixpay : Form
    {
        public bool fromlocalpay;

        public mixpay()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            double soma = 0;
            string fangshi = "";
            foreach (TextBox t in new TextBox[] { txtDinheiro, txtVint4, txtCheque, txtTransferencia })
            {
                double v;
                if (double.TryParse(t.Text, out v) && v != 0)
                {
                    soma += v;
                    fangshi += (fangshi == "" ? "" : "+") + t.Tag + ":" + v;
                }
            }
            if (fromlocalpay && Class2.checkFormOpen("L6"))
            {
                L6 l6 = (L6)Application.OpenForms["L6"];
                l6.entrega.Text = soma.ToString();
                l6.payway.Text = fangshi;
            }
            Close();
        }

        private void mixpay_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (fromlocalpay && Class2.checkFormOpen("L6"))
            {
                L6 l6 = (L6)Application.OpenForms["L6"];
                l6.Show();
                l6.BringToFront();
            }
        }
    }
}
