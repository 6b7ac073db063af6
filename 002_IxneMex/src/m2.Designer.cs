namespace IxneMex
{
    partial class m2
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

        private System.Windows.Forms.TextBox Txt(string name, string label, int y)
        {
            System.Windows.Forms.Label l = new System.Windows.Forms.Label();
            l.AutoSize = true;
            l.Text = label;
            l.Location = new System.Drawing.Point(12, y + 3);
            this.Controls.Add(l);
            System.Windows.Forms.TextBox t = new System.Windows.Forms.TextBox();
            t.Name = name;
            t.Location = new System.Drawing.Point(110, y);
            t.Size = new System.Drawing.Size(160, 20);
            this.Controls.Add(t);
            return t;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.cod = Txt("cod", "Cod", 12); this.cod.ReadOnly = true;
            this.item = Txt("item", "Item", 40); this.item.ReadOnly = true;
            this.preco = Txt("preco", "Preco/m2", 68);
            this.jinjia = Txt("jinjia", "Custo", 96); this.jinjia.ReadOnly = true;
            this.txtLargura = Txt("txtLargura", "Largura/Quanti", 124);
            this.txtComprimento = Txt("txtComprimento", "Comprimento", 152); this.txtComprimento.Enabled = false;
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(12, 184);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Text = "m2";
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            this.Controls.Add(this.checkBox1);
            this.button1 = new System.Windows.Forms.Button();
            this.button1.Location = new System.Drawing.Point(110, 180);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(160, 32);
            this.button1.Text = "OK";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.Controls.Add(this.button1);
            this.AcceptButton = this.button1;
            this.ClientSize = new System.Drawing.Size(284, 224);
            this.Name = "m2";
            this.Text = "m2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.TextBox cod;
        public System.Windows.Forms.TextBox item;
        public System.Windows.Forms.TextBox preco;
        public System.Windows.Forms.TextBox jinjia;
        public System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.TextBox txtLargura;
        private System.Windows.Forms.TextBox txtComprimento;
        private System.Windows.Forms.Button button1;
    }
}
