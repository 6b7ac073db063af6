namespace IxneMex
{
    partial class Desconto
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
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtsubtotal = new System.Windows.Forms.TextBox();
            this.txtDesconto = new System.Windows.Forms.TextBox();
            this.txttotal = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.label1.Text = "Subtotal";
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.AutoSize = true;
            this.label2.Text = "Desconto";
            this.label2.Location = new System.Drawing.Point(12, 55);
            this.label2.AutoSize = true;
            this.label3.Text = "Total";
            this.label3.Location = new System.Drawing.Point(12, 95);
            this.label3.AutoSize = true;
            this.txtsubtotal.Name = "txtsubtotal";
            this.txtsubtotal.ReadOnly = true;
            this.txtsubtotal.Location = new System.Drawing.Point(110, 10);
            this.txtsubtotal.Size = new System.Drawing.Size(150, 26);
            this.txtDesconto.Name = "txtDesconto";
            this.txtDesconto.Location = new System.Drawing.Point(110, 50);
            this.txtDesconto.Size = new System.Drawing.Size(150, 26);
            this.txtDesconto.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_KeyUp);
            this.txttotal.Name = "txttotal";
            this.txttotal.Location = new System.Drawing.Point(110, 90);
            this.txttotal.Size = new System.Drawing.Size(150, 26);
            this.txttotal.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_KeyUp);
            this.ClientSize = new System.Drawing.Size(280, 130);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtsubtotal);
            this.Controls.Add(this.txtDesconto);
            this.Controls.Add(this.txttotal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Name = "Desconto";
            this.Text = "Desconto";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtsubtotal;
        public System.Windows.Forms.TextBox txtDesconto;
        public System.Windows.Forms.TextBox txttotal;
    }
}
