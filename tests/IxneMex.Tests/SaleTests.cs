using System;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using ProductCloudStandIn;
using Xunit;
using static IxneMex.Tests.Ui;

namespace IxneMex.Tests
{
    /// <summary>The sale jobs of the sale window zhu, through its own handlers on a hidden window.</summary>
    public class SaleTests : IDisposable
    {
        zhu z;

        public SaleTests()
        {
            TestEnv.Enter();
            Form7globais.blackfridayDesconto = 0;
            z = Loja.Abre();
            using (var con = new SQLiteConnection(SQLiteHelper.ConnectionString))
            {
                con.Open();
                new SQLiteCommand("DELETE FROM Produto", con).ExecuteNonQuery();
                new SQLiteCommand("INSERT INTO Produto(cod,item,preco,tipo,isento,jinjia,isdesconto,desconto,isvendegrosso,quantigrosso,precogrosso,isentoMotivoCod,UOMBase) VALUES " +
                    "('5601','Agua 1.5L',100,'bebida',0,60,1,5,1,10,80,0,'unit'), ('5602','Pao',50,'padaria',0,30,0,0,0,0,0,0,'unit')", con).ExecuteNonQuery();
            }
            TestDb.Exec("DELETE FROM KEHU");
            TestDb.Exec("DELETE FROM paihao");
            TestDb.Exec("DELETE FROM paihaox");
        }

        public void Dispose() { Loja.Fecha(); }

        void Scan(string code)
        {
            z.textBox1.Text = code;
            z.textBox1_KeyUp(z.textBox1, new KeyEventArgs(Keys.Return));
            Application.DoEvents();
        }

        void KeyUp(string method, Keys k) { Call(z, method, z, new KeyEventArgs(k)); }

        DataGridViewCellCollection Line(int i) { return z.dataGridView1.Rows[i].Cells; }

        [Fact]
        public void Contazhu_totals_two_lines_with_a_typed_discount()
        {
            z.dataGridView1.Rows.Add("A", "a", 2, 100, 10, 0, 0, 0, 0, 0, 0, 0, 0, 0, 100, 0, "", "unit");
            z.dataGridView1.Rows.Add("B", "b", 3, 20, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 20, 0, "", "unit");
            new Class1().contazhu(false);
            Assert.Equal("90", Line(0)[5].Value.ToString());
            Assert.Equal("180", Line(0)[6].Value.ToString());
            Assert.Equal("260", z.totalsemdesconto.Text);
            Assert.Equal("20", z.desconto.Text);
            Assert.Equal("240", z.total.Text);
            Assert.Equal("5", z.totalp.Text);
        }

        [Fact]
        public void A_shop_with_its_own_prices_sells_at_its_shop_price_after_a_new_login()
        {
            TestDb.Exec("UPDATE fendian SET isjiageDuli=1 WHERE fendianid=2");
            using (var con = new SQLiteConnection(SQLiteHelper.ConnectionString))
            {
                con.Open();
                new SQLiteCommand("DELETE FROM StorePrices; INSERT INTO StorePrices(cod,preco,fendianid) VALUES ('5601',65,2)", con).ExecuteNonQuery();
            }
            Loja.Fecha();
            Loja.Login("ana", "1234");
            z = (zhu)Application.OpenForms["zhu"];
            z.Hide();
            Scan("5601");
            Assert.Equal("65", z.total.Text);
        }

        [Fact]
        public void Scanning_a_code_adds_the_product_and_a_second_scan_merges_the_line()
        {
            Scan("5601");
            Assert.Equal(1, z.dataGridView1.Rows.Count);
            Assert.Equal("Agua 1.5L", Line(0)[1].Value.ToString());
            Assert.Equal("100", z.total.Text);
            Assert.Equal("", z.textBox1.Text);
            Scan("5601");
            Scan("5602");
            Assert.Equal(2, z.dataGridView1.Rows.Count);
            Assert.Equal("2", Line(0)[2].Value.ToString());
            Assert.Equal("250", z.total.Text);
        }

        [Fact]
        public void Quick_sale_without_code_rounds_the_price_and_refuses_letters()
        {
            TextBox price = Field<TextBox>(z, "textBox2");
            price.Text = "2.36";
            KeyUp("textBox2_KeyUp", Keys.Return);
            Application.DoEvents();
            price.Text = "abc";
            KeyUp("textBox2_KeyUp", Keys.Return);
            Assert.Equal(1, z.dataGridView1.Rows.Count);
            Assert.StartsWith("semcod", Line(0)[0].Value.ToString());
            Assert.Equal("2.4", z.total.Text);
        }

        [Fact]
        public void Quantity_and_discount_are_changed_in_the_editor_and_a_line_is_deleted()
        {
            Scan("5602");
            Scan("5601");
            z.dataGridView1.CurrentCell = Line(1)[2];
            Click(z, "button2_Click");
            var ed = (modificaquanti)Application.OpenForms["modificaquanti"];
            ed.textBox2.Text = "3";
            Call(ed, "box_KeyUp", ed.textBox2, new KeyEventArgs(Keys.Return));
            Assert.Null(Application.OpenForms["modificaquanti"]);
            Assert.Equal("350", z.total.Text);

            z.dataGridView1.CurrentCell = Line(0)[2];
            Click(z, "button2_Click");
            ed = (modificaquanti)Application.OpenForms["modificaquanti"];
            ed.textBox1.Text = "10";
            Call(ed, "box_KeyUp", ed.textBox1, new KeyEventArgs(Keys.Return));
            Assert.Equal("345", z.total.Text);
            Assert.Equal("5", z.desconto.Text);

            z.dataGridView1.CurrentCell = Line(1)[2];
            Click(z, "button3_Click");
            Assert.Equal(1, z.dataGridView1.Rows.Count);
            Assert.Equal("45", z.total.Text);
        }

        [Fact]
        public void Clearing_the_sale_after_yes_leaves_total_zero()
        {
            Scan("5601");
            Answer(DialogResult.Yes, () => Click(z, "Button14_Click"));
            Assert.Equal(0, z.dataGridView1.Rows.Count);
            Assert.Equal("0", z.total.Text);
            Assert.Equal("0", z.totalsemdesconto.Text);
        }

        [Fact]
        public void Customer_by_VIP_code_gets_the_customer_discount_and_is_cleared()
        {
            TestDb.Exec("INSERT INTO KEHU(name,vipcod,tel,movel,nif,point,zheke,empresaid) VALUES ('Maria','V77','221','991','123456789',40,90,1)");
            Scan("5602");
            z.checkBox1.Checked = true;                // automatic (customer) discount
            z.textBox4.Text = "V77";
            KeyUp("textBox4_KeyUp", Keys.Return);
            Assert.Equal("Maria", z.textBox4.Text);
            Assert.Equal("VIP", z.label4.Text);
            Assert.Equal("123456789", z.nif.Text);
            Assert.Equal("45", z.total.Text);

            z.button7_Click(null, EventArgs.Empty);
            Assert.Equal("0", z.id.Text);
            Assert.Equal("100", z.txtZheke.Text);
            Assert.Equal("50", z.total.Text);
        }

        [Fact]
        public void Product_discount_mode_uses_wholesale_price_from_its_quantity()
        {
            Scan("5601");
            z.checkVIPpro.Checked = true;
            new Class1().contazhu(false);
            Assert.Equal("95", z.total.Text);          // product's own 5 %
            z.dataGridView1.CurrentCell = Line(0)[2];
            Click(z, "button2_Click");
            var ed = (modificaquanti)Application.OpenForms["modificaquanti"];
            ed.textBox2.Text = "10";
            Call(ed, "box_KeyUp", ed.textBox2, new KeyEventArgs(Keys.Return));
            Assert.Equal("800", z.total.Text);         // 10 at the wholesale price 80
            Assert.Equal("20", Line(0)[4].Value.ToString());
        }

        [Fact]
        public void Discount_modes_exclude_each_other()
        {
            z.checkVIPpro.Checked = true;
            z.checkjifen.Checked = true;
            Assert.True(z.checkjifen.Checked);
            Assert.False(z.checkBox1.Checked);
            Assert.False(z.checkVIPpro.Checked);

            // Closing the discount panel switches every mode off.
            z.Show();
            z.checkjifen.Checked = false;
            z.checkVIPpro.Checked = true;
            Field<Panel>(z, "panel1").Visible = true;
            Click(z, "label12_Click");
            Assert.False(z.checkBox1.Checked || z.checkVIPpro.Checked || z.checkjifen.Checked);
        }

        [Fact]
        public void A_parked_sale_is_fetched_back_with_its_customer()
        {
            Scan("5601");
            Scan("5601");
            z.textBox4.Text = "Joao";
            z.id.Text = "7";
            var w = new Wait();
            w.Show();
            w.textBox2.Text = "mesa 3";
            Click(w, "button1_Click");
            Assert.Equal(0, z.dataGridView1.Rows.Count);
            Assert.Equal("0", z.total.Text);
            string num = z.label13.Text;
            Assert.Equal(DateTime.Today.ToString("yyyyMMdd") + "-1", num);

            w = new Wait();
            w.Show();
            w.textBox1.Text = num;
            Click(w, "button2_Click");
            Application.DoEvents();
            Assert.Equal(1, z.dataGridView1.Rows.Count);
            Assert.Equal("2", Line(0)[2].Value.ToString());
            Assert.Equal("200", z.total.Text);
            Assert.Equal("7", z.id.Text);
            Assert.Equal("1", TestDb.Scalar("SELECT hide FROM paihao WHERE paihao=@p", "@p", num).ToString());
        }

        [Fact]
        public void Checkout_checks_stock_of_every_coded_line_and_sells_the_last_unit()
        {
            TestDb.Exec("DELETE FROM estoquefendian");
            TestDb.Exec("INSERT INTO estoquefendian(cod,estoque,empresaid,fendianid) VALUES ('5601',2,1,2), ('5602',0,1,2)");
            ClassEfatura.isefatura = false;
            Class2.checkExpira = false;
            Class2.checkEstoque = true;
            Scan("5601");
            Scan("5601");
            z.dataGridView1.Rows.Add("projeto7", "Montagem", 1, 30, 0, 30, 30, 0, 0, 0, 0, 0, 0, 0, 30, 0, "", "unit");
            Application.DoEvents();
            // Stock 2 for 2 units and a project line: nothing is short, the payment window opens.
            Assert.Equal(0, Boxes(() => z.button1_Click(null, EventArgs.Empty)));
            Assert.NotNull(Application.OpenForms["recibo_print"]);

            // The warning on the payment window reaches the last line too.
            Class2.checkEstoque = false;
            z.checkEstoque.Checked = true;
            Scan("5602");
            Boxes(() => z.button1_Click(null, EventArgs.Empty));
            var rp = (recibo_print)Application.OpenForms["recibo_print"];
            Assert.Contains("Pao", rp.txtAviso.Text);
            rp.Close();
        }

        [Fact]
        public void Admin_sees_the_cost_column_and_the_profit_of_the_discounted_lines()
        {
            z.Show();
            z.serialPort1.PortName = "/dev/ttyIXNE9";  // the pole display port is missing: the write fails quietly
            z.operador.Text = "admin";
            z.checkBox5.Checked = true;
            Assert.True(z.dataGridView1.Columns[8].Visible);
            Assert.True(z.tableLayoutPanel4.Visible);
            Scan("5601");
            Scan("5601");
            Scan("5602");
            Assert.Equal("250", z.total.Text);
            Assert.Equal("100", z.txtLirui.Text);      // (100 - 60) * 2 + (50 - 30)
            z.checkVIPpro.Checked = true;
            new Class1().contazhu(false);
            Assert.Equal("240", z.total.Text);
            Assert.Equal("90", z.txtLirui.Text);       // (95 - 60) * 2 + (50 - 30)
            z.checkBox5.Checked = false;
            Assert.False(z.dataGridView1.Columns[8].Visible || z.tableLayoutPanel4.Visible);

            // Any other operator: the box hides itself and the profit is not worked out.
            z.operador.Text = "ana";
            z.checkBox5.Checked = true;
            Assert.False(z.checkBox5.Visible);
            Scan("5602");
            Assert.Equal("90", z.txtLirui.Text);
        }

        [Fact]
        public void Rebuilding_local_data_replaces_shuju_db_with_the_server_products()
        {
            TestDb.Exec("DELETE FROM produto WHERE empresaid=1");
            TestDb.Exec("DELETE FROM produtoC WHERE empresaid=1");
            TestDb.Exec("INSERT INTO produto(cod,item,preco,tipo,isento,desonto,empresaid,isprecoFix,deleted,updated_at) VALUES ('7001','Queijo',3.5,'Lact',0,0,1,1,0,'2026-12-10 08:00:00')");
            var cloud = new ProductCloudServer(Class2.connetionString);
            zhu.apiUrl = "http://127.0.0.1:" + cloud.Start(0);
            z.operador.Text = "admin";
            z.Text = "";
            try
            {
                // No: only the product data is deleted; then an OK box says the download starts.
                Assert.Equal(2, Boxes(() => Click(z, "更新本地数据ToolStripMenuItem_Click"), DialogResult.No));
                Pump(() => z.Text != "", 20);
                Assert.Equal(ClassProTongbu.message, z.Text);
            }
            finally
            {
                cloud.Stop();
            }
            Scan("7001");
            Assert.Equal("Queijo", Line(0)[1].Value.ToString());
            Assert.Equal("3.5", z.total.Text);
            Assert.Null(SQLiteHelper.GetProductByAnyCode("5601", "2", false));   // the old local product is gone
        }

        [Fact]
        public void Clicking_the_item_shows_shop_and_warehouse_stock_in_the_title()
        {
            TestDb.Exec("DELETE FROM estoquefendian");
            TestDb.Exec("DELETE FROM produto WHERE empresaid=1");
            TestDb.Exec("INSERT INTO estoquefendian(cod,estoque,empresaid,fendianid) VALUES ('5601',2,1,2)");
            TestDb.Exec("INSERT INTO produto(cod,item,preco,empresaid,estoque,deleted) VALUES ('5601','Agua 1.5L',100,1,40,0)");
            Class2.estoqueRight = true;
            Scan("5601");
            Scan("5601");
            z.dataGridView1.CurrentCell = Line(0)[1];
            Call(z, "dataGridView1_CellContentClick", z.dataGridView1, new DataGridViewCellEventArgs(1, 0));
            Assert.Equal("Agua 1.5L Estoque de Armazém: 40 Estoque de LOJA：2", z.Text);
            Assert.Equal(Color.DarkBlue, z.BackColor);

            Scan("5601");                               // 3 wanted, 2 in the shop
            z.dataGridView1.CurrentCell = Line(0)[1];
            Call(z, "dataGridView1_CellContentClick", z.dataGridView1, new DataGridViewCellEventArgs(1, 0));
            Assert.Equal("Agua 1.5L Loja estoque: 2 escassez de inventário!", z.Text);
            Assert.Equal(Color.DarkMagenta, z.BackColor);
        }
    }
}
