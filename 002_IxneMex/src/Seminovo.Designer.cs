namespace IxneMex
{
    partial class Seminovo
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

        private System.Windows.Forms.TextBox Txt(string name, int y, int h)
        {
            System.Windows.Forms.TextBox t = new System.Windows.Forms.TextBox();
            t.Name = name;
            t.Location = new System.Drawing.Point(12, y);
            t.Size = new System.Drawing.Size(300, h);
            t.Multiline = h > 20;
            this.Controls.Add(t);
            return t;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.txtItemp = Txt("txtItemp", 12, 20);
            this.txtCodigo = Txt("txtCodigo", 40, 20);
            this.tipoP = Txt("tipoP", 68, 20);
            this.txtPreco = Txt("txtPreco", 96, 20);
            this.txtdescripP = Txt("txtdescripP", 124, 120);
            this.ClientSize = new System.Drawing.Size(324, 256);
            this.Name = "Seminovo";
            this.Text = "Seminovo";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.TextBox txtItemp;
        public System.Windows.Forms.TextBox txtdescripP;
        public System.Windows.Forms.TextBox txtCodigo;
        public System.Windows.Forms.TextBox tipoP;
        public System.Windows.Forms.TextBox txtPreco;
    }
}
