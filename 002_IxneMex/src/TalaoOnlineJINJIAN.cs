using System.Windows.Forms;

namespace IxneMex
{
    public partial class TalaoOnlineJINJIAN : Form
    {
        public TextBox txtTotal;

        public TalaoOnlineJINJIAN()
        {
            txtTotal = new TextBox();
            txtTotal.Name = "txtTotal";
            txtTotal.ReadOnly = true;
            txtTotal.Font = new System.Drawing.Font("Verdana", 14F);
            txtTotal.Dock = DockStyle.Top;
            Controls.Add(txtTotal);
            Name = "TalaoOnlineJINJIAN";
            Text = "TalaoOnlineJINJIAN";
        }
    }
}
