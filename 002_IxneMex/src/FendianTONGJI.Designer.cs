namespace IxneMex
{
    partial class FendianTONGJI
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
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.button1 = new System.Windows.Forms.Button();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.SuspendLayout();
            // 
            // dataGridView1: the shops
            // 
            this.dataGridView1.Location = new System.Drawing.Point(10, 10);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(250, 400);
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.ColumnCount = 2;
            this.dataGridView1.Columns[0].HeaderText = "Loja";
            this.dataGridView1.Columns[1].HeaderText = "ID";
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // dateTimePicker1: from
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(270, 10);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(200, 22);
            // 
            // dateTimePicker2: to (inclusive)
            // 
            this.dateTimePicker2.Location = new System.Drawing.Point(480, 10);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(200, 22);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(690, 8);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(120, 30);
            this.button1.Text = "Calcular";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // dataGridView2
            // 
            this.dataGridView2.Location = new System.Drawing.Point(270, 45);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.Size = new System.Drawing.Size(540, 365);
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.ColumnCount = 4;
            this.dataGridView2.Columns[0].HeaderText = "Cod";
            this.dataGridView2.Columns[1].HeaderText = "Artigo";
            this.dataGridView2.Columns[2].HeaderText = "Vendido";
            this.dataGridView2.Columns[3].HeaderText = "Estoque";
            // 
            // FendianTONGJI
            // 
            this.ClientSize = new System.Drawing.Size(820, 420);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dataGridView2);
            this.Name = "FendianTONGJI";
            this.Text = "Analise";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.DataGridView dataGridView1;
        public System.Windows.Forms.DateTimePicker dateTimePicker1;
        public System.Windows.Forms.DateTimePicker dateTimePicker2;
        public System.Windows.Forms.Button button1;
        public System.Windows.Forms.DataGridView dataGridView2;
    }
}
