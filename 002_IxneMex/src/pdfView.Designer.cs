namespace IxneMex
{
    partial class pdfView
    {
        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelPath = new System.Windows.Forms.Label();
            this.buttonOpen = new System.Windows.Forms.Button();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Controls.Add(this.labelPath);
            this.flowLayoutPanel1.Controls.Add(this.buttonOpen);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.WrapContents = false;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.labelPath.AutoSize = true;
            this.labelPath.Name = "labelPath";
            this.labelPath.Visible = false;
            this.buttonOpen.AutoSize = true;
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Text = "Abrir";
            this.buttonOpen.Visible = false;
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            this.ClientSize = new System.Drawing.Size(640, 800);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "pdfView";
            this.Text = "PDF";
            this.Shown += new System.EventHandler(this.pdfView_Shown);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label labelPath;
        private System.Windows.Forms.Button buttonOpen;
    }
}
