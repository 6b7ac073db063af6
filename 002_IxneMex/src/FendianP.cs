using System.Windows.Forms;

namespace IxneMex
{
    public partial class FendianP : Form
    {
        public FendianP()
        {
            this.Name = "FendianP";
            this.Text = "Modifica preço de Loja";
        }
    }
}
