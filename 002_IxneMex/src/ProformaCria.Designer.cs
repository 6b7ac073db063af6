namespace IxneMex
{
    partial class ProformaCria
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
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cliente = new System.Windows.Forms.TextBox();
            this.nif = new System.Windows.Forms.TextBox();
            this.tel = new System.Windows.Forms.TextBox();
            this.descrip = new System.Windows.Forms.TextBox();
            this.kehuid = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.button1 = new System.Windows.Forms.Button();
            this.btnFatura = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.ColumnCount = 11;
            string[] heads = { "Cod", "Item", "Quanti", "Preco", "Desconto%", "PrecoD", "Valor", "Isento", "Custo", "isentoCod", "Unid" };
            for (int i = 0; i < heads.Length; i++)
            {
                this.dataGridView1.Columns[i].HeaderText = heads[i];
            }
            this.dataGridView1.Columns[8].Visible = false;
            this.dataGridView1.Columns[9].Visible = false;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.AutoSize = true;
            this.panel1.ColumnCount = 4;
            this.panel1.RowCount = 4;
            string[] caps = { "Cliente", "NIF", "Tel", "Descricao" };
            System.Windows.Forms.Control[] boxes = { this.cliente, this.nif, this.tel, this.descrip };
            for (int i = 0; i < caps.Length; i++)
            {
                System.Windows.Forms.Label l = new System.Windows.Forms.Label();
                l.Text = caps[i];
                l.AutoSize = true;
                this.panel1.Controls.Add(l, 0, i);
                boxes[i].Size = new System.Drawing.Size(250, 26);
                this.panel1.Controls.Add(boxes[i], 1, i);
            }
            this.cliente.Name = "cliente";
            this.nif.Name = "nif";
            this.tel.Name = "tel";
            this.descrip.Name = "descrip";
            this.kehuid.Name = "kehuid";
            this.kehuid.Text = "0";
            this.kehuid.AutoSize = true;
            this.panel1.Controls.Add(this.kehuid, 2, 0);
            this.label5.Name = "label5";
            this.label5.Text = "0";
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.panel1.Controls.Add(this.label5, 2, 1);
            this.label25.Name = "label25";
            this.label25.Text = "Fatura";
            this.label25.AutoSize = true;
            this.label25.Visible = false;
            this.panel1.Controls.Add(this.label25, 2, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.Visible = false;
            this.panel1.Controls.Add(this.pictureBox1, 3, 0);
            this.button1.Name = "button1";
            this.button1.Text = "Guardar Proforma";
            this.button1.Size = new System.Drawing.Size(140, 34);
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.panel1.Controls.Add(this.button1, 2, 3);
            this.btnFatura.Name = "btnFatura";
            this.btnFatura.Text = "Fatura";
            this.btnFatura.Size = new System.Drawing.Size(140, 34);
            this.btnFatura.Visible = false;
            this.btnFatura.Click += new System.EventHandler(this.btnFatura_Click);
            this.panel1.Controls.Add(this.btnFatura, 3, 3);
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel1);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Name = "ProformaCria";
            this.Text = "Cria Proforma";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProformaCria_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TableLayoutPanel panel1;
        public System.Windows.Forms.TextBox cliente;
        public System.Windows.Forms.TextBox nif;
        public System.Windows.Forms.TextBox tel;
        public System.Windows.Forms.TextBox descrip;
        public System.Windows.Forms.Label kehuid;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label label25;
        public System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.Button button1;
        public System.Windows.Forms.Button btnFatura;
    }
}
