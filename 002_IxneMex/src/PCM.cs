using System;
using System.Windows.Forms;

namespace IxneMex
{
    public partial class PCM : Form
    {
        ClassKehu ck = new ClassKehu();

        public PCM()
        {
            InitializeComponent();
        }

        private void txtIdCLIENTE_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            ck.getKehu(txtIdCLIENTE.Text.Trim());
            txtNome.Text = ck.name;
            txtContacto.Text = ck.tel + " | " + ck.movel;
            txtvipcod.Text = ck.vipcod;
            txtPoint.Text = ck.point;
            txtPoint2.Text = ck.point;
        }

        // pays with points: the points used are taken from the customer's points
        private void button1_Click(object sender, EventArgs e)
        {
            double point, usar;
            if (!double.TryParse(txtPoint.Text, out point) || !double.TryParse(txtPoint2.Text, out usar) || usar < 0 || usar > point)
            {
                this.Text = "Point Pay: pontos invalidos";
                return;
            }
            ck.updatekehuPoint(txtIdCLIENTE.Text.Trim(), point - usar);
            txtPoint.Text = (point - usar).ToString();
            txtPoint2.Text = "0";
            this.Text = "Point Pay: " + usar + " pontos pagos";
        }
    }
}
