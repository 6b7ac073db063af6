using System.Windows.Forms;

namespace IxneMex
{
    public partial class talaoUpload : Form
    {
        public talaoUpload()
        {
            this.Name = "talaoUpload";
            this.Text = "Talão Envia";
        }
    }
}
