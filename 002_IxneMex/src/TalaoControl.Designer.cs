namespace IxneMex
{
    partial class TalaoControl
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
            panel1 = new System.Windows.Forms.Panel();
            panel2 = new System.Windows.Forms.Panel();
            label1 = new System.Windows.Forms.Label();
            txtTotal = new System.Windows.Forms.TextBox();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            panel1.Name = "panel1";
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Height = 60;
            label1.Name = "label1";
            label1.Text = "Talao de Control";
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            label1.Location = new System.Drawing.Point(10, 15);
            txtTotal.Name = "txtTotal";
            txtTotal.ReadOnly = true;
            txtTotal.Location = new System.Drawing.Point(300, 15);
            txtTotal.Size = new System.Drawing.Size(150, 26);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(txtTotal);
            panel2.Name = "panel2";
            panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel2.Height = 60;
            panel2.Visible = false;
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            Controls.Add(tableLayoutPanel2);
            Controls.Add(panel2);
            Controls.Add(panel1);
            ClientSize = new System.Drawing.Size(600, 400);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Name = "TalaoControl";
            Text = "Talao de Control";
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TalaoControl_FormClosed);
        }

        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txtTotal;
        public System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    }
}
