using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>Related (SPU) product window opened from FormSelectProduct with the main product's cod, item, tipo and picture.</summary>
    public partial class proSPU : Form
    {
        public proSPU()
        {
            InitializeComponent();
        }

        /// <summary>Shows the main-product group the new product is related to.</summary>
        public void showRelativo()
        {
            groupRelativo.Visible = true;
        }
    }
}
