namespace IxneMex
{
    partial class estoqueProAdd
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
            this.txtitem = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtProductCode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtpreco = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtStockAccountNumber = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtWarehouseID = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboProductType = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comboProductStatus = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtUomphysicalstock = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtfactorUOM = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtUnitPrice = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtStockCharacteristics = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtQuanti = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 20);
            this.label1.Text = "Produto";
            // 
            // txtitem
            // 
            this.txtitem.Location = new System.Drawing.Point(140, 10);
            this.txtitem.Name = "txtitem";
            this.txtitem.Size = new System.Drawing.Size(250, 22);
            this.txtitem.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtitem_KeyUp);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 20);
            this.label2.Text = "Cod";
            // 
            // txtProductCode
            // 
            this.txtProductCode.Location = new System.Drawing.Point(140, 40);
            this.txtProductCode.Name = "txtProductCode";
            this.txtProductCode.Size = new System.Drawing.Size(250, 22);
            this.txtProductCode.ReadOnly = true;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 20);
            this.label3.Text = "Preco";
            // 
            // txtpreco
            // 
            this.txtpreco.Location = new System.Drawing.Point(140, 70);
            this.txtpreco.Name = "txtpreco";
            this.txtpreco.Size = new System.Drawing.Size(200, 22);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 102);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 20);
            this.label4.Text = "Conta de Estoque";
            // 
            // txtStockAccountNumber
            // 
            this.txtStockAccountNumber.Location = new System.Drawing.Point(140, 100);
            this.txtStockAccountNumber.Name = "txtStockAccountNumber";
            this.txtStockAccountNumber.Size = new System.Drawing.Size(200, 22);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 132);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 20);
            this.label5.Text = "Armazem ID";
            // 
            // txtWarehouseID
            // 
            this.txtWarehouseID.Location = new System.Drawing.Point(140, 130);
            this.txtWarehouseID.Name = "txtWarehouseID";
            this.txtWarehouseID.Size = new System.Drawing.Size(200, 22);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 162);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 20);
            this.label6.Text = "Tipo";
            // 
            // comboProductType
            // 
            this.comboProductType.Location = new System.Drawing.Point(140, 160);
            this.comboProductType.Name = "comboProductType";
            this.comboProductType.Size = new System.Drawing.Size(200, 22);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 192);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(120, 20);
            this.label7.Text = "Estado";
            // 
            // comboProductStatus
            // 
            this.comboProductStatus.Location = new System.Drawing.Point(140, 190);
            this.comboProductStatus.Name = "comboProductStatus";
            this.comboProductStatus.Size = new System.Drawing.Size(200, 22);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 222);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(120, 20);
            this.label8.Text = "Unidade";
            // 
            // txtUomphysicalstock
            // 
            this.txtUomphysicalstock.Location = new System.Drawing.Point(140, 220);
            this.txtUomphysicalstock.Name = "txtUomphysicalstock";
            this.txtUomphysicalstock.Size = new System.Drawing.Size(200, 22);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(10, 252);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(120, 20);
            this.label9.Text = "Fator";
            // 
            // txtfactorUOM
            // 
            this.txtfactorUOM.Location = new System.Drawing.Point(140, 250);
            this.txtfactorUOM.Name = "txtfactorUOM";
            this.txtfactorUOM.Size = new System.Drawing.Size(200, 22);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(10, 282);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(120, 20);
            this.label10.Text = "Preco unidade";
            // 
            // txtUnitPrice
            // 
            this.txtUnitPrice.Location = new System.Drawing.Point(140, 280);
            this.txtUnitPrice.Name = "txtUnitPrice";
            this.txtUnitPrice.Size = new System.Drawing.Size(200, 22);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(10, 312);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(120, 20);
            this.label11.Text = "Caracteristicas";
            // 
            // txtStockCharacteristics
            // 
            this.txtStockCharacteristics.Location = new System.Drawing.Point(140, 310);
            this.txtStockCharacteristics.Name = "txtStockCharacteristics";
            this.txtStockCharacteristics.Size = new System.Drawing.Size(200, 22);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(10, 342);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(120, 20);
            this.label12.Text = "Quantidade";
            // 
            // txtQuanti
            // 
            this.txtQuanti.Location = new System.Drawing.Point(140, 340);
            this.txtQuanti.Name = "txtQuanti";
            this.txtQuanti.Size = new System.Drawing.Size(200, 22);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(350, 370);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(120, 30);
            this.button1.Text = "Guardar";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // estoqueProAdd
            // 
            this.ClientSize = new System.Drawing.Size(520, 420);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtitem);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtProductCode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtpreco);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtStockAccountNumber);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtWarehouseID);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.comboProductType);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.comboProductStatus);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtUomphysicalstock);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtfactorUOM);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtUnitPrice);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtStockCharacteristics);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtQuanti);
            this.Controls.Add(this.button1);
            this.Name = "estoqueProAdd";
            this.Text = "Entrada de Estoque";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txtitem;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txtProductCode;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtpreco;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox txtStockAccountNumber;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox txtWarehouseID;
        public System.Windows.Forms.Label label6;
        public System.Windows.Forms.ComboBox comboProductType;
        public System.Windows.Forms.Label label7;
        public System.Windows.Forms.ComboBox comboProductStatus;
        public System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox txtUomphysicalstock;
        public System.Windows.Forms.Label label9;
        public System.Windows.Forms.TextBox txtfactorUOM;
        public System.Windows.Forms.Label label10;
        public System.Windows.Forms.TextBox txtUnitPrice;
        public System.Windows.Forms.Label label11;
        public System.Windows.Forms.TextBox txtStockCharacteristics;
        public System.Windows.Forms.Label label12;
        public System.Windows.Forms.TextBox txtQuanti;
        public System.Windows.Forms.Button button1;
    }
}
