using System.Windows.Forms;

namespace IxneMex
{
    public partial class EmissaoWithNif : Form
    {
        public EmissaoWithNif()
        {
            this.Name = "EmissaoWithNif";
            this.Text = "Emissao Pesquisa";
        }
    }
}
