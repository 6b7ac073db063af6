namespace IxneMex
{
    partial class LocalRecibodetail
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
            this.SuspendLayout();
            // 
            // textBox1: the receipt number
            // 
            this.textBox1.Location = new System.Drawing.Point(10, 10);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(250, 22);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(270, 6);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(120, 30);
            this.button1.Text = "Procurar";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // dataGridView1: the order showRecibolocalwithFendianid fills (as reprint's grid)
            // 
            this.dataGridView1.Location = new System.Drawing.Point(10, 45);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(860, 400);
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Columns.Add("nrecibo", "Nº");
            this.dataGridView1.Columns.Add("item", "Artigo");
            this.dataGridView1.Columns.Add("quanti", "Quanti");
            this.dataGridView1.Columns.Add("yuanjia", "Preço");
            this.dataGridView1.Columns.Add("descontox", "Des%");
            this.dataGridView1.Columns.Add("preco", "Preço des");
            this.dataGridView1.Columns.Add("subtotal", "Subtotal");
            this.dataGridView1.Columns.Add(new System.Windows.Forms.DataGridViewCheckBoxColumn() { Name = "isento", HeaderText = "Isento" });
            this.dataGridView1.Columns.Add("cod", "Cod");
            this.dataGridView1.Columns.Add("isentoCod", "NA");
            this.dataGridView1.Columns.Add("id", "ID");
            this.dataGridView1.Columns.Add("fendianid", "Loja");
            // 
            // LocalRecibodetail
            // 
            this.ClientSize = new System.Drawing.Size(880, 455);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dataGridView1);
            this.Name = "LocalRecibodetail";
            this.Text = "Local data detail";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.TextBox textBox1;
        public System.Windows.Forms.Button button1;
        public System.Windows.Forms.DataGridView dataGridView1;
    }
}
