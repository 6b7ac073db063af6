namespace IxneMex
{
    partial class Form17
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dataGridView11 = new System.Windows.Forms.DataGridView();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cliente = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nif = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tel = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtcountryCode = new System.Windows.Forms.TextBox();
            this.kehuid = new System.Windows.Forms.Label();
            this.nrecibo = new System.Windows.Forms.TextBox();
            this.checkTALAO = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.subtotal = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.desconto = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtIsento = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.totalliquido = new System.Windows.Forms.Label();
            this.ivaBili = new System.Windows.Forms.Label();
            this.ivatotal = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.incidencia = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.valorIVA = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.pago = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel5.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // tabControl1
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Height = 160;
            this.tabControl1.Name = "tabControl1";
            // tabPage1
            this.tabPage1.Controls.Add(this.dataGridView11);
            this.tabPage1.Controls.Add(this.nrecibo);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Recibo";
            // dataGridView11: num, total, data, operador, estado, cliente id
            this.dataGridView11.AllowUserToAddRows = false;
            this.dataGridView11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView11.Name = "dataGridView11";
            this.dataGridView11.ReadOnly = true;
            this.dataGridView11.Columns.Add("num", "Nº");
            this.dataGridView11.Columns.Add("total", "Total");
            this.dataGridView11.Columns.Add("data", "Data");
            this.dataGridView11.Columns.Add("operador", "Operador");
            this.dataGridView11.Columns.Add("estado", "");
            this.dataGridView11.Columns.Add("clienteid", "ID");
            // dataGridView1: the order ClassRecibodetail.shownetdetail fills, then unidade
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Columns.Add("nrecibo", "Nº");
            this.dataGridView1.Columns.Add("item", "Designação");
            this.dataGridView1.Columns.Add("quanti", "Qtd.");
            this.dataGridView1.Columns.Add("yuanjia", "Preço");
            this.dataGridView1.Columns.Add("zhekou", "Desconto %");
            this.dataGridView1.Columns.Add("preco", "Preço desc.");
            this.dataGridView1.Columns.Add("valor", "Valor");
            this.dataGridView1.Columns.Add(new System.Windows.Forms.DataGridViewCheckBoxColumn() { Name = "isento", HeaderText = "Isento" });
            this.dataGridView1.Columns.Add("cod", "Cod");
            this.dataGridView1.Columns.Add("isentoCod", "Razão");
            this.dataGridView1.Columns.Add("id", "id");
            this.dataGridView1.Columns.Add("fendianid", "fendianid");
            this.dataGridView1.Columns.Add("unidade", "Unidade");
            this.dataGridView1.Columns["id"].Visible = false;
            this.dataGridView1.Columns["fendianid"].Visible = false;
            // panel5
            this.panel5.Controls.Add(this.label1);
            this.panel5.Controls.Add(this.cliente);
            this.panel5.Controls.Add(this.label2);
            this.panel5.Controls.Add(this.nif);
            this.panel5.Controls.Add(this.label3);
            this.panel5.Controls.Add(this.tel);
            this.panel5.Controls.Add(this.label4);
            this.panel5.Controls.Add(this.txtcountryCode);
            this.panel5.Controls.Add(this.kehuid);
            this.panel5.Controls.Add(this.checkTALAO);
            this.panel5.Controls.Add(this.button1);
            this.panel5.Controls.Add(this.button2);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Height = 70;
            this.panel5.Name = "panel5";
            this.panel5.Visible = false;
            this.label1.Location = new System.Drawing.Point(5, 8);
            this.label1.Size = new System.Drawing.Size(55, 20);
            this.label1.Text = "Nome:";
            this.cliente.Location = new System.Drawing.Point(60, 5);
            this.cliente.Size = new System.Drawing.Size(200, 22);
            this.cliente.Name = "cliente";
            this.label2.Location = new System.Drawing.Point(270, 8);
            this.label2.Size = new System.Drawing.Size(35, 20);
            this.label2.Text = "NIF:";
            this.nif.Location = new System.Drawing.Point(305, 5);
            this.nif.Size = new System.Drawing.Size(110, 22);
            this.nif.Name = "nif";
            this.label3.Location = new System.Drawing.Point(425, 8);
            this.label3.Size = new System.Drawing.Size(35, 20);
            this.label3.Text = "Tel:";
            this.tel.Location = new System.Drawing.Point(460, 5);
            this.tel.Size = new System.Drawing.Size(110, 22);
            this.tel.Name = "tel";
            this.label4.Location = new System.Drawing.Point(580, 8);
            this.label4.Size = new System.Drawing.Size(40, 20);
            this.label4.Text = "País:";
            this.txtcountryCode.Location = new System.Drawing.Point(620, 5);
            this.txtcountryCode.Size = new System.Drawing.Size(40, 22);
            this.txtcountryCode.Name = "txtcountryCode";
            this.txtcountryCode.Text = "CV";
            this.kehuid.Location = new System.Drawing.Point(5, 40);
            this.kehuid.Size = new System.Drawing.Size(80, 20);
            this.kehuid.Name = "kehuid";
            this.kehuid.Text = "0";
            // nrecibo: a receipt number typed here and Enter loads that receipt
            this.nrecibo.Dock = System.Windows.Forms.DockStyle.Top;
            this.nrecibo.Name = "nrecibo";
            this.nrecibo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nrecibo_KeyPress);
            this.checkTALAO.Location = new System.Drawing.Point(270, 38);
            this.checkTALAO.Size = new System.Drawing.Size(100, 24);
            this.checkTALAO.Name = "checkTALAO";
            this.checkTALAO.Text = "Talão";
            this.button1.Enabled = false;
            this.button1.Location = new System.Drawing.Point(380, 36);
            this.button1.Size = new System.Drawing.Size(120, 28);
            this.button1.Name = "button1";
            this.button1.Text = "Emitir Fatura";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button2.Location = new System.Drawing.Point(510, 36);
            this.button2.Size = new System.Drawing.Size(90, 28);
            this.button2.Name = "button2";
            this.button2.Text = "Limpar";
            this.button2.Click += new System.EventHandler(this.Button2_Click);
            // tableLayoutPanel1: totals
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Height = 75;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.subtotal, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label6, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.desconto, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label7, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtIsento, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.label8, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.totalliquido, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.ivaBili, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.ivatotal, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.label9, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.incidencia, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.label10, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.valorIVA, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label11, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.pago, 3, 2);
            this.label5.Text = "Subtotal:";
            this.subtotal.Name = "subtotal";
            this.subtotal.Text = "0";
            this.label6.Text = "Desconto:";
            this.desconto.Name = "desconto";
            this.desconto.Text = "0";
            this.label7.Text = "Isento:";
            this.txtIsento.Name = "txtIsento";
            this.txtIsento.Text = "0";
            this.label8.Text = "Total líquido:";
            this.totalliquido.Name = "totalliquido";
            this.totalliquido.Text = "0";
            this.ivaBili.Name = "ivaBili";
            this.ivaBili.Text = "IVA";
            this.ivatotal.Name = "ivatotal";
            this.ivatotal.Text = "0";
            this.label9.Text = "Incidência:";
            this.incidencia.Name = "incidencia";
            this.incidencia.Text = "0";
            this.label10.Text = "Valor IVA:";
            this.valorIVA.Name = "valorIVA";
            this.valorIVA.Text = "0";
            this.label11.Text = "Total:";
            this.pago.Name = "pago";
            this.pago.Text = "0";
            // Form17
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.tabControl1);
            this.Name = "Form17";
            this.Text = "Fatura/Recibo";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.TabControl tabControl1;
        public System.Windows.Forms.TabPage tabPage1;
        public System.Windows.Forms.DataGridView dataGridView11;
        public System.Windows.Forms.DataGridView dataGridView1;
        public System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox cliente;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox nif;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox tel;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox txtcountryCode;
        public System.Windows.Forms.Label kehuid;
        public System.Windows.Forms.TextBox nrecibo;
        public System.Windows.Forms.CheckBox checkTALAO;
        public System.Windows.Forms.Button button1;
        public System.Windows.Forms.Button button2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label subtotal;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.Label desconto;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.Label txtIsento;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.Label totalliquido;
        public System.Windows.Forms.Label ivaBili;
        public System.Windows.Forms.Label ivatotal;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.Label incidencia;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.Label valorIVA;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.Label pago;
    }
}
