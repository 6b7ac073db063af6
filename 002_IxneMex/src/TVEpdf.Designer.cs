namespace IxneMex
{
    partial class TVEpdf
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
            txtTotal = new System.Windows.Forms.TextBox();
            txtTotal.Name = "txtTotal";
            txtTotal.ReadOnly = true;
            txtTotal.Location = new System.Drawing.Point(10, 10);
            txtTotal.Size = new System.Drawing.Size(200, 26);
            Controls.Add(txtTotal);
            ClientSize = new System.Drawing.Size(600, 400);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Name = "TVEpdf";
            Text = "TVE A5";
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TVEpdf_FormClosed);
        }

        public System.Windows.Forms.TextBox txtTotal;
    }
}
