namespace IxneMex.localwait
{
    partial class localwaitX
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
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView1.ColumnCount = 3;
            dataGridView1.Columns[0].HeaderText = "Numero";
            dataGridView1.Columns[1].HeaderText = "Descricao";
            dataGridView1.Columns[2].HeaderText = "Data";
            dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            Controls.Add(dataGridView1);
            ClientSize = new System.Drawing.Size(500, 400);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Name = "localwaitX";
            Text = "Wait local";
            Load += new System.EventHandler(this.localwaitX_Load);
        }

        public System.Windows.Forms.DataGridView dataGridView1;
    }
}
