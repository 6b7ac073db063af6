using System.Windows.Forms;

namespace IxneMex
{
    public partial class FendianTONGJI : Form
    {
        public FendianTONGJI()
        {
            this.Name = "FendianTONGJI";
            this.Text = "Analise";
        }
    }
}
