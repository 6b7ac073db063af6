namespace IxneMex
{
    partial class EmailSend
    {
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.txtBody = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(10, 13);
            this.label1.Size = new System.Drawing.Size(70, 20);
            this.label1.Text = "Para:";
            this.label2.Location = new System.Drawing.Point(10, 43);
            this.label2.Size = new System.Drawing.Size(70, 20);
            this.label2.Text = "Anexo:";
            this.label3.Location = new System.Drawing.Point(10, 73);
            this.label3.Size = new System.Drawing.Size(70, 20);
            this.label3.Text = "Assunto:";
            this.textBox1.Location = new System.Drawing.Point(85, 10);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(420, 22);
            this.textBox2.Location = new System.Drawing.Point(85, 40);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(420, 22);
            this.txtSubject.Location = new System.Drawing.Point(85, 70);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(420, 22);
            this.txtBody.Location = new System.Drawing.Point(10, 100);
            this.txtBody.Multiline = true;
            this.txtBody.Name = "txtBody";
            this.txtBody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtBody.Size = new System.Drawing.Size(495, 220);
            this.button1.Location = new System.Drawing.Point(405, 328);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 28);
            this.button1.Text = "Enviar";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.ClientSize = new System.Drawing.Size(520, 365);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.txtSubject);
            this.Controls.Add(this.txtBody);
            this.Controls.Add(this.button1);
            this.Name = "EmailSend";
            this.Text = "Email";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox textBox1;
        public System.Windows.Forms.TextBox textBox2;
        public System.Windows.Forms.TextBox txtSubject;
        public System.Windows.Forms.TextBox txtBody;
        private System.Windows.Forms.Button button1;
    }
}
