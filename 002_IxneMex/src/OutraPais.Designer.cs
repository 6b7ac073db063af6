namespace IxneMex
{
    partial class OutraPais
    {
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(10, 14);
            this.label1.Size = new System.Drawing.Size(110, 20);
            this.label1.Text = "País (código):";
            this.comboBox1.Items.AddRange(new object[] { "PT", "BR", "AO", "GW", "ST", "MZ", "SN", "ES", "FR", "IT", "NL", "LU", "US", "CN" });
            this.comboBox1.Location = new System.Drawing.Point(120, 10);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(80, 22);
            this.button1.Location = new System.Drawing.Point(210, 9);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(70, 26);
            this.button1.Text = "OK";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.ClientSize = new System.Drawing.Size(290, 45);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.button1);
            this.Name = "OutraPais";
            this.Text = "Outro país";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OutraPais_FormClosed);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button button1;
    }
}
