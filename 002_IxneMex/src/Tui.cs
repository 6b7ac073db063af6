using System.Windows.Forms;

namespace IxneMex
{
    public partial class Tui : Form
    {
        public Tui()
        {
            this.Name = "Tui";
            this.Text = "Retorna";
        }
    }
}
