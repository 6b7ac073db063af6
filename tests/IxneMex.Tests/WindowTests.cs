using System;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IxneMex.Tests
{
    /// <summary>The windows zhu's menus and buttons open (Retorna, passwords, operators, Set up, shop prices, messages, Menu, batches), driven as a user does.</summary>
    public class WindowTests : IDisposable
    {
        readonly zhu z;

        public WindowTests() { TestEnv.Enter(); z = Loja.Abre(); }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Name != "zhu" && f.Name != "Form1").ToList()) f.Close();
            Loja.Fecha();
        }

        static T Open<T>(zhu z, string handler) where T : Form
        {
            Ui.Click(z, handler);
            return (T)Application.OpenForms[typeof(T).Name];
        }

        static string Text(object f, string box, string text = null)
        {
            TextBox t = Ui.Field<TextBox>(f, box);
            if (text != null) t.Text = text;
            return t.Text;
        }

        static object One(string sql, params object[] p) { return TestDb.Scalar(sql, p); }

        [Fact]
        public void Retorna_shows_a_receipt_and_returns_the_kept_lines_with_their_stock()
        {
            string num = "2-" + DateTime.Now.ToString("yyyyMMdd") + "-" + DateTime.Now.Ticks % 100000;
            TestDb.Exec("DELETE FROM estoquefendian WHERE cod IN ('T1','T2')");
            TestDb.Exec("INSERT INTO estoquefendian(cod,estoque,empresaid,fendianid) VALUES ('T1',5,1,2)");
            TestDb.Exec("INSERT INTO recibodetail(num,cod,item,quanti,preco,yuanjia,desconto,isento,isentoCod,shijian,fendian,fendianid,empresaid,caixa,retorna) VALUES " +
                "(@n,'T1','Agua',2,100,100,0,0,0,@s,'Loja Praia',2,1,'ana',0), (@n,'T2','Pao',1,50,50,0,0,0,@s,'Loja Praia',2,1,'ana',0)", "@n", num, "@s", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            Tui f = Open<Tui>(z, "retorna退回ToolStripMenuItem_Click");
            DataGridView g = Ui.Field<DataGridView>(f, "dataGridView1");

            Text(f, "textBox1", "12345");
            Ui.Answer(DialogResult.OK, () => Ui.Click(f, "button1_Click"));
            Text(f, "textBox1", num);
            Ui.Click(f, "button1_Click");
            Assert.Equal(2, g.Rows.Count);
            g.Rows.Remove(g.Rows.Cast<DataGridViewRow>().First(r => r.Cells["cod"].Value.ToString() == "T2"));
            Ui.Answer(DialogResult.OK, () => Ui.Click(f, "button2_Click"));

            Assert.Equal("T1|2", string.Join(";", TestDb.Rows("SELECT cod,quanti FROM tui WHERE nrecibo=@n", "@n", num).Select(r => r[0] + "|" + r[1])));
            Assert.Equal(7.0, Convert.ToDouble(One("SELECT estoque FROM estoquefendian WHERE cod='T1'")));
            Assert.Equal("1,0", string.Join(",", TestDb.Rows("SELECT retorna FROM recibodetail WHERE num=@n ORDER BY cod", "@n", num).Select(r => r[0])));
        }

        [Fact]
        public void Modifica_codigo_refuses_a_wrong_old_password_and_the_new_one_logs_in()
        {
            Form14 f = Open<Form14>(z, "收银员密码修改ModificaCodigoDeCaixaToolStripMenuItem_Click");
            Text(f, "textBox1", "0000"); Text(f, "textBox2", "4321"); Text(f, "textBox3", "4321");
            Ui.Answer(DialogResult.OK, () => Ui.Click(f, "button1_Click"));
            Assert.Equal("1234", One("SELECT mima FROM caixa WHERE name='ana'"));

            Text(f, "textBox1", "1234");
            Ui.Answer(DialogResult.OK, () => Ui.Click(f, "button1_Click"));
            Loja.Fecha();
            Loja.Login("ana", "4321");
            Assert.NotNull(Application.OpenForms["zhu"]);
        }

        [Fact]
        public void Operators_of_a_shop_are_added_and_deleted_and_the_new_one_logs_in()
        {
            Form2 f = Open<Form2>(z, "收银员数据管理ToolStripMenuItem_Click");
            DataGridView g = Ui.Field<DataGridView>(f, "dataGridView1");
            ListBox l = Ui.Field<ListBox>(f, "listBox1");
            Assert.Equal("Loja Praia", g.Rows[0].Cells[0].Value);
            Ui.Call(f, "dataGridView1_CellClick", g, new DataGridViewCellEventArgs(0, 0));
            Assert.Equal(new[] { "ana", "rui" }, l.Items.Cast<string>().OrderBy(s => s));

            Text(f, "textBox1", "leo");
            Ui.Answer(DialogResult.OK, () => Ui.Click(f, "button1_Click"));
            Text(f, "textBox2", "5555");
            Ui.Click(f, "button1_Click");
            l.SelectedItem = "rui";
            Ui.Answer(DialogResult.Yes, () => Ui.Click(f, "button2_Click"));
            Assert.Equal(new[] { "ana", "leo" }, l.Items.Cast<string>().OrderBy(s => s));

            Loja.Fecha();
            Loja.Login("leo", "5555");
            Assert.Equal("Caixa", ((zhu)Application.OpenForms["zhu"]).zhiwei.Text);
        }

        [Fact]
        public void Set_up_saves_share_path_company_data_and_settings_read_at_the_next_login()
        {
            var c6 = new Class6();
            try
            {
                Form7 f = Open<Form7>(z, "setup设置ToolStripMenuItem_Click");
                DataGridView g = Ui.Field<DataGridView>(f, "dataGridView1");
                Func<string, DataGridViewCell> valor = k => g.Rows.Cast<DataGridViewRow>().First(r => r.Cells["name"].Value.ToString() == k).Cells["path"];
                valor("checkExpira").Value = "1";
                valor("markBottom").Value = "6O";
                Ui.Answer(DialogResult.OK, () => Ui.Click(f, "button3_Click"));
                Assert.NotEqual("1", c6.getPrinterPosPath("checkExpira"));
                valor("markBottom").Value = "60";
                Ui.Answer(DialogResult.OK, () => Ui.Click(f, "button3_Click"));
                Text(f, "textBox1", "7600"); Text(f, "textBox2", "Santiago");
                Ui.Answer(DialogResult.OK, () => Ui.Click(f, "button1_Click"));
                Text(f, "textBox3", "/srv/partilha");
                Ui.Answer(DialogResult.OK, () => Ui.Click(f, "button2_Click"));
                Assert.Equal("/srv/partilha", new Class7().pathShare("2"));

                Loja.Fecha();
                Class2.checkExpira = false; Class2.postalcode = null;
                Loja.Login("ana", "1234");
                for (int i = 0; i < 150 && !Class2.checkExpira; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(100); }
                Assert.True(Class2.checkExpira);
                Assert.Equal(new object[] { "7600", "Santiago", 60 }, new object[] { Class2.postalcode, Class2.region, ClassPdfprint.markBottom });
            }
            finally
            {
                c6.Insertshuju("0", "checkExpira", 0);
                c6.Insertshuju("75", "markBottom", 0);
                Class2.checkExpira = false;
            }
        }

        [Fact]
        public void Shop_price_is_saved_and_queued_for_every_till()
        {
            TestDb.Exec("DELETE FROM produto WHERE cod='FP1'");
            TestDb.Exec("INSERT INTO produto(cod,item,preco,empresaid) VALUES ('FP1','Cafe',100,1)");
            TestDb.Exec("DELETE FROM produtoC WHERE cod='FP1'");
            TestDb.Exec("DELETE FROM caixaTongbu WHERE codProc IN ('FP1','NAO')");
            TestDb.Exec("DELETE FROM pcLista");
            TestDb.Exec("INSERT INTO pcLista(pc,empresaid) VALUES ('PCA',1), ('PCB',1)");
            FendianP f = Open<FendianP>(z, "分店ToolStripMenuItem_Click");

            Text(f, "textBox1", "NAO"); Text(f, "textBox2", "80");
            Ui.Answer(DialogResult.OK, () => Ui.Click(f, "button1_Click"));
            Text(f, "textBox1", "FP1");
            Ui.Answer(DialogResult.OK, () => Ui.Click(f, "button1_Click"));
            Text(f, "textBox2", "90");
            Ui.Answer(DialogResult.OK, () => Ui.Click(f, "button1_Click"));

            Assert.Equal("90|2", string.Join(";", TestDb.Rows("SELECT preco,fendianid FROM produtoC WHERE cod IN ('FP1','NAO')").Select(r => r[0] + "|" + r[1])));
            Assert.Equal("PCA 1,PCA 3,PCB 1,PCB 3", string.Join(",", TestDb.Rows("SELECT pc,status FROM caixaTongbu WHERE codProc IN ('FP1','NAO') and type='proC' and fendianidx=2 ORDER BY pc,status").Select(r => r[0] + " " + r[1])));
        }

        [Fact]
        public void Messages_are_listed_marked_read_and_the_button_hides()
        {
            TestDb.Exec("DELETE FROM xiaoxi");
            TestDb.Exec("INSERT INTO xiaoxi(empresaid,xiaoxi,shijian,yidu) VALUES (1,'Pagamento recebido','2026-12-01',0), (1,'Nova versao','2026-12-10',0)");
            z.Show();
            z.XIAOXI.Visible = true;
            XIAOXI f = Open<XIAOXI>(z, "XIAOXI_Click");
            Assert.Equal("Nova versao", Ui.Field<DataGridView>(f, "dataGridView1").Rows[0].Cells[0].Value);
            Assert.Equal(0, new Class3().xiaoxi("1"));
            Assert.False(z.XIAOXI.Visible);
        }

        [Fact]
        public void Menu_sells_a_product_from_its_category_and_comes_back_after_the_receipt()
        {
            using (var con = new SQLiteConnection(SQLiteHelper.ConnectionString))
            {
                con.Open();
                new SQLiteCommand("DELETE FROM Produto", con).ExecuteNonQuery();
                new SQLiteCommand("INSERT INTO Produto(cod,item,preco,tipo,isento,jinjia,isdesconto,desconto,isvendegrosso,quantigrosso,precogrosso,isentoMotivoCod,UOMBase) VALUES " +
                    "('5601','Agua 1.5L',100,'bebida',0,60,0,0,0,0,0,0,'unit'), ('5602','Pao',50,'padaria',0,30,0,0,0,0,0,0,'unit')", con).ExecuteNonQuery();
            }
            Tiposhow t = Open<Tiposhow>(z, "button8_Click");
            var tipos = Ui.Field<FlowLayoutPanel>(t, "panel1").Controls.Cast<Button>().ToList();
            Assert.Equal(new[] { "bebida", "padaria" }, tipos.Select(b => b.Text));
            tipos[0].PerformClick();
            ((Button)Ui.Field<FlowLayoutPanel>(t, "panel2").Controls[0]).PerformClick();
            Application.DoEvents();
            Assert.Equal("5601", z.dataGridView1.Rows[0].Cells["cod"].Value);

            Ui.Click(t, "button1_Click");
            recibo_print rp = (recibo_print)Application.OpenForms["recibo_print"];
            Assert.True(Class2.fromtiposhow);
            t.Hide();
            rp.Close();
            Assert.True(t.Visible);
        }

        [Fact]
        public void Ok_print_asks_for_a_batch_for_scanned_lines_and_the_sale_takes_the_picked_one_off_its_stock()
        {
            TestDb.Exec("DELETE FROM expirapro WHERE cod='EX1'");
            TestDb.Exec("INSERT INTO expirapro(cod,estoque,empresaid,fendianid,pihao,validade) VALUES ('EX1',5,1,2,'L-OLD','2026-12-20'), ('EX1',3,1,2,'L-NEW','2027-03-01')");
            using (var con = new SQLiteConnection(SQLiteHelper.ConnectionString))
            {
                con.Open();
                new SQLiteCommand("DELETE FROM Produto WHERE cod IN ('EX1','EX2'); INSERT INTO Produto(cod,item,preco,tipo,isento,jinjia,isdesconto,desconto,isvendegrosso,quantigrosso,precogrosso,isentoMotivoCod,UOMBase) VALUES " +
                    "('EX1','Iogurte',50,'',0,0,0,0,0,0,0,0,'unit'), ('EX2','Agua',80,'',0,0,0,0,0,0,0,0,'unit')", con).ExecuteNonQuery();
            }
            foreach (string cod in new[] { "EX1", "EX2" })
            {
                z.textBox1.Text = cod;
                z.textBox1_KeyUp(z.textBox1, new KeyEventArgs(Keys.Return));
                Application.DoEvents();
            }
            Class2.checkExpira = true;
            Class2.PiaojuMoshi = "english"; Class2.pospath = "POSW"; Class2.QuantiPrintPos = 1; Class2.openDrawer = false; Class2.yuyin = false; Class6.jiezhangprint = false;
            try
            {
                Ui.Click(z, "button1_Click");
                Assert.Null(Application.OpenForms["recibo_print"]);
                var w = (expiraProSelectAndAviso)Application.OpenForms["expiraProSelectAndAviso"];
                Ui.Call(w, "dataGridView1_CellDoubleClick", w.dataGridView1, new DataGridViewCellEventArgs(0, 1));
                Assert.Equal("L-NEW|", z.dataGridView1.Rows[0].Cells["pihao"].Value + "|" + z.dataGridView1.Rows[1].Cells["pihao"].Value);

                Ui.Click(z, "button1_Click");
                Assert.Null(Application.OpenForms["expiraProSelectAndAviso"]);
                recibo_print rp = (recibo_print)Application.OpenForms["recibo_print"];
                rp.entrega.Text = "200";
                Ui.Click(rp, "button1_Click");
            }
            finally { Class2.checkExpira = false; }
            Assert.Equal(2.0, Convert.ToDouble(One("SELECT estoque FROM expirapro WHERE cod='EX1' AND pihao='L-NEW'")));
            Assert.Equal(5.0, Convert.ToDouble(One("SELECT estoque FROM expirapro WHERE cod='EX1' AND pihao='L-OLD'")));
        }

        [Fact]
        public void AutoFatura_closed_shows_the_sale_window_again()
        {
            z.Show();
            z.total.Text = "50";
            AutoFatura f = Open<AutoFatura>(z, "button26_Click");
            Assert.False(z.Visible);
            f.Close();
            Assert.True(z.Visible);
        }
    }
}
