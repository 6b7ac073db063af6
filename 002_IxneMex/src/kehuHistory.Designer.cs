namespace IxneMex
{
    partial class kehuHistory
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtkehuid = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtnome = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtVipcod = new System.Windows.Forms.TextBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 20);
            this.label1.Text = "ID";
            // 
            // txtkehuid
            // 
            this.txtkehuid.Location = new System.Drawing.Point(50, 10);
            this.txtkehuid.Name = "txtkehuid";
            this.txtkehuid.Size = new System.Drawing.Size(100, 22);
            this.txtkehuid.ReadOnly = true;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(170, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 20);
            this.label2.Text = "Nome";
            // 
            // txtnome
            // 
            this.txtnome.Location = new System.Drawing.Point(220, 10);
            this.txtnome.Name = "txtnome";
            this.txtnome.Size = new System.Drawing.Size(250, 22);
            this.txtnome.ReadOnly = true;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(490, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 20);
            this.label3.Text = "VIP";
            // 
            // txtVipcod
            // 
            this.txtVipcod.Location = new System.Drawing.Point(530, 10);
            this.txtVipcod.Name = "txtVipcod";
            this.txtVipcod.Size = new System.Drawing.Size(150, 22);
            this.txtVipcod.ReadOnly = true;
            // 
            // dataGridView1
            // 
            this.dataGridView1.Location = new System.Drawing.Point(10, 45);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(880, 250);
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ReadOnly = true;
            // 
            // dataGridView2
            // 
            this.dataGridView2.Location = new System.Drawing.Point(10, 300);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.Size = new System.Drawing.Size(880, 250);
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.ReadOnly = true;
            // 
            // kehuHistory
            // 
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtkehuid);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtnome);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtVipcod);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.dataGridView2);
            this.Name = "kehuHistory";
            this.Text = "Historia de Cliente";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txtkehuid;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txtnome;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtVipcod;
        public System.Windows.Forms.DataGridView dataGridView1;
        public System.Windows.Forms.DataGridView dataGridView2;
    }
}
