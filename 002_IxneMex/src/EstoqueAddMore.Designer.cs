namespace IxneMex
{
    partial class EstoqueAddMore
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
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 20);
            this.label1.Text = "Produto";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(80, 10);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(200, 22);
            this.textBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyUp);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(300, 6);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(120, 30);
            this.button2.Text = "Guardar";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(200, 20);
            this.label2.Text = "Armazem";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(460, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(200, 20);
            this.label3.Text = "Loja";
            // 
            // dataGridView1
            // 
            this.dataGridView1.Location = new System.Drawing.Point(10, 70);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(440, 480);
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ColumnCount = 4;
            this.dataGridView1.Columns[0].HeaderText = "Item";
            this.dataGridView1.Columns[1].HeaderText = "Cod";
            this.dataGridView1.Columns[2].HeaderText = "Estoque";
            this.dataGridView1.Columns[3].HeaderText = "Adiciona";
            // 
            // dataGridView2
            // 
            this.dataGridView2.Location = new System.Drawing.Point(460, 70);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.Size = new System.Drawing.Size(430, 480);
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.ColumnCount = 4;
            this.dataGridView2.Columns[0].HeaderText = "Item";
            this.dataGridView2.Columns[1].HeaderText = "Cod";
            this.dataGridView2.Columns[2].HeaderText = "Estoque Loja";
            this.dataGridView2.Columns[3].HeaderText = "Adiciona";
            // 
            // EstoqueAddMore
            // 
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.dataGridView2);
            this.Name = "EstoqueAddMore";
            this.Text = "Adiciona Estoque";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox textBox1;
        public System.Windows.Forms.Button button2;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.DataGridView dataGridView1;
        public System.Windows.Forms.DataGridView dataGridView2;
    }
}
