using System;
using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>
    /// Local customer list (rows id, name, nif filled by Class4.loadKehunameLocal); double click or Enter
    /// puts the customer into L6's txtkehuid / txtCliente / txtNif.
    /// </summary>
    public partial class kehuShowLocal : Form
    {
        public kehuShowLocal()
        {
            InitializeComponent();
        }

        private void choose()
        {
            DataGridViewRow row = dataGridView1.CurrentRow;
            if (row == null) return;
            if (Class2.checkFormOpen("L6"))
            {
                L6 f = (L6)Application.OpenForms["L6"];
                f.txtkehuid.Text = Convert.ToString(row.Cells[0].Value);
                f.txtCliente.Text = Convert.ToString(row.Cells[1].Value);
                f.txtNif.Text = Convert.ToString(row.Cells[2].Value);
                f.BringToFront();
            }
            Close();
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0) choose();
        }

        private void dataGridView1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) choose();
            if (e.KeyData == Keys.Escape) Close();
        }
    }
}
