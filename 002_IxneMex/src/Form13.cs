using System.Windows.Forms;

namespace IxneMex
{
    public partial class Form13 : Form
    {
        public Form13()
        {
            this.Name = "Form13";
            this.Text = "Conta Mes";
        }
    }
}
