namespace IxneMex
{
    partial class Emissao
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
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(10, 10);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(200, 40);
            this.button1.Text = "Mapa de IVA";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Emissao
            // 
            this.ClientSize = new System.Drawing.Size(300, 120);
            this.Controls.Add(this.button1);
            this.Name = "Emissao";
            this.Text = "Emissao";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Button button1;
    }
}
