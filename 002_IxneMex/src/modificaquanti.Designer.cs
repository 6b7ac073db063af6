namespace IxneMex
{
    partial class modificaquanti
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
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.precocX = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.label1.Text = "Quanti";
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.AutoSize = true;
            this.label2.Text = "Desconto %";
            this.label2.Location = new System.Drawing.Point(12, 55);
            this.label2.AutoSize = true;
            this.label3.Text = "Preco";
            this.label3.Location = new System.Drawing.Point(12, 95);
            this.label3.AutoSize = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.Location = new System.Drawing.Point(110, 10);
            this.textBox2.Size = new System.Drawing.Size(150, 26);
            this.textBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBox2.Click += new System.EventHandler(this.textBox2_Click);
            this.textBox2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.box_KeyUp);
            this.textBox1.Name = "textBox1";
            this.textBox1.Location = new System.Drawing.Point(110, 50);
            this.textBox1.Size = new System.Drawing.Size(150, 26);
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBox1.Click += new System.EventHandler(this.textBox1_Click);
            this.textBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.box_KeyUp);
            this.precocX.Name = "precocX";
            this.precocX.Location = new System.Drawing.Point(110, 90);
            this.precocX.Size = new System.Drawing.Size(150, 26);
            this.precocX.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.precocX.Click += new System.EventHandler(this.precocX_Click);
            this.precocX.KeyUp += new System.Windows.Forms.KeyEventHandler(this.box_KeyUp);
            this.ClientSize = new System.Drawing.Size(280, 130);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.precocX);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Name = "modificaquanti";
            this.Text = "Modifica";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox textBox2;
        public System.Windows.Forms.TextBox textBox1;
        public System.Windows.Forms.TextBox precocX;
    }
}
