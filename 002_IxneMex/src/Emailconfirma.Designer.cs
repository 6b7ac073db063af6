namespace IxneMex
{
    partial class Emailconfirma
    {
        private void InitializeComponent()
        {
            this.txtemail = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtcodigo = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.txtemail.Location = new System.Drawing.Point(10, 15);
            this.txtemail.Name = "txtemail";
            this.txtemail.Size = new System.Drawing.Size(290, 22);
            this.button1.Location = new System.Drawing.Point(310, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 28);
            this.button1.Text = "Enviar codigo";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.label1.Location = new System.Drawing.Point(10, 53);
            this.label1.Size = new System.Drawing.Size(60, 20);
            this.label1.Text = "Codigo:";
            this.txtcodigo.Location = new System.Drawing.Point(75, 50);
            this.txtcodigo.Name = "txtcodigo";
            this.txtcodigo.Size = new System.Drawing.Size(225, 22);
            this.button2.Location = new System.Drawing.Point(310, 47);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(100, 28);
            this.button2.Text = "Confirmar";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.ClientSize = new System.Drawing.Size(420, 90);
            this.Controls.Add(this.txtemail);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtcodigo);
            this.Controls.Add(this.button2);
            this.Name = "Emailconfirma";
            this.Text = "Emailconfirma";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.TextBox txtemail;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtcodigo;
        private System.Windows.Forms.Button button2;
    }
}
