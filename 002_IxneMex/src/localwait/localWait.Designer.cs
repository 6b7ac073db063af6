namespace IxneMex.localwait
{
    partial class localWait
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
            textBox1 = new System.Windows.Forms.TextBox();
            button1 = new System.Windows.Forms.Button();
            System.Windows.Forms.Label l = new System.Windows.Forms.Label();
            l.Text = "Descricao";
            l.AutoSize = true;
            l.Location = new System.Drawing.Point(10, 15);
            textBox1.Name = "textBox1";
            textBox1.Location = new System.Drawing.Point(90, 10);
            textBox1.Size = new System.Drawing.Size(220, 26);
            button1.Name = "button1";
            button1.Text = "Guardar";
            button1.Location = new System.Drawing.Point(90, 45);
            button1.Size = new System.Drawing.Size(120, 34);
            button1.Click += new System.EventHandler(this.button1_Click);
            Controls.Add(l);
            Controls.Add(textBox1);
            Controls.Add(button1);
            ClientSize = new System.Drawing.Size(330, 90);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Name = "localWait";
            Text = "Wait local";
        }

        public System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button1;
    }
}
