using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>
    /// Creates a proforma (paihao with proforma=1, lines in paihaox) from the lines of the sale
    /// window (iniciar), with the customer in cliente/nif/tel/kehuid; label5 holds the total.
    /// In invoice mode (isfromfatura) btnFatura hands the customer to the invoice window Form17.
    /// The sale window was hidden by the caller and is shown again on close.
    /// </summary>
    public partial class ProformaCria : Form
    {
        public bool isfromfatura = false;
        zhu f1 = (zhu)Application.OpenForms["zhu"];

        public ProformaCria()
        {
            InitializeComponent();
        }

        public void iniciar()
        {
            dataGridView1.Rows.Clear();
            for (int i = 0; i < f1.dataGridView1.Rows.Count; i++)
            {
                DataGridViewCellCollection c = f1.dataGridView1.Rows[i].Cells;
                dataGridView1.Rows.Add(c[0].Value, c[1].Value, c[2].Value, c[3].Value, c[4].Value, c[5].Value, c[6].Value, c[7].Value, c[8].Value, c[15].Value, c[17].Value);
            }
        }


        private void button1_Click(object sender, EventArgs e)
        {
            object[][] linhas = new object[dataGridView1.Rows.Count][];
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                DataGridViewCellCollection c = row.Cells;
                linhas[row.Index] = new object[] { c[0].Value, c[1].Value, c[2].Value, c[3].Value, c[4].Value, c[5].Value, c[6].Value, c[7].Value, c[8].Value, c[9].Value, c[10].Value };
            }
            string paihao = Wait.guarda(f1, 1, descrip.Text.Trim(), cliente.Text.Trim(), Class1.num(label5.Text), (int)Class1.num(kehuid.Text), linhas);
            f1.dataGridView1.Rows.Clear();
            f1.button7_Click(sender, e);
            f1.label13.Text = "Proforma " + paihao;
            Close();
        }

        private void btnFatura_Click(object sender, EventArgs e)
        {
            Form17 f = Class2.checkFormOpen("Form17") ? (Form17)Application.OpenForms["Form17"] : new Form17();
            f.Show();
            f.BringToFront();
            f.cliente.Text = cliente.Text;
            f.nif.Text = nif.Text;
            f.tel.Text = tel.Text;
            f.kehuid.Text = kehuid.Text;
            Close();
        }

        private void ProformaCria_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (f1 != null && !f1.IsDisposed)
            {
                f1.Show();
            }
        }
    }
}
