using System.Windows.Forms;

namespace IxneMex
{
    public partial class uploadtoweb : Form
    {
        public uploadtoweb()
        {
            this.Name = "uploadtoweb";
            this.Text = "Upload to web";
        }
    }
}
