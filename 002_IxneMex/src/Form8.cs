using System.Windows.Forms;

namespace IxneMex
{
    public partial class Form8 : Form
    {
        public Form8()
        {
            this.Name = "Form8";
            this.Text = "Conta hoje";
        }
    }
}
