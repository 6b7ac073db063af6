namespace IxneMex
{
    partial class kehushow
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
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            this.textBox1.Name = "textBox1";
            this.textBox1.Location = new System.Drawing.Point(8, 8);
            this.textBox1.Size = new System.Drawing.Size(300, 26);
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyUp);
            this.button1.Name = "button1";
            this.button1.Text = "Pesquisa";
            this.button1.Location = new System.Drawing.Point(316, 6);
            this.button1.Size = new System.Drawing.Size(100, 30);
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Height = 44;
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.button1);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnCount = 8;
            string[] heads = { "ID", "Nome", "VIP", "NIF", "Tel", "Movel", "Ponto", "Desconto%" };
            for (int i = 0; i < heads.Length; i++)
            {
                this.dataGridView1.Columns[i].HeaderText = heads[i];
            }
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyUp);
            this.ClientSize = new System.Drawing.Size(700, 420);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel1);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Name = "kehushow";
            this.Text = "Cliente";
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.TextBox textBox1;
        public System.Windows.Forms.Button button1;
        public System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Panel panel1;
    }
}
