using System.Windows.Forms;

namespace IxneMex
{
    public partial class Kehuxiaofei : Form
    {
        public Kehuxiaofei()
        {
            this.Name = "Kehuxiaofei";
            this.Text = "Inquiry Center";
        }
    }
}
