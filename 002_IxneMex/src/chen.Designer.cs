namespace IxneMex
{
    partial class chen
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
            gongjin = new System.Windows.Forms.TextBox();
            TextBox1 = new System.Windows.Forms.TextBox();
            System.Windows.Forms.Label l1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label l2 = new System.Windows.Forms.Label();
            l1.Text = "Kg";
            l1.AutoSize = true;
            l1.Location = new System.Drawing.Point(10, 15);
            l2.Text = "Cod";
            l2.AutoSize = true;
            l2.Location = new System.Drawing.Point(10, 55);
            gongjin.Name = "gongjin";
            gongjin.Location = new System.Drawing.Point(60, 10);
            gongjin.Size = new System.Drawing.Size(160, 26);
            gongjin.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            gongjin.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gongjin_KeyUp);
            TextBox1.Name = "TextBox1";
            TextBox1.Location = new System.Drawing.Point(60, 50);
            TextBox1.Size = new System.Drawing.Size(160, 26);
            TextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            TextBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox1_KeyUp);
            Controls.Add(l1);
            Controls.Add(l2);
            Controls.Add(gongjin);
            Controls.Add(TextBox1);
            ClientSize = new System.Drawing.Size(240, 90);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            TopMost = true;
            Name = "chen";
            Text = "Peso";
        }

        public System.Windows.Forms.TextBox gongjin;
        public System.Windows.Forms.TextBox TextBox1;
    }
}
