namespace IxneMex
{
    partial class PCM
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
            this.txtIdCLIENTE = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtNome = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtContacto = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtvipcod = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPoint = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPoint2 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.Text = "ID Cliente";
            // 
            // txtIdCLIENTE
            // 
            this.txtIdCLIENTE.Location = new System.Drawing.Point(120, 10);
            this.txtIdCLIENTE.Name = "txtIdCLIENTE";
            this.txtIdCLIENTE.Size = new System.Drawing.Size(200, 22);
            this.txtIdCLIENTE.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtIdCLIENTE_KeyUp);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.Text = "Nome";
            // 
            // txtNome
            // 
            this.txtNome.Location = new System.Drawing.Point(120, 40);
            this.txtNome.Name = "txtNome";
            this.txtNome.Size = new System.Drawing.Size(200, 22);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 20);
            this.label3.Text = "Contacto";
            // 
            // txtContacto
            // 
            this.txtContacto.Location = new System.Drawing.Point(120, 70);
            this.txtContacto.Name = "txtContacto";
            this.txtContacto.Size = new System.Drawing.Size(200, 22);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 102);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 20);
            this.label4.Text = "VIP";
            // 
            // txtvipcod
            // 
            this.txtvipcod.Location = new System.Drawing.Point(120, 100);
            this.txtvipcod.Name = "txtvipcod";
            this.txtvipcod.Size = new System.Drawing.Size(200, 22);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 132);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 20);
            this.label5.Text = "Pontos";
            // 
            // txtPoint
            // 
            this.txtPoint.Location = new System.Drawing.Point(120, 130);
            this.txtPoint.Name = "txtPoint";
            this.txtPoint.Size = new System.Drawing.Size(200, 22);
            this.txtPoint.ReadOnly = true;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 162);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 20);
            this.label6.Text = "Pagar pontos";
            // 
            // txtPoint2
            // 
            this.txtPoint2.Location = new System.Drawing.Point(120, 160);
            this.txtPoint2.Name = "txtPoint2";
            this.txtPoint2.Size = new System.Drawing.Size(200, 22);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(120, 195);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(120, 30);
            this.button1.Text = "Pagar";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // PCM
            // 
            this.ClientSize = new System.Drawing.Size(420, 260);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtIdCLIENTE);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtNome);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtContacto);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtvipcod);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtPoint);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtPoint2);
            this.Controls.Add(this.button1);
            this.Name = "PCM";
            this.Text = "Point Pay";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txtIdCLIENTE;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txtNome;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtContacto;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox txtvipcod;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox txtPoint;
        public System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox txtPoint2;
        public System.Windows.Forms.Button button1;
    }
}
