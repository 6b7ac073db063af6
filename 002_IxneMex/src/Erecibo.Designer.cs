namespace IxneMex
{
    partial class Erecibo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Erecibo));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.txtDeve = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtNfatura = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtEntrega = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtTroco = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkOutraPais = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.kehuid = new System.Windows.Forms.Label();
            this.tel = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.nif = new System.Windows.Forms.TextBox();
            this.cliente = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtNtalao = new System.Windows.Forms.Label();
            this.txtContaname = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtNib = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtIUDrefencia = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtPaymentMeansCode = new System.Windows.Forms.Label();
            this.txtReceiptTypeCode = new System.Windows.Forms.Label();
            this.TXTPaymentReference = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label16 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label25 = new System.Windows.Forms.Label();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.button29 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.45378F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65.54622F));
            this.tableLayoutPanel1.Controls.Add(this.txtDeve, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtTotal, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtNfatura, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label9, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtEntrega, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label11, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtTroco, 1, 4);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(463, 22);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 51.72414F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 48.27586F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(296, 197);
            this.tableLayoutPanel1.TabIndex = 57;
            // 
            // txtDeve
            // 
            this.txtDeve.AutoSize = true;
            this.txtDeve.Font = new System.Drawing.Font("Verdana", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeve.Location = new System.Drawing.Point(105, 78);
            this.txtDeve.Name = "txtDeve";
            this.txtDeve.Size = new System.Drawing.Size(25, 25);
            this.txtDeve.TabIndex = 72;
            this.txtDeve.Text = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 78);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(39, 14);
            this.label4.TabIndex = 72;
            this.label4.Text = "Deve";
            // 
            // txtTotal
            // 
            this.txtTotal.AutoSize = true;
            this.txtTotal.Location = new System.Drawing.Point(105, 41);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Size = new System.Drawing.Size(15, 14);
            this.txtTotal.TabIndex = 59;
            this.txtTotal.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 14);
            this.label3.TabIndex = 58;
            this.label3.Text = "Total";
            // 
            // txtNfatura
            // 
            this.txtNfatura.AutoSize = true;
            this.txtNfatura.Location = new System.Drawing.Point(105, 1);
            this.txtNfatura.Name = "txtNfatura";
            this.txtNfatura.Size = new System.Drawing.Size(15, 14);
            this.txtNfatura.TabIndex = 58;
            this.txtNfatura.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "from Fatura";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(4, 113);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(57, 14);
            this.label9.TabIndex = 63;
            this.label9.Text = "Entrega";
            // 
            // txtEntrega
            // 
            this.txtEntrega.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEntrega.Font = new System.Drawing.Font("Verdana", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEntrega.Location = new System.Drawing.Point(105, 116);
            this.txtEntrega.Multiline = true;
            this.txtEntrega.Name = "txtEntrega";
            this.txtEntrega.Size = new System.Drawing.Size(187, 41);
            this.txtEntrega.TabIndex = 73;
            this.txtEntrega.TextChanged += new System.EventHandler(this.txtEntrega_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(4, 161);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 14);
            this.label11.TabIndex = 65;
            this.label11.Text = "falta";
            // 
            // txtTroco
            // 
            this.txtTroco.AutoSize = true;
            this.txtTroco.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTroco.Location = new System.Drawing.Point(105, 161);
            this.txtTroco.Name = "txtTroco";
            this.txtTroco.Size = new System.Drawing.Size(25, 25);
            this.txtTroco.TabIndex = 66;
            this.txtTroco.Text = "0";
            this.txtTroco.Click += new System.EventHandler(this.txtTroco_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button4);
            this.panel1.Controls.Add(this.checkOutraPais);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.kehuid);
            this.panel1.Controls.Add(this.tel);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.nif);
            this.panel1.Controls.Add(this.cliente);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(442, 232);
            this.panel1.TabIndex = 58;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // checkOutraPais
            // 
            this.checkOutraPais.AutoSize = true;
            this.checkOutraPais.Location = new System.Drawing.Point(125, 189);
            this.checkOutraPais.Name = "checkOutraPais";
            this.checkOutraPais.Size = new System.Drawing.Size(114, 18);
            this.checkOutraPais.TabIndex = 75;
            this.checkOutraPais.Text = "Outros países";
            this.checkOutraPais.UseVisualStyleBackColor = true;
            this.checkOutraPais.CheckedChanged += new System.EventHandler(this.checkOutraPais_CheckedChanged);
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Silver;
            this.label13.ForeColor = System.Drawing.Color.Navy;
            this.label13.Location = new System.Drawing.Point(3, 10);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(259, 28);
            this.label13.TabIndex = 40;
            this.label13.Text = "input keyword nome or movel de cliente\r\n and press ENTER para pesquisa";
            // 
            // kehuid
            // 
            this.kehuid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kehuid.AutoSize = true;
            this.kehuid.Location = new System.Drawing.Point(305, 24);
            this.kehuid.Name = "kehuid";
            this.kehuid.Size = new System.Drawing.Size(21, 14);
            this.kehuid.TabIndex = 45;
            this.kehuid.Text = "ID";
            // 
            // tel
            // 
            this.tel.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tel.Location = new System.Drawing.Point(90, 137);
            this.tel.Name = "tel";
            this.tel.Size = new System.Drawing.Size(299, 27);
            this.tel.TabIndex = 44;
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(3, 145);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(69, 14);
            this.label14.TabIndex = 43;
            this.label14.Text = "Contacto:";
            // 
            // nif
            // 
            this.nif.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nif.Location = new System.Drawing.Point(90, 97);
            this.nif.Name = "nif";
            this.nif.Size = new System.Drawing.Size(299, 27);
            this.nif.TabIndex = 42;
            // 
            // cliente
            // 
            this.cliente.Font = new System.Drawing.Font("Verdana", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cliente.Location = new System.Drawing.Point(3, 45);
            this.cliente.Multiline = true;
            this.cliente.Name = "cliente";
            this.cliente.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.cliente.Size = new System.Drawing.Size(386, 46);
            this.cliente.TabIndex = 48;
            this.cliente.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cliente_KeyUp);
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(3, 103);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(33, 14);
            this.label15.TabIndex = 41;
            this.label15.Text = "NIF:";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(316, 170);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(73, 37);
            this.button3.TabIndex = 46;
            this.button3.Text = "+";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Verdana", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(519, 366);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(240, 54);
            this.button1.TabIndex = 69;
            this.button1.Text = "ok cria ERecibo";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 486);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 14);
            this.label2.TabIndex = 70;
            this.label2.Text = "from talao";
            // 
            // txtNtalao
            // 
            this.txtNtalao.AutoSize = true;
            this.txtNtalao.Location = new System.Drawing.Point(113, 486);
            this.txtNtalao.Name = "txtNtalao";
            this.txtNtalao.Size = new System.Drawing.Size(15, 14);
            this.txtNtalao.TabIndex = 71;
            this.txtNtalao.Text = "0";
            // 
            // txtContaname
            // 
            this.txtContaname.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtContaname.Location = new System.Drawing.Point(116, 537);
            this.txtContaname.Name = "txtContaname";
            this.txtContaname.Size = new System.Drawing.Size(253, 27);
            this.txtContaname.TabIndex = 75;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 543);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 14);
            this.label5.TabIndex = 74;
            this.label5.Text = "Conta name:";
            // 
            // txtNib
            // 
            this.txtNib.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNib.Location = new System.Drawing.Point(483, 537);
            this.txtNib.Name = "txtNib";
            this.txtNib.Size = new System.Drawing.Size(250, 27);
            this.txtNib.TabIndex = 73;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(420, 543);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(34, 14);
            this.label6.TabIndex = 72;
            this.label6.Text = "NIB:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 261);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(110, 14);
            this.label7.TabIndex = 76;
            this.label7.Text = "Tipo de Recibo：";
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "Comercial",
            "Serviço",
            "Comercial e Serviço",
            "Renda"});
            this.comboBox1.Location = new System.Drawing.Point(137, 261);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(308, 22);
            this.comboBox1.TabIndex = 77;
            this.comboBox1.Text = "Comercial e Serviço";
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 511);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 14);
            this.label8.TabIndex = 78;
            this.label8.Text = "Referencias";
            // 
            // txtIUDrefencia
            // 
            this.txtIUDrefencia.AutoSize = true;
            this.txtIUDrefencia.Location = new System.Drawing.Point(113, 511);
            this.txtIUDrefencia.Name = "txtIUDrefencia";
            this.txtIUDrefencia.Size = new System.Drawing.Size(49, 14);
            this.txtIUDrefencia.TabIndex = 79;
            this.txtIUDrefencia.Text = "IUDold";
            // 
            // comboBox2
            // 
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] {
            "Dinheiro",
            "Cheque",
            "Transferência de Credito",
            "Cartão do Banco"});
            this.comboBox2.Location = new System.Drawing.Point(137, 301);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(308, 22);
            this.comboBox2.TabIndex = 81;
            this.comboBox2.Text = "Dinheiro";
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 301);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(112, 14);
            this.label10.TabIndex = 80;
            this.label10.Text = "Meio Pagamento";
            // 
            // txtPaymentMeansCode
            // 
            this.txtPaymentMeansCode.AutoSize = true;
            this.txtPaymentMeansCode.Location = new System.Drawing.Point(460, 309);
            this.txtPaymentMeansCode.Name = "txtPaymentMeansCode";
            this.txtPaymentMeansCode.Size = new System.Drawing.Size(23, 14);
            this.txtPaymentMeansCode.TabIndex = 82;
            this.txtPaymentMeansCode.Text = "10";
            // 
            // txtReceiptTypeCode
            // 
            this.txtReceiptTypeCode.AutoSize = true;
            this.txtReceiptTypeCode.Location = new System.Drawing.Point(460, 264);
            this.txtReceiptTypeCode.Name = "txtReceiptTypeCode";
            this.txtReceiptTypeCode.Size = new System.Drawing.Size(15, 14);
            this.txtReceiptTypeCode.TabIndex = 83;
            this.txtReceiptTypeCode.Text = "3";
            // 
            // TXTPaymentReference
            // 
            this.TXTPaymentReference.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXTPaymentReference.Location = new System.Drawing.Point(6, 17);
            this.TXTPaymentReference.Name = "TXTPaymentReference";
            this.TXTPaymentReference.Size = new System.Drawing.Size(295, 27);
            this.TXTPaymentReference.TabIndex = 84;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(3, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(106, 14);
            this.label12.TabIndex = 85;
            this.label12.Text = "Ref. Pagamento";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.TXTPaymentReference);
            this.panel2.Location = new System.Drawing.Point(138, 329);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(304, 52);
            this.panel2.TabIndex = 86;
            this.panel2.Visible = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(12, 406);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(65, 14);
            this.label16.TabIndex = 87;
            this.label16.Text = "PayDate:";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(138, 406);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(200, 22);
            this.dateTimePicker1.TabIndex = 88;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Verdana", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.ForeColor = System.Drawing.Color.Blue;
            this.label25.Location = new System.Drawing.Point(577, 292);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(129, 35);
            this.label25.TabIndex = 89;
            this.label25.Text = "RECIBO";
            // 
            // comboBox3
            // 
            this.comboBox3.BackColor = System.Drawing.Color.Silver;
            this.comboBox3.Font = new System.Drawing.Font("Verdana", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Items.AddRange(new object[] {
            "100",
            "50",
            "25"});
            this.comboBox3.Location = new System.Drawing.Point(765, 140);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(72, 37);
            this.comboBox3.TabIndex = 90;
            this.comboBox3.SelectedIndexChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged);
            this.comboBox3.TextChanged += new System.EventHandler(this.comboBox3_TextChanged);
            this.comboBox3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.comboBox3_KeyUp);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(843, 146);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(35, 25);
            this.label17.TabIndex = 91;
            this.label17.Text = "%";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(519, 261);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(140, 23);
            this.button2.TabIndex = 92;
            this.button2.Text = "add detail asset";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(573, 226);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(111, 18);
            this.checkBox1.TabIndex = 93;
            this.checkBox1.Text = "Retenção Teu";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // button29
            // 
            this.button29.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button29.BackgroundImage = global::IxneMex.Properties.Resources.folder;
            this.button29.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button29.Location = new System.Drawing.Point(812, 366);
            this.button29.Name = "button29";
            this.button29.Size = new System.Drawing.Size(54, 52);
            this.button29.TabIndex = 94;
            this.button29.UseVisualStyleBackColor = true;
            this.button29.Click += new System.EventHandler(this.button29_Click);
            // 
            // button4
            // 
            this.button4.Image = global::IxneMex.Properties.Resources.search;
            this.button4.Location = new System.Drawing.Point(395, 45);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(43, 40);
            this.button4.TabIndex = 76;
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // Erecibo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(890, 594);
            this.Controls.Add(this.button29);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.comboBox3);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.txtReceiptTypeCode);
            this.Controls.Add(this.txtPaymentMeansCode);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtIUDrefencia);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.txtNtalao);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtContaname);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtNib);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "Erecibo";
            this.Text = "Erecibo";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Erecibo_FormClosed);
            this.Load += new System.EventHandler(this.Erecibo_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label13;
        public System.Windows.Forms.Label kehuid;
        public System.Windows.Forms.TextBox tel;
        private System.Windows.Forms.Label label14;
        public System.Windows.Forms.TextBox nif;
        public System.Windows.Forms.TextBox cliente;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button button3;
        public System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtEntrega;
        public System.Windows.Forms.Label txtTotal;
        public System.Windows.Forms.Label txtNfatura;
        public System.Windows.Forms.Label txtTroco;
        public System.Windows.Forms.Label txtNtalao;
        public System.Windows.Forms.Label txtDeve;
        public System.Windows.Forms.TextBox txtContaname;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox txtNib;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.Label txtIUDrefencia;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.Label txtPaymentMeansCode;
        public System.Windows.Forms.Label txtReceiptTypeCode;
        public System.Windows.Forms.TextBox TXTPaymentReference;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button button2;
        public System.Windows.Forms.CheckBox checkBox1;
        public System.Windows.Forms.CheckBox checkOutraPais;
        private System.Windows.Forms.Button button29;
        private System.Windows.Forms.Button button4;
    }
}
