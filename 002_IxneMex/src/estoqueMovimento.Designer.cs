namespace IxneMex
{
    partial class estoqueMovimento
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
            this.button1 = new System.Windows.Forms.Button();
            this.dataGridView3 = new System.Windows.Forms.DataGridView();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(10, 10);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(160, 30);
            this.button1.Text = "Loja relativa";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // dataGridView3
            // 
            this.dataGridView3.ReadOnly = true;
            this.dataGridView3.Location = new System.Drawing.Point(10, 50);
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.Size = new System.Drawing.Size(480, 340);
            this.dataGridView3.AllowUserToAddRows = false;
            this.dataGridView3.ColumnCount = 2;
            this.dataGridView3.Columns[0].HeaderText = "Loja";
            this.dataGridView3.Columns[1].HeaderText = "ID";
            // 
            // estoqueMovimento
            // 
            this.ClientSize = new System.Drawing.Size(500, 400);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dataGridView3);
            this.Name = "estoqueMovimento";
            this.Text = "Movimento de Estoque";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Button button1;
        public System.Windows.Forms.DataGridView dataGridView3;
    }
}
