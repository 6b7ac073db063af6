using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>Second-hand listing window; resMoreOption fills it with the product's fields and picture path.</summary>
    public partial class Seminovo : Form
    {
        public string pathfromres;

        public Seminovo()
        {
            InitializeComponent();
        }
    }
}
