namespace IxneMex
{
    partial class proSPU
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
            this.groupRelativo = new System.Windows.Forms.GroupBox();
            this.lblMainCod = new System.Windows.Forms.Label();
            this.mainitem = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtNewTipo = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.lblMainCod.AutoSize = true;
            this.lblMainCod.Location = new System.Drawing.Point(10, 20);
            this.lblMainCod.Name = "lblMainCod";
            this.mainitem.AutoSize = true;
            this.mainitem.Location = new System.Drawing.Point(10, 40);
            this.mainitem.Name = "mainitem";
            this.pictureBox1.Location = new System.Drawing.Point(10, 60);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(120, 120);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.groupRelativo.Controls.Add(this.lblMainCod);
            this.groupRelativo.Controls.Add(this.mainitem);
            this.groupRelativo.Controls.Add(this.pictureBox1);
            this.groupRelativo.Location = new System.Drawing.Point(12, 12);
            this.groupRelativo.Name = "groupRelativo";
            this.groupRelativo.Size = new System.Drawing.Size(300, 190);
            this.groupRelativo.Text = "SPU";
            this.groupRelativo.Visible = false;
            this.txtNewTipo.Location = new System.Drawing.Point(12, 210);
            this.txtNewTipo.Name = "txtNewTipo";
            this.txtNewTipo.Size = new System.Drawing.Size(300, 20);
            this.ClientSize = new System.Drawing.Size(324, 242);
            this.Controls.Add(this.groupRelativo);
            this.Controls.Add(this.txtNewTipo);
            this.Name = "proSPU";
            this.Text = "proSPU";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupRelativo;
        public System.Windows.Forms.Label lblMainCod;
        public System.Windows.Forms.Label mainitem;
        public System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.TextBox txtNewTipo;
    }
}
