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
            button1 = new System.Windows.Forms.Button();
            panel1 = new System.Windows.Forms.FlowLayoutPanel();
            panel2 = new System.Windows.Forms.FlowLayoutPanel();
            checkCorSize.Name = "checkCorSize";
            checkCorSize.Text = "Cor/Size";
            checkCorSize.AutoSize = true;
            checkCorSize.Location = new System.Drawing.Point(10, 10);
            button1.Name = "button1";
            button1.Text = "Pagar";
            button1.Location = new System.Drawing.Point(290, 4);
            button1.Size = new System.Drawing.Size(100, 32);
            button1.Click += new System.EventHandler(button1_Click);
            // categories (tipo) of the local products
            panel1.Name = "panel1";
            panel1.AutoScroll = true;
            panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel1.Location = new System.Drawing.Point(0, 40);
            panel1.Size = new System.Drawing.Size(400, 160);
            // products of the clicked category
            panel2.Name = "panel2";
            panel2.AutoScroll = true;
            panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            panel2.Location = new System.Drawing.Point(0, 205);
            panel2.Size = new System.Drawing.Size(400, 395);
            Controls.Add(checkCorSize);
            Controls.Add(button1);
            Controls.Add(panel1);
            Controls.Add(panel2);
            ClientSize = new System.Drawing.Size(400, 600);
            Name = "Tiposhow";
            Text = "Menu";
        }

        public System.Windows.Forms.CheckBox checkCorSize;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.FlowLayoutPanel panel1;
        private System.Windows.Forms.FlowLayoutPanel panel2;
    }
}
