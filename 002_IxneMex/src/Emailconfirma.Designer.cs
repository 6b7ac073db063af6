namespace IxneMex
{
    partial class Emailconfirma
    {
        private void InitializeComponent()
        {
            this.txtemail = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.txtemail.Location = new System.Drawing.Point(10, 15);
            this.txtemail.Name = "txtemail";
            this.txtemail.Size = new System.Drawing.Size(400, 22);
            this.ClientSize = new System.Drawing.Size(420, 60);
            this.Controls.Add(this.txtemail);
            this.Name = "Emailconfirma";
            this.Text = "Emailconfirma";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.TextBox txtemail;
    }
}
