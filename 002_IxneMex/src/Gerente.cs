using System.Windows.Forms;

namespace IxneMex
{
    public partial class Gerente : Form
    {
        public Gerente()
        {
            this.Name = "Gerente";
            this.Text = "Gerente";
        }
    }
}
