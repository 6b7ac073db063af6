using System;
using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>Warning at checkout: expiring batches of the sold products (grid filled by ClassExpiraPro).</summary>
    public partial class expiraProSelectAndAviso : Form
    {

        public expiraProSelectAndAviso()
        {
            InitializeComponent();
        }

        // The double-clicked batch (批号) goes into zhu's cart lines of that code that have none;
        // recibo_print then takes the sold quantity off that batch.
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            string pihao = dataGridView1.Rows[e.RowIndex].Cells["pihao"].Value.ToString();
            string cod = dataGridView1.Rows[e.RowIndex].Cells["cod"].Value.ToString();
            zhu f1 = (zhu)Application.OpenForms["zhu"];
            foreach (DataGridViewRow r in f1.dataGridView1.Rows)
            {
                if (r.Cells["cod"].Value != null && r.Cells["cod"].Value.ToString() == cod && Convert.ToString(r.Cells["pihao"].Value) == "")
                {
                    r.Cells["pihao"].Value = pihao;
                }
            }
            this.Close();
        }
    }
}
