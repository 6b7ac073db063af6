namespace IxneMex
{
    partial class produto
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
            this.cod = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.item = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.preco = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.jinjia = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.estoque = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tipo = new System.Windows.Forms.ComboBox();
            this.button2 = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.button13 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.Text = "Cod";
            // 
            // cod
            // 
            this.cod.Location = new System.Drawing.Point(120, 10);
            this.cod.Name = "cod";
            this.cod.Size = new System.Drawing.Size(220, 22);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.Text = "Item";
            // 
            // item
            // 
            this.item.Location = new System.Drawing.Point(120, 40);
            this.item.Name = "item";
            this.item.Size = new System.Drawing.Size(220, 22);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 20);
            this.label3.Text = "Preco";
            // 
            // preco
            // 
            this.preco.Location = new System.Drawing.Point(120, 70);
            this.preco.Name = "preco";
            this.preco.Size = new System.Drawing.Size(220, 22);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 102);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 20);
            this.label4.Text = "Preco compra";
            // 
            // jinjia
            // 
            this.jinjia.Location = new System.Drawing.Point(120, 100);
            this.jinjia.Name = "jinjia";
            this.jinjia.Size = new System.Drawing.Size(220, 22);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 132);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 20);
            this.label5.Text = "Estoque";
            // 
            // estoque
            // 
            this.estoque.Location = new System.Drawing.Point(120, 130);
            this.estoque.Name = "estoque";
            this.estoque.Size = new System.Drawing.Size(220, 22);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 162);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 20);
            this.label6.Text = "Tipo";
            // 
            // tipo
            // 
            this.tipo.Location = new System.Drawing.Point(120, 160);
            this.tipo.Name = "tipo";
            this.tipo.Size = new System.Drawing.Size(180, 22);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(305, 158);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(35, 26);
            this.button2.Text = "...";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(120, 190);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(150, 24);
            this.checkBox1.Text = "Produto de peso";
            // 
            // checkBox2
            // 
            this.checkBox2.Location = new System.Drawing.Point(270, 190);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(100, 24);
            this.checkBox2.Text = "Isento";
            // 
            // button13
            // 
            this.button13.Location = new System.Drawing.Point(120, 225);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(100, 30);
            this.button13.Text = "Novo";
            this.button13.Click += new System.EventHandler(this.button13_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(230, 225);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 30);
            this.button1.Text = "Guardar";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // produto
            // 
            this.ClientSize = new System.Drawing.Size(380, 300);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cod);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.item);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.preco);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.jinjia);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.estoque);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tipo);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.button13);
            this.Controls.Add(this.button1);
            this.Name = "produto";
            this.Text = "Produto";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox cod;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox item;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox preco;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox jinjia;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox estoque;
        public System.Windows.Forms.Label label6;
        public System.Windows.Forms.ComboBox tipo;
        public System.Windows.Forms.Button button2;
        public System.Windows.Forms.CheckBox checkBox1;
        public System.Windows.Forms.CheckBox checkBox2;
        public System.Windows.Forms.Button button13;
        public System.Windows.Forms.Button button1;
    }
}
