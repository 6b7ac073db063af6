namespace IxneMex
{
    partial class webCame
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
            this.label1 = new System.Windows.Forms.Label();
            this.button5 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(380, 20);
            this.label1.Text = "Sem camera / no camera";
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(10, 60);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(120, 30);
            this.button5.Text = "Guardar";
            this.button5.Visible = false;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // webCame
            // 
            this.ClientSize = new System.Drawing.Size(420, 200);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button5);
            this.Name = "webCame";
            this.Text = "webCame";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Button button5;
    }
}
