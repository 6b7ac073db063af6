namespace IxneMex
{
    partial class pinmu2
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
            this.txtRecibi = new System.Windows.Forms.Label();
            this.txtTroco = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 24F);
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Text = "Recebido:";
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 24F);
            this.label2.Location = new System.Drawing.Point(20, 90);
            this.label2.Name = "label2";
            this.label2.Text = "Troco:";
            this.txtRecibi.AutoSize = true;
            this.txtRecibi.Font = new System.Drawing.Font("Verdana", 24F, System.Drawing.FontStyle.Bold);
            this.txtRecibi.Location = new System.Drawing.Point(240, 20);
            this.txtRecibi.Name = "txtRecibi";
            this.txtRecibi.Text = "0";
            this.txtTroco.AutoSize = true;
            this.txtTroco.Font = new System.Drawing.Font("Verdana", 24F, System.Drawing.FontStyle.Bold);
            this.txtTroco.Location = new System.Drawing.Point(240, 90);
            this.txtTroco.Name = "txtTroco";
            this.txtTroco.Text = "0";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 170);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtRecibi);
            this.Controls.Add(this.txtTroco);
            this.Name = "pinmu2";
            this.Text = "Cliente";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label txtRecibi;
        public System.Windows.Forms.Label txtTroco;
    }
}
