using System.Windows.Forms;

namespace IxneMex
{
    public partial class AvisoEstoque : Form
    {
        public AvisoEstoque()
        {
            this.Name = "AvisoEstoque";
            this.Text = "Aviso Estoque";
        }
    }
}
