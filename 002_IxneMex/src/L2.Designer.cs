namespace IxneMex
{
    partial class L2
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
            this.cod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.item = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.quanti = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.preco = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.desconto1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.precoc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isentoCod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pihao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.nif = new System.Windows.Forms.TextBox();
            this.id = new System.Windows.Forms.Label();
            this.fendianid = new System.Windows.Forms.Label();
            this.operador = new System.Windows.Forms.Label();
            this.total = new System.Windows.Forms.Label();
            this.totalsemdesconto = new System.Windows.Forms.Label();
            this.desconto = new System.Windows.Forms.Label();
            this.totalp = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtLED = new System.Windows.Forms.Label();
            this.txtSerie = new System.Windows.Forms.Label();
            this.checkPrecoisDiferente = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cod, this.item, this.quanti, this.preco, this.desconto1, this.precoc, this.valor, this.isento, this.isentoCod, this.pihao});
            this.dataGridView1.Location = new System.Drawing.Point(12, 70);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(760, 380);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyUp);
            this.cod.HeaderText = "Cod"; this.cod.Name = "cod"; this.cod.ReadOnly = true;
            this.item.HeaderText = "Item"; this.item.Name = "item"; this.item.ReadOnly = true; this.item.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.quanti.HeaderText = "Quanti"; this.quanti.Name = "quanti";
            this.preco.HeaderText = "Preco"; this.preco.Name = "preco"; this.preco.ReadOnly = true;
            this.desconto1.HeaderText = "Desconto%"; this.desconto1.Name = "desconto";
            this.precoc.HeaderText = "Preco c/desc"; this.precoc.Name = "precoc"; this.precoc.ReadOnly = true;
            this.valor.HeaderText = "Valor"; this.valor.Name = "valor"; this.valor.ReadOnly = true;
            this.isento.HeaderText = "Isento"; this.isento.Name = "isento"; this.isento.ReadOnly = true; this.isento.Visible = false;
            this.isentoCod.HeaderText = "IsentoCod"; this.isentoCod.Name = "isentoCod"; this.isentoCod.ReadOnly = true; this.isentoCod.Visible = false;
            this.pihao.HeaderText = "Lote"; this.pihao.Name = "pihao"; this.pihao.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("Verdana", 14F);
            this.textBox1.Location = new System.Drawing.Point(12, 12);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(300, 30);
            this.textBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyUp);
            this.label11.AutoSize = true; this.label11.Location = new System.Drawing.Point(320, 12); this.label11.Name = "label11"; this.label11.Text = "Codigo [ENTER]";
            this.label12.AutoSize = true; this.label12.Location = new System.Drawing.Point(320, 30); this.label12.Name = "label12"; this.label12.Text = "F1 Pagar  F3 Touch";
            this.textBox4.Location = new System.Drawing.Point(12, 46); this.textBox4.Name = "textBox4"; this.textBox4.Size = new System.Drawing.Size(200, 20);
            this.nif.Location = new System.Drawing.Point(220, 46); this.nif.Name = "nif"; this.nif.Size = new System.Drawing.Size(120, 20);
            this.id.AutoSize = true; this.id.Location = new System.Drawing.Point(350, 49); this.id.Name = "id";
            this.fendianid.AutoSize = true; this.fendianid.Location = new System.Drawing.Point(500, 12); this.fendianid.Name = "fendianid"; this.fendianid.Text = "0";
            this.operador.AutoSize = true; this.operador.Location = new System.Drawing.Point(560, 12); this.operador.Name = "operador";
            this.txtLED.AutoSize = true; this.txtLED.Location = new System.Drawing.Point(500, 30); this.txtLED.Name = "txtLED";
            this.txtSerie.AutoSize = true; this.txtSerie.Location = new System.Drawing.Point(560, 30); this.txtSerie.Name = "txtSerie";
            this.checkPrecoisDiferente.AutoSize = true; this.checkPrecoisDiferente.Location = new System.Drawing.Point(500, 46); this.checkPrecoisDiferente.Name = "checkPrecoisDiferente"; this.checkPrecoisDiferente.Text = "Preco loja";
            this.checkBox1.AutoSize = true; this.checkBox1.Location = new System.Drawing.Point(600, 46); this.checkBox1.Name = "checkBox1"; this.checkBox1.Text = "Grosso/VIP";
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            this.totalsemdesconto.AutoSize = true; this.totalsemdesconto.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left; this.totalsemdesconto.Location = new System.Drawing.Point(12, 460); this.totalsemdesconto.Name = "totalsemdesconto"; this.totalsemdesconto.Text = "0";
            this.desconto.AutoSize = true; this.desconto.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left; this.desconto.Location = new System.Drawing.Point(120, 460); this.desconto.Name = "desconto"; this.desconto.Text = "0";
            this.totalp.AutoSize = true; this.totalp.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left; this.totalp.Location = new System.Drawing.Point(220, 460); this.totalp.Name = "totalp"; this.totalp.Text = "0";
            this.total.AutoSize = true; this.total.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right; this.total.Font = new System.Drawing.Font("Verdana", 24F, System.Drawing.FontStyle.Bold); this.total.Location = new System.Drawing.Point(400, 455); this.total.Name = "total"; this.total.Text = "0";
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left; this.button1.Location = new System.Drawing.Point(12, 490); this.button1.Name = "button1"; this.button1.Size = new System.Drawing.Size(120, 40); this.button1.Text = "Touch [F3]";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left; this.button3.Location = new System.Drawing.Point(140, 490); this.button3.Name = "button3"; this.button3.Size = new System.Drawing.Size(60, 40); this.button3.Text = "X";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            this.button2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right; this.button2.Location = new System.Drawing.Point(612, 490); this.button2.Name = "button2"; this.button2.Size = new System.Drawing.Size(160, 40); this.button2.Text = "Pagar [F1]";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // L2
            // 
            this.ClientSize = new System.Drawing.Size(784, 541);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.dataGridView1, this.textBox1, this.textBox4, this.nif, this.id, this.fendianid, this.operador, this.total, this.totalsemdesconto,
            this.desconto, this.totalp, this.label11, this.label12, this.txtLED, this.txtSerie, this.checkPrecoisDiferente, this.checkBox1,
            this.button1, this.button2, this.button3});
            this.KeyPreview = true;
            this.Name = "L2";
            this.Text = "Venda local";
            this.Load += new System.EventHandler(this.L2_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.L2_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cod;
        private System.Windows.Forms.DataGridViewTextBoxColumn item;
        private System.Windows.Forms.DataGridViewTextBoxColumn quanti;
        private System.Windows.Forms.DataGridViewTextBoxColumn preco;
        private System.Windows.Forms.DataGridViewTextBoxColumn desconto1;
        private System.Windows.Forms.DataGridViewTextBoxColumn precoc;
        private System.Windows.Forms.DataGridViewTextBoxColumn valor;
        private System.Windows.Forms.DataGridViewTextBoxColumn isento;
        private System.Windows.Forms.DataGridViewTextBoxColumn isentoCod;
        private System.Windows.Forms.DataGridViewTextBoxColumn pihao;
        public System.Windows.Forms.TextBox textBox1;
        public System.Windows.Forms.TextBox textBox4;
        public System.Windows.Forms.TextBox nif;
        public System.Windows.Forms.Label id;
        public System.Windows.Forms.Label fendianid;
        public System.Windows.Forms.Label operador;
        public System.Windows.Forms.Label total;
        public System.Windows.Forms.Label totalsemdesconto;
        public System.Windows.Forms.Label desconto;
        public System.Windows.Forms.Label totalp;
        public System.Windows.Forms.Label label11;
        public System.Windows.Forms.Label label12;
        public System.Windows.Forms.Label txtLED;
        public System.Windows.Forms.Label txtSerie;
        public System.Windows.Forms.CheckBox checkPrecoisDiferente;
        public System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
    }
}
