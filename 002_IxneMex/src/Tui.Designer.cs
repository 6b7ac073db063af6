namespace IxneMex
{
    partial class Tui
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
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.nrecibox = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.item = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.quanti = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.yuanjia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.desconto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.preco = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.subtotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isento = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isentocod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fendianid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Recibo Nº:";
            this.textBox1.Location = new System.Drawing.Point(90, 12);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(220, 23);
            this.button1.Location = new System.Drawing.Point(320, 10);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 27);
            this.button1.Text = "Ver";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button2.Enabled = false;
            this.button2.Location = new System.Drawing.Point(420, 10);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(90, 27);
            this.button2.Text = "Retorna";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // The lines not returned are deleted from the grid (Del) before "Retorna".
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.nrecibox, this.item, this.quanti, this.yuanjia, this.desconto, this.preco, this.subtotal, this.isento, this.cod, this.isentocod, this.id, this.fendianid });
            this.dataGridView1.Location = new System.Drawing.Point(12, 45);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(660, 300);
            this.nrecibox.HeaderText = "Nº";
            this.nrecibox.Name = "nrecibox";
            this.item.HeaderText = "Artigo";
            this.item.Name = "item";
            this.quanti.HeaderText = "Quanti";
            this.quanti.Name = "quanti";
            this.yuanjia.HeaderText = "Preço";
            this.yuanjia.Name = "yuanjia";
            this.desconto.HeaderText = "Des%";
            this.desconto.Name = "desconto";
            this.preco.HeaderText = "Preço des";
            this.preco.Name = "preco";
            this.subtotal.HeaderText = "Subtotal";
            this.subtotal.Name = "subtotal";
            this.isento.HeaderText = "Isento";
            this.isento.Name = "isento";
            this.cod.HeaderText = "Cod";
            this.cod.Name = "cod";
            this.isentocod.HeaderText = "NA";
            this.isentocod.Name = "isentocod";
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.fendianid.HeaderText = "Loja";
            this.fendianid.Name = "fendianid";
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 357);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.dataGridView1);
            this.Name = "Tui";
            this.Text = "Retorna";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn nrecibox;
        private System.Windows.Forms.DataGridViewTextBoxColumn item;
        private System.Windows.Forms.DataGridViewTextBoxColumn quanti;
        private System.Windows.Forms.DataGridViewTextBoxColumn yuanjia;
        private System.Windows.Forms.DataGridViewTextBoxColumn desconto;
        private System.Windows.Forms.DataGridViewTextBoxColumn preco;
        private System.Windows.Forms.DataGridViewTextBoxColumn subtotal;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isento;
        private System.Windows.Forms.DataGridViewTextBoxColumn cod;
        private System.Windows.Forms.DataGridViewTextBoxColumn isentocod;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn fendianid;
    }
}
