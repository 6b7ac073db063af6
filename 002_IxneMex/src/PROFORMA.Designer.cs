namespace IxneMex
{
    partial class PROFORMA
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PROFORMA));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.paihao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clientex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shijian = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.choose = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.button2 = new System.Windows.Forms.Button();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.button5 = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.txtPageAll = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPageN = new System.Windows.Forms.TextBox();
            this.button17 = new System.Windows.Forms.Button();
            this.button19 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.btnemail = new System.Windows.Forms.Button();
            this.button20 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.paihao,
            this.Column4,
            this.valor,
            this.clientex,
            this.shijian,
            this.idc,
            this.choose});
            this.dataGridView1.Location = new System.Drawing.Point(12, 89);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(692, 362);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView1_CellContentClick);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            // 
            // paihao
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.paihao.DefaultCellStyle = dataGridViewCellStyle1;
            this.paihao.HeaderText = "NUM";
            this.paihao.Name = "paihao";
            this.paihao.ReadOnly = true;
            this.paihao.Width = 150;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "DESCRIP";
            this.Column4.Name = "Column4";
            this.Column4.Visible = false;
            this.Column4.Width = 180;
            // 
            // valor
            // 
            this.valor.HeaderText = "Valor";
            this.valor.Name = "valor";
            // 
            // clientex
            // 
            this.clientex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.clientex.DefaultCellStyle = dataGridViewCellStyle2;
            this.clientex.HeaderText = "cliente";
            this.clientex.Name = "clientex";
            // 
            // shijian
            // 
            this.shijian.HeaderText = "DATA";
            this.shijian.Name = "shijian";
            this.shijian.Width = 150;
            // 
            // idc
            // 
            this.idc.HeaderText = "clienteid";
            this.idc.Name = "idc";
            this.idc.Visible = false;
            // 
            // choose
            // 
            this.choose.HeaderText = "choose";
            this.choose.Name = "choose";
            this.choose.Width = 60;
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(12, 504);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(216, 33);
            this.textBox1.TabIndex = 0;
            this.textBox1.TextChanged += new System.EventHandler(this.TextBox1_TextChanged);
            this.textBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox1_KeyUp);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 482);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(167, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "Num de Pedido pendente";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(234, 505);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(71, 32);
            this.button1.TabIndex = 4;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.Button1_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(219, 20);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(157, 18);
            this.checkBox1.TabIndex = 5;
            this.checkBox1.Text = "SHOW Proforma only";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.CheckBox1_CheckedChanged);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(329, 506);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(96, 31);
            this.button2.TabIndex = 6;
            this.button2.Text = "+ 合并";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.Button2_Click);
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(12, 48);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(396, 22);
            this.textBox2.TabIndex = 8;
            this.textBox2.TextChanged += new System.EventHandler(this.TextBox2_TextChanged);
            this.textBox2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox2_KeyUp);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(22, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 14);
            this.label3.TabIndex = 9;
            this.label3.Text = "INPUT KEYWORD";
            // 
            // button5
            // 
            this.button5.Font = new System.Drawing.Font("Times New Roman", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button5.ForeColor = System.Drawing.Color.Black;
            this.button5.Location = new System.Drawing.Point(638, 3);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(66, 43);
            this.button5.TabIndex = 33;
            this.button5.Text = "X";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // panel6
            // 
            this.panel6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panel6.BackColor = System.Drawing.Color.YellowGreen;
            this.panel6.Controls.Add(this.txtPageAll);
            this.panel6.Controls.Add(this.label4);
            this.panel6.Controls.Add(this.txtPageN);
            this.panel6.Controls.Add(this.button17);
            this.panel6.Controls.Add(this.button19);
            this.panel6.Location = new System.Drawing.Point(475, 457);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(229, 39);
            this.panel6.TabIndex = 85;
            this.panel6.Visible = false;
            // 
            // txtPageAll
            // 
            this.txtPageAll.AutoSize = true;
            this.txtPageAll.BackColor = System.Drawing.Color.YellowGreen;
            this.txtPageAll.Font = new System.Drawing.Font("Verdana", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPageAll.ForeColor = System.Drawing.Color.White;
            this.txtPageAll.Location = new System.Drawing.Point(146, 10);
            this.txtPageAll.Name = "txtPageAll";
            this.txtPageAll.Size = new System.Drawing.Size(38, 17);
            this.txtPageAll.TabIndex = 86;
            this.txtPageAll.Text = "200";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(123, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 23);
            this.label4.TabIndex = 15;
            this.label4.Text = "/";
            // 
            // txtPageN
            // 
            this.txtPageN.Font = new System.Drawing.Font("Verdana", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPageN.Location = new System.Drawing.Point(61, 7);
            this.txtPageN.Name = "txtPageN";
            this.txtPageN.Size = new System.Drawing.Size(52, 25);
            this.txtPageN.TabIndex = 14;
            this.txtPageN.TextChanged += new System.EventHandler(this.txtPageN_TextChanged);
            this.txtPageN.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtPageN_KeyUp);
            // 
            // button17
            // 
            this.button17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button17.BackColor = System.Drawing.Color.YellowGreen;
            this.button17.BackgroundImage = global::IxneMex.Properties.Resources.DOWN;
            this.button17.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button17.FlatAppearance.BorderSize = 0;
            this.button17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button17.ForeColor = System.Drawing.Color.White;
            this.button17.Location = new System.Drawing.Point(184, 5);
            this.button17.Name = "button17";
            this.button17.Size = new System.Drawing.Size(45, 31);
            this.button17.TabIndex = 13;
            this.button17.UseVisualStyleBackColor = false;
            this.button17.Click += new System.EventHandler(this.button17_Click);
            // 
            // button19
            // 
            this.button19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button19.BackColor = System.Drawing.Color.YellowGreen;
            this.button19.BackgroundImage = global::IxneMex.Properties.Resources.UP;
            this.button19.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button19.FlatAppearance.BorderSize = 0;
            this.button19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button19.ForeColor = System.Drawing.Color.White;
            this.button19.Location = new System.Drawing.Point(8, 5);
            this.button19.Name = "button19";
            this.button19.Size = new System.Drawing.Size(44, 31);
            this.button19.TabIndex = 12;
            this.button19.UseVisualStyleBackColor = false;
            this.button19.Click += new System.EventHandler(this.button19_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(437, 47);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(91, 23);
            this.button3.TabIndex = 86;
            this.button3.Text = "ok";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // btnemail
            // 
            this.btnemail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnemail.BackgroundImage = global::IxneMex.Properties.Resources.email;
            this.btnemail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnemail.Location = new System.Drawing.Point(391, 459);
            this.btnemail.Name = "btnemail";
            this.btnemail.Size = new System.Drawing.Size(55, 36);
            this.btnemail.TabIndex = 94;
            this.btnemail.UseVisualStyleBackColor = true;
            this.btnemail.Visible = false;
            this.btnemail.Click += new System.EventHandler(this.btnemail_Click);
            // 
            // button20
            // 
            this.button20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button20.BackgroundImage = global::IxneMex.Properties.Resources.folder;
            this.button20.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button20.Location = new System.Drawing.Point(552, 3);
            this.button20.Name = "button20";
            this.button20.Size = new System.Drawing.Size(59, 43);
            this.button20.TabIndex = 95;
            this.button20.UseVisualStyleBackColor = true;
            this.button20.Click += new System.EventHandler(this.button20_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(290, 457);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(86, 39);
            this.button6.TabIndex = 96;
            this.button6.Text = "Open Pdf";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // PROFORMA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(711, 562);
            this.ControlBox = false;
            this.Controls.Add(this.button6);
            this.Controls.Add(this.button20);
            this.Controls.Add(this.btnemail);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.dataGridView1);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "PROFORMA";
            this.Text = "GET WAIT E PROFORMA";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PROFORMA_FormClosing);
            this.Load += new System.EventHandler(this.PROFORMA_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label txtPageAll;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtPageN;
        private System.Windows.Forms.Button button17;
        private System.Windows.Forms.Button button19;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button btnemail;
        private System.Windows.Forms.Button button20;
        private System.Windows.Forms.DataGridViewTextBoxColumn paihao;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn valor;
        private System.Windows.Forms.DataGridViewTextBoxColumn clientex;
        private System.Windows.Forms.DataGridViewTextBoxColumn shijian;
        private System.Windows.Forms.DataGridViewTextBoxColumn idc;
        private System.Windows.Forms.DataGridViewCheckBoxColumn choose;
        private System.Windows.Forms.Button button6;
        public System.Windows.Forms.TextBox textBox2;
    }
}
