using System.Windows.Forms;

namespace IxneMex
{
    public partial class emailHistory : Form
    {
        public emailHistory()
        {
            this.Name = "emailHistory";
            this.Text = "History Email Send";
        }
    }
}
