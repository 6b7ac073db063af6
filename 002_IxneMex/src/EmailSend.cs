using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>E-mail window: to (textBox1), attachment (textBox2), subject, body, as its openers fill them.</summary>
    public partial class EmailSend : Form
    {
        public string clienteid;
        public bool fromcontador;

        public EmailSend()
        {
            InitializeComponent();
        }
    }
}
