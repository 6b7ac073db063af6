using System.Windows.Forms;

namespace IxneMex
{
    public partial class Form14 : Form
    {
        public Form14()
        {
            this.Name = "Form14";
            this.Text = "Modifica Codigo";
        }
    }
}
