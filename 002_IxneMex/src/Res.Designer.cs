namespace IxneMex
{
    partial class Res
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

        private System.Windows.Forms.Button Btn(string name, string text, int x, System.EventHandler click)
        {
            System.Windows.Forms.Button b = new System.Windows.Forms.Button();
            b.Name = name;
            b.Text = text;
            b.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            b.Location = new System.Drawing.Point(x, 612);
            b.Size = new System.Drawing.Size(80, 40);
            b.Click += click;
            this.Controls.Add(b);
            return b;
        }

        private System.Windows.Forms.TextBox Txt(string name, string text, int x, int w)
        {
            System.Windows.Forms.TextBox t = new System.Windows.Forms.TextBox();
            t.Name = name;
            t.Text = text;
            t.Location = new System.Drawing.Point(x, 12);
            t.Size = new System.Drawing.Size(w, 20);
            this.Controls.Add(t);
            return t;
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.txttitle = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.total = new System.Windows.Forms.Label();
            this.txtQuanti = new System.Windows.Forms.Label();
            this.txtPage = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            this.txtKehu = Txt("txtKehu", "", 12, 160);
            this.txtnif = Txt("txtnif", "", 180, 100);
            this.txtid = Txt("txtid", "id", 288, 50);
            // 
            // dataGridView1: item, cod, preco, quanti, X, valor, desconto, precoc, show, isentoCod, unit
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ColumnHeadersVisible = false;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridView1.Location = new System.Drawing.Point(12, 40);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(340, 520);
            string[] names = { "item", "cod", "preco", "quanti", "Column4", "valor", "desconto", "precoc", "Column9", "Column10", "unit" };
            for (int i = 0; i < names.Length; i++)
            {
                System.Windows.Forms.DataGridViewColumn c = i == 4 ? (System.Windows.Forms.DataGridViewColumn)new System.Windows.Forms.DataGridViewButtonColumn() : new System.Windows.Forms.DataGridViewTextBoxColumn();
                c.Name = names[i];
                c.HeaderText = names[i];
                c.Visible = i == 0 || i == 3 || i == 4 || i == 8;
                this.dataGridView1.Columns.Add(c);
            }
            this.dataGridView1.Columns[0].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridView1.Columns[3].Width = 50;
            this.dataGridView1.Columns[4].Width = 30;
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.RowsAdded += (s, e) => this.dataGridView1_RowsChanged(s, e);
            this.dataGridView1.RowsRemoved += (s, e) => this.dataGridView1_RowsChanged(s, e);
            this.txtQuanti.AutoSize = true; this.txtQuanti.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left; this.txtQuanti.Location = new System.Drawing.Point(12, 572); this.txtQuanti.Name = "txtQuanti"; this.txtQuanti.Text = "0";
            this.total.AutoSize = true; this.total.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left; this.total.Font = new System.Drawing.Font("Verdana", 18F, System.Drawing.FontStyle.Bold); this.total.Location = new System.Drawing.Point(200, 566); this.total.Name = "total"; this.total.Text = "0";
            // 
            // comboBox1, panel1 (categories), panel4 (tiles), panel7 (title)
            // 
            this.comboBox1.Location = new System.Drawing.Point(360, 12);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(200, 21);
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            this.txtPage.AutoSize = true; this.txtPage.Location = new System.Drawing.Point(570, 15); this.txtPage.Name = "txtPage"; this.txtPage.Text = "1/1";
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.Location = new System.Drawing.Point(360, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(640, 104);
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.AutoScroll = true;
            this.panel4.BackColor = System.Drawing.Color.LightSkyBlue;
            this.panel4.Location = new System.Drawing.Point(360, 150);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(640, 450);
            this.txttitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txttitle.Name = "txttitle";
            this.panel7.BackColor = System.Drawing.Color.LightYellow;
            this.panel7.Controls.Add(this.txttitle);
            this.panel7.Location = new System.Drawing.Point(700, 12);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(300, 24);
            this.panel7.Visible = false;
            Btn("btnPrev", "<", 360, new System.EventHandler(this.btnPrev_Click));
            Btn("btnNext", ">", 444, new System.EventHandler(this.btnNext_Click));
            Btn("btnMore", "Cor/Size", 528, new System.EventHandler(this.btnMore_Click));
            Btn("btnPiliang", "Piliang", 612, new System.EventHandler(this.btnPiliang_Click));
            Btn("btnTipo", "Tipo", 696, new System.EventHandler(this.btnTipo_Click));
            Btn("btnL4", "Local", 780, new System.EventHandler(this.btnL4_Click));
            Btn("btnClear", "X", 12, new System.EventHandler(this.btnClear_Click));
            Btn("btnPagar", "Pagar", 270, new System.EventHandler(this.btnPagar_Click));
            // 
            // Res
            // 
            this.ClientSize = new System.Drawing.Size(1012, 664);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.txtPage);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.txtQuanti);
            this.Controls.Add(this.total);
            this.Name = "Res";
            this.Text = "Restaurante";
            this.Load += new System.EventHandler(this.Res_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Res_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Panel panel4;
        public System.Windows.Forms.Panel panel7;
        public System.Windows.Forms.Label txttitle;
        public System.Windows.Forms.ComboBox comboBox1;
        public System.Windows.Forms.DataGridView dataGridView1;
        public System.Windows.Forms.TextBox txtKehu;
        public System.Windows.Forms.TextBox txtnif;
        public System.Windows.Forms.TextBox txtid;
        private System.Windows.Forms.Label total;
        private System.Windows.Forms.Label txtQuanti;
        private System.Windows.Forms.Label txtPage;
    }
}
