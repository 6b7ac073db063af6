namespace IxneMex
{
    partial class ChangeQ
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

        private System.Windows.Forms.Label Lbl(string text, int y)
        {
            System.Windows.Forms.Label l = new System.Windows.Forms.Label();
            l.AutoSize = true;
            l.Text = text;
            l.Location = new System.Drawing.Point(12, y + 3);
            this.Controls.Add(l);
            return l;
        }

        private System.Windows.Forms.TextBox Txt(string name, int y)
        {
            System.Windows.Forms.TextBox t = new System.Windows.Forms.TextBox();
            t.Name = name;
            t.Font = new System.Drawing.Font("Verdana", 12F);
            t.Location = new System.Drawing.Point(130, y);
            t.Size = new System.Drawing.Size(160, 27);
            this.Controls.Add(t);
            return t;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox1.Location = new System.Drawing.Point(300, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(150, 150);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.Controls.Add(this.pictureBox1);
            Lbl("Nome", 12); this.txtName = Txt("txtName", 12); this.txtName.ReadOnly = true;
            Lbl("Cod", 44); this.txtCod = Txt("txtCod", 44); this.txtCod.ReadOnly = true;
            Lbl("Preco original", 76); this.txtPrecoOriginal = Txt("txtPrecoOriginal", 76); this.txtPrecoOriginal.ReadOnly = true;
            Lbl("Desconto %", 108); this.txtDesconto = Txt("txtDesconto", 108);
            Lbl("Preco", 140); this.txtPrecoC = Txt("txtPrecoC", 140);
            Lbl("Quanti", 172); this.txtQuanti = Txt("txtQuanti", 172);
            Lbl("Total", 204); this.lblTotal = Lbl("0", 204); this.lblTotal.Location = new System.Drawing.Point(130, 207); this.lblTotal.Name = "lblTotal";
            this.txtDesconto.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtPrecoC.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtQuanti.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.button1 = new System.Windows.Forms.Button();
            this.button1.Location = new System.Drawing.Point(300, 196);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(150, 36);
            this.button1.Text = "OK";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.Controls.Add(this.button1);
            this.ClientSize = new System.Drawing.Size(462, 244);
            this.KeyPreview = true;
            this.Name = "ChangeQ";
            this.Text = "ChangeQ";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ChangeQ_KeyUp);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.TextBox txtQuanti;
        public System.Windows.Forms.TextBox txtPrecoOriginal;
        public System.Windows.Forms.TextBox txtDesconto;
        public System.Windows.Forms.TextBox txtPrecoC;
        public System.Windows.Forms.TextBox txtCod;
        public System.Windows.Forms.TextBox txtName;
        public System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Button button1;
    }
}
