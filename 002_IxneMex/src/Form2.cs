using System.Windows.Forms;

namespace IxneMex
{
    public partial class Form2 : Form
    {
        public Form2()
        {
            this.Name = "Form2";
            this.Text = "Gestão de Caixa e Loja";
        }
    }
}
