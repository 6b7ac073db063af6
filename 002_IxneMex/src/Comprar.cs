using System.Windows.Forms;

namespace IxneMex
{
    public partial class Comprar : Form
    {
        public Comprar()
        {
            this.Name = "Comprar";
            this.Text = "Comprar";
        }
    }
}
