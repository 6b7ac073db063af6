namespace IxneMex
{
    partial class Tiposhow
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
            checkCorSize = new System.Windows.Forms.CheckBox();
            checkCorSize.Name = "checkCorSize";
            checkCorSize.Text = "Cor/Size";
            checkCorSize.AutoSize = true;
            checkCorSize.Location = new System.Drawing.Point(10, 10);
            Controls.Add(checkCorSize);
            ClientSize = new System.Drawing.Size(400, 600);
            Name = "Tiposhow";
            Text = "Menu";
        }

        public System.Windows.Forms.CheckBox checkCorSize;
    }
}
