using System;
using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>
    /// Weighing: the weight in gongjin (kg) and the product code in TextBox1; Enter adds the
    /// product to the sale with the weight as quantity.
    /// </summary>
    public partial class chen : Form
    {
        readonly Class1 c1 = new Class1();

        public chen()
        {
            InitializeComponent();
        }

        private void gongjin_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TextBox1.Focus();
            }
        }

        private void TextBox1_KeyUp(object sender, KeyEventArgs e)
        {
            decimal kg;
            if (e.KeyCode != Keys.Return || TextBox1.Text.Trim() == "")
            {
                return;
            }
            if (!decimal.TryParse(gongjin.Text.Trim(), out kg) || kg <= 0)
            {
                gongjin.SelectAll();
                gongjin.Focus();
                return;
            }
            c1.insertp(TextBox1.Text.Trim(), kg);
            TextBox1.Text = "";
            gongjin.Text = "";
            gongjin.Focus();
        }
    }
}
