namespace IxneMex
{
    partial class JINDU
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
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.info = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(500, 40);
            this.info.AutoSize = true;
            this.info.Location = new System.Drawing.Point(12, 52);
            this.info.Name = "info";
            this.ClientSize = new System.Drawing.Size(500, 80);
            this.Controls.Add(this.info);
            this.Controls.Add(this.progressBar1);
            this.Name = "JINDU";
            this.Text = "JINDU";
            this.Load += new System.EventHandler(this.JINDU_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.ProgressBar progressBar1;
        public System.Windows.Forms.Label info;
    }
}
