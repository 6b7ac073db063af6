namespace IxneMex
{
    partial class Form13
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
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.button1 = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.SuspendLayout();
            // 
            // dateTimePicker1: the month
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(10, 10);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(120, 22);
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.CustomFormat = "yyyy-MM";
            this.dateTimePicker1.ShowUpDown = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(140, 8);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(120, 30);
            this.button1.Text = "Calcular";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // dataGridView1: one row per shop (getFendianlista fills the first two cells)
            // 
            this.dataGridView1.Location = new System.Drawing.Point(10, 45);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(560, 300);
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.ColumnCount = 5;
            this.dataGridView1.Columns[0].HeaderText = "Loja";
            this.dataGridView1.Columns[1].HeaderText = "ID";
            this.dataGridView1.Columns[2].HeaderText = "Recibos";
            this.dataGridView1.Columns[3].HeaderText = "Retorna";
            this.dataGridView1.Columns[4].HeaderText = "Liquido";
            // 
            // Form13
            // 
            this.ClientSize = new System.Drawing.Size(580, 355);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dataGridView1);
            this.Name = "Form13";
            this.Text = "Conta Mes";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.DateTimePicker dateTimePicker1;
        public System.Windows.Forms.Button button1;
        public System.Windows.Forms.DataGridView dataGridView1;
    }
}
