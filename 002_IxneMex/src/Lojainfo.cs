using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace IxneMex
{
    // shop information / printer settings (tabPage2 = printer)
    public partial class Lojainfo : Form
    {
        public bool onlySetPrinter;
        public bool isfromreciboP;
        public bool isfromlocalPrint;

        public Lojainfo()
        {
            InitializeComponent();
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                comboBox1.Items.Add(printer);
            }
            comboBox1.Text = Class2.pospath;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Class2.pospath = comboBox1.Text;
            Close();
        }
    }
}
