namespace IxneMex
{
    partial class kehu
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
            this.name = new System.Windows.Forms.TextBox();
            this.vipcod = new System.Windows.Forms.TextBox();
            this.nif = new System.Windows.Forms.TextBox();
            this.tel = new System.Windows.Forms.TextBox();
            this.movel = new System.Windows.Forms.TextBox();
            this.zheke = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            string[] caps = { "Nome", "Cod VIP", "NIF", "Tel", "Movel", "Desconto%(100=sem)" };
            System.Windows.Forms.TextBox[] boxes = { this.name, this.vipcod, this.nif, this.tel, this.movel, this.zheke };
            for (int i = 0; i < caps.Length; i++)
            {
                System.Windows.Forms.Label l = new System.Windows.Forms.Label();
                l.Text = caps[i];
                l.AutoSize = true;
                l.Location = new System.Drawing.Point(12, 15 + 36 * i);
                this.Controls.Add(l);
                boxes[i].Location = new System.Drawing.Point(150, 12 + 36 * i);
                boxes[i].Size = new System.Drawing.Size(250, 26);
                this.Controls.Add(boxes[i]);
            }
            this.name.Name = "name";
            this.vipcod.Name = "vipcod";
            this.nif.Name = "nif";
            this.tel.Name = "tel";
            this.movel.Name = "movel";
            this.zheke.Name = "zheke";
            this.zheke.Text = "100";
            this.button1.Name = "button1";
            this.button1.Text = "Guardar";
            this.button1.Location = new System.Drawing.Point(150, 230);
            this.button1.Size = new System.Drawing.Size(120, 34);
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.Controls.Add(this.button1);
            this.ClientSize = new System.Drawing.Size(420, 280);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Name = "kehu";
            this.Text = "Cliente";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.TextBox name;
        public System.Windows.Forms.TextBox vipcod;
        public System.Windows.Forms.TextBox nif;
        public System.Windows.Forms.TextBox tel;
        public System.Windows.Forms.TextBox movel;
        public System.Windows.Forms.TextBox zheke;
        private System.Windows.Forms.Button button1;
    }
}
