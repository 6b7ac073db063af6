namespace IxneMex
{
    partial class TVEpdf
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
            txtTotal = new System.Windows.Forms.TextBox();
            txtTotal.Name = "txtTotal";
            txtTotal.ReadOnly = true;
            txtTotal.Location = new System.Drawing.Point(10, 10);
            txtTotal.Size = new System.Drawing.Size(200, 26);
            Controls.Add(txtTotal);
            label1 = new System.Windows.Forms.Label();
            label1.Text = "Entrega";
            label1.Location = new System.Drawing.Point(10, 50);
            label1.Size = new System.Drawing.Size(80, 26);
            Controls.Add(label1);
            entrega = new System.Windows.Forms.TextBox();
            entrega.Name = "entrega";
            entrega.Location = new System.Drawing.Point(90, 50);
            entrega.Size = new System.Drawing.Size(120, 26);
            Controls.Add(entrega);
            button1 = new System.Windows.Forms.Button();
            button1.Name = "button1";
            button1.Text = "OK";
            button1.Location = new System.Drawing.Point(10, 90);
            button1.Size = new System.Drawing.Size(200, 40);
            button1.Click += new System.EventHandler(this.button1_Click);
            Controls.Add(button1);
            AcceptButton = button1;
            ClientSize = new System.Drawing.Size(220, 140);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Name = "TVEpdf";
            Text = "TVE A5";
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TVEpdf_FormClosed);
        }

        public System.Windows.Forms.TextBox txtTotal;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox entrega;
        private System.Windows.Forms.Button button1;
    }
}
