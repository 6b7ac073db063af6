namespace IxneMex
{
    partial class expiraProSelectAndAviso
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            dataGridView1 = new System.Windows.Forms.DataGridView();
            dataGridView1.Name = "dataGridView1";
            dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.ReadOnly = true;
            dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(dataGridView1_CellDoubleClick);
            Controls.Add(dataGridView1);
            ClientSize = new System.Drawing.Size(700, 400);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Name = "expiraProSelectAndAviso";
            Text = "Produto expira: duplo clique no lote / 双击选择批号";
        }

        public System.Windows.Forms.DataGridView dataGridView1;
    }
}
