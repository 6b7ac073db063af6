using System.Windows.Forms;

namespace IxneMex
{
    public partial class efaturaHoje : Form
    {
        public efaturaHoje()
        {
            this.Name = "efaturaHoje";
            this.Text = "efatura Hoje";
        }
    }
}
