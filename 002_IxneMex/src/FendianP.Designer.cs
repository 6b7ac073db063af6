namespace IxneMex
{
    partial class FendianP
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
            this.fendian = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fendianid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isjiageDuli = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.pc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.fendian, this.fendianid, this.isjiageDuli });
            this.dataGridView1.Location = new System.Drawing.Point(12, 12);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(360, 300);
            this.fendian.HeaderText = "Loja";
            this.fendian.Name = "fendian";
            this.fendianid.HeaderText = "ID";
            this.fendianid.Name = "fendianid";
            this.isjiageDuli.HeaderText = "Preço diferente";
            this.isjiageDuli.Name = "isjiageDuli";
            // the tills (pcLista) that take the change at their next sync
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.pc });
            this.dataGridView2.Location = new System.Drawing.Point(385, 120);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.Size = new System.Drawing.Size(240, 192);
            this.pc.HeaderText = "PC";
            this.pc.Name = "pc";
            this.pc.Width = 190;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(385, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Codigo:";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(385, 48);
            this.label2.Name = "label2";
            this.label2.Text = "Preço:";
            this.textBox1.Location = new System.Drawing.Point(445, 12);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(180, 23);
            this.textBox2.Location = new System.Drawing.Point(445, 45);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(180, 23);
            this.button1.Location = new System.Drawing.Point(445, 80);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 27);
            this.button1.Text = "Guardar";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 325);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.button1);
            this.Name = "FendianP";
            this.Text = "Modifica preço de Loja";
            this.Load += new System.EventHandler(this.FendianP_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn fendian;
        private System.Windows.Forms.DataGridViewTextBoxColumn fendianid;
        private System.Windows.Forms.DataGridViewTextBoxColumn isjiageDuli;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.DataGridViewTextBoxColumn pc;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Button button1;
    }
}
