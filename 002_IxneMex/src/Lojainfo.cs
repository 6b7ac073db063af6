using System;
using System.Data.SQLite;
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
            using (SQLiteConnection con = Class6.Open())
            using (SQLiteCommand cmd = new SQLiteCommand("update style set pospath=@pospath", con))
            {
                cmd.Parameters.AddWithValue("@pospath", comboBox1.Text);
                cmd.ExecuteNonQuery();
            }
            if (isfromlocalPrint && Application.OpenForms["L6"] is L6 l6) l6.pospath = comboBox1.Text;
            Close();
        }
    }
}
