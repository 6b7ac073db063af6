namespace IxneMex
{
    partial class DownloadR2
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
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(10, 10);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(250, 40);
            this.button1.Text = "Valor de Inventario";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(10, 55);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(250, 40);
            this.button2.Text = "Valor da Loja";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // DownloadR2
            // 
            this.ClientSize = new System.Drawing.Size(280, 120);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Name = "DownloadR2";
            this.Text = "Valor de Loja e Estoque";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Button button1;
        public System.Windows.Forms.Button button2;
    }
}
