namespace IxneMex
{
    partial class Worker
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtNif = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtContacto = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtJibengongzi = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtJiangjin = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtZhengjian = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtKaishi = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtJieshu = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtNib = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtFendianid = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.comboZhiwei = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtQita = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.Location = new System.Drawing.Point(10, 10);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(400, 450);
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.ColumnCount = 4;
            this.dataGridView1.Columns[0].HeaderText = "ID";
            this.dataGridView1.Columns[1].HeaderText = "Nome";
            this.dataGridView1.Columns[2].HeaderText = "Loja";
            this.dataGridView1.Columns[3].HeaderText = "Foto";
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(420, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 20);
            this.label1.Text = "Nome";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(540, 10);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(180, 22);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(420, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 20);
            this.label2.Text = "NIF";
            // 
            // txtNif
            // 
            this.txtNif.Location = new System.Drawing.Point(540, 38);
            this.txtNif.Name = "txtNif";
            this.txtNif.Size = new System.Drawing.Size(180, 22);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(420, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 20);
            this.label3.Text = "Contacto";
            // 
            // txtContacto
            // 
            this.txtContacto.Location = new System.Drawing.Point(540, 66);
            this.txtContacto.Name = "txtContacto";
            this.txtContacto.Size = new System.Drawing.Size(180, 22);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(420, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(110, 20);
            this.label4.Text = "Salario base";
            // 
            // txtJibengongzi
            // 
            this.txtJibengongzi.Location = new System.Drawing.Point(540, 94);
            this.txtJibengongzi.Name = "txtJibengongzi";
            this.txtJibengongzi.Size = new System.Drawing.Size(180, 22);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(420, 124);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 20);
            this.label5.Text = "Premio";
            // 
            // txtJiangjin
            // 
            this.txtJiangjin.Location = new System.Drawing.Point(540, 122);
            this.txtJiangjin.Name = "txtJiangjin";
            this.txtJiangjin.Size = new System.Drawing.Size(180, 22);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(420, 152);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(110, 20);
            this.label6.Text = "Documento";
            // 
            // txtZhengjian
            // 
            this.txtZhengjian.Location = new System.Drawing.Point(540, 150);
            this.txtZhengjian.Name = "txtZhengjian";
            this.txtZhengjian.Size = new System.Drawing.Size(180, 22);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(420, 180);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(110, 20);
            this.label7.Text = "Inicio";
            // 
            // txtKaishi
            // 
            this.txtKaishi.Location = new System.Drawing.Point(540, 178);
            this.txtKaishi.Name = "txtKaishi";
            this.txtKaishi.Size = new System.Drawing.Size(180, 22);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(420, 208);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(110, 20);
            this.label8.Text = "Fim";
            // 
            // txtJieshu
            // 
            this.txtJieshu.Location = new System.Drawing.Point(540, 206);
            this.txtJieshu.Name = "txtJieshu";
            this.txtJieshu.Size = new System.Drawing.Size(180, 22);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(420, 236);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(110, 20);
            this.label9.Text = "NIB";
            // 
            // txtNib
            // 
            this.txtNib.Location = new System.Drawing.Point(540, 234);
            this.txtNib.Name = "txtNib";
            this.txtNib.Size = new System.Drawing.Size(180, 22);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(420, 264);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(110, 20);
            this.label10.Text = "Loja";
            // 
            // txtFendianid
            // 
            this.txtFendianid.Location = new System.Drawing.Point(540, 262);
            this.txtFendianid.Name = "txtFendianid";
            this.txtFendianid.Size = new System.Drawing.Size(180, 22);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(420, 292);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(110, 20);
            this.label11.Text = "Cargo";
            // 
            // comboZhiwei
            // 
            this.comboZhiwei.Location = new System.Drawing.Point(540, 290);
            this.comboZhiwei.Name = "comboZhiwei";
            this.comboZhiwei.Size = new System.Drawing.Size(180, 22);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(420, 320);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(110, 20);
            this.label12.Text = "Outros";
            // 
            // txtQita
            // 
            this.txtQita.Location = new System.Drawing.Point(540, 318);
            this.txtQita.Name = "txtQita";
            this.txtQita.Size = new System.Drawing.Size(180, 22);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(420, 360);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(110, 30);
            this.button1.Text = "Adiciona";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(540, 360);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(110, 30);
            this.button2.Text = "Modifica";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(660, 360);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(110, 30);
            this.button3.Text = "Apaga";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // Worker
            // 
            this.ClientSize = new System.Drawing.Size(900, 470);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtNif);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtContacto);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtJibengongzi);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtJiangjin);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtZhengjian);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtKaishi);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtJieshu);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtNib);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtFendianid);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.comboZhiwei);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtQita);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button3);
            this.Name = "Worker";
            this.Text = "Salario";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.DataGridView dataGridView1;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txtName;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txtNif;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtContacto;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox txtJibengongzi;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox txtJiangjin;
        public System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox txtZhengjian;
        public System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox txtKaishi;
        public System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox txtJieshu;
        public System.Windows.Forms.Label label9;
        public System.Windows.Forms.TextBox txtNib;
        public System.Windows.Forms.Label label10;
        public System.Windows.Forms.TextBox txtFendianid;
        public System.Windows.Forms.Label label11;
        public System.Windows.Forms.ComboBox comboZhiwei;
        public System.Windows.Forms.Label label12;
        public System.Windows.Forms.TextBox txtQita;
        public System.Windows.Forms.Button button1;
        public System.Windows.Forms.Button button2;
        public System.Windows.Forms.Button button3;
    }
}
