namespace IxneMex
{
    partial class expiraProAdd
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
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            button1 = new System.Windows.Forms.Button();
            dataGridView1 = new System.Windows.Forms.DataGridView();
            txtCod = new System.Windows.Forms.TextBox();
            txtEstoque = new System.Windows.Forms.TextBox();
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.ColumnCount = 4;
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            tableLayoutPanel1.Size = new System.Drawing.Size(560, 34);
            tableLayoutPanel1.Controls.Add(new System.Windows.Forms.Label { Text = "Cod", AutoSize = true }, 0, 0);
            tableLayoutPanel1.Controls.Add(txtCod, 1, 0);
            tableLayoutPanel1.Controls.Add(new System.Windows.Forms.Label { Text = "Quanti", AutoSize = true }, 2, 0);
            tableLayoutPanel1.Controls.Add(txtEstoque, 3, 0);
            button1.Name = "button1";
            button1.Text = "Adiciona";
            button1.Location = new System.Drawing.Point(575, 5);
            button1.Size = new System.Drawing.Size(100, 30);
            button1.Click += new System.EventHandler(this.button1_Click);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.Location = new System.Drawing.Point(5, 45);
            dataGridView1.Size = new System.Drawing.Size(960, 560);
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.ReadOnly = true;
            dataGridView1.ColumnCount = 2;
            dataGridView1.Columns[0].HeaderText = "Cod";
            dataGridView1.Columns[1].HeaderText = "Quanti";
            Controls.Add(tableLayoutPanel1);
            Controls.Add(button1);
            Controls.Add(dataGridView1);
            ClientSize = new System.Drawing.Size(975, 615);
            Name = "expiraProAdd";
            Text = "Produto expira";
            Load += new System.EventHandler(this.expiraProAdd_Load);
        }

        public System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        public System.Windows.Forms.Button button1;
        public System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TextBox txtCod;
        private System.Windows.Forms.TextBox txtEstoque;
    }
}
