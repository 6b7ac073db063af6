namespace IxneMex
{
    partial class mixpay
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
            this.txttotal = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDinheiro = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtVint4 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCheque = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtTransferencia = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Text = "Total";
            this.txttotal.Location = new System.Drawing.Point(150, 15);
            this.txttotal.Name = "txttotal";
            this.txttotal.Size = new System.Drawing.Size(150, 23);
            this.txttotal.ReadOnly = true;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 53);
            this.label2.Name = "label2";
            this.label2.Text = "DINHEIRO";
            this.txtDinheiro.Location = new System.Drawing.Point(150, 50);
            this.txtDinheiro.Name = "txtDinheiro";
            this.txtDinheiro.Size = new System.Drawing.Size(150, 23);
            this.txtDinheiro.Tag = "DINHEIRO";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 88);
            this.label3.Name = "label3";
            this.label3.Text = "VINT4";
            this.txtVint4.Location = new System.Drawing.Point(150, 85);
            this.txtVint4.Name = "txtVint4";
            this.txtVint4.Size = new System.Drawing.Size(150, 23);
            this.txtVint4.Tag = "VINT4";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 123);
            this.label4.Name = "label4";
            this.label4.Text = "CHEQUE";
            this.txtCheque.Location = new System.Drawing.Point(150, 120);
            this.txtCheque.Name = "txtCheque";
            this.txtCheque.Size = new System.Drawing.Size(150, 23);
            this.txtCheque.Tag = "CHEQUE";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 158);
            this.label5.Name = "label5";
            this.label5.Text = "TRANSFERÊNCIA";
            this.txtTransferencia.Location = new System.Drawing.Point(150, 155);
            this.txtTransferencia.Name = "txtTransferencia";
            this.txtTransferencia.Size = new System.Drawing.Size(150, 23);
            this.txtTransferencia.Tag = "TRANSFERÊNCIA";
            this.button1.Location = new System.Drawing.Point(200, 195);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 35);
            this.button1.Text = "OK";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txttotal);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtDinheiro);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtVint4);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtCheque);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtTransferencia);
            this.Controls.Add(this.button1);
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 245);
            this.Name = "mixpay";
            this.Text = "Pagamento misto";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.mixpay_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txttotal;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtDinheiro;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtVint4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCheque;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtTransferencia;
        private System.Windows.Forms.Button button1;
    }
}
