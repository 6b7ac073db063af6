namespace IxneMex
{
    partial class Wait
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Guardar";
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.textBox2);
            this.tabPage1.Controls.Add(this.button1);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Buscar";
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.textBox1);
            this.tabPage2.Controls.Add(this.button2);
            this.tabPage2.Controls.Add(this.button3);
            this.label1.Text = "Descricao";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 20);
            this.textBox2.Name = "textBox2";
            this.textBox2.Location = new System.Drawing.Point(100, 16);
            this.textBox2.Size = new System.Drawing.Size(250, 26);
            this.button1.Name = "button1";
            this.button1.Text = "Guardar";
            this.button1.Location = new System.Drawing.Point(100, 56);
            this.button1.Size = new System.Drawing.Size(120, 34);
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.label2.Text = "Numero";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 20);
            this.textBox1.Name = "textBox1";
            this.textBox1.Location = new System.Drawing.Point(100, 16);
            this.textBox1.Size = new System.Drawing.Size(250, 26);
            this.textBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyUp);
            this.button2.Name = "button2";
            this.button2.Text = "Buscar";
            this.button2.Location = new System.Drawing.Point(100, 56);
            this.button2.Size = new System.Drawing.Size(120, 34);
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.button3.Name = "button3";
            this.button3.Text = "Lista";
            this.button3.Location = new System.Drawing.Point(230, 56);
            this.button3.Size = new System.Drawing.Size(120, 34);
            this.button3.Click += new System.EventHandler(this.button3_Click);
            this.ClientSize = new System.Drawing.Size(400, 160);
            this.Controls.Add(this.tabControl1);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Name = "Wait";
            this.Text = "Wait";
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.TabControl tabControl1;
        public System.Windows.Forms.TabPage tabPage1;
        public System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
    }
}
