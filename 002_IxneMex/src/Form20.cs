using System.Windows.Forms;

namespace IxneMex
{
    public partial class Form20 : Form
    {
        public Form20()
        {
            this.Name = "Form20";
            this.Text = "Room Control";
        }
    }
}
