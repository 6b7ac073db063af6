using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static IxneMex.Tests.Ui;

namespace IxneMex.Tests
{
    /// <summary>Secondary windows: cash reconciliation, salaries, receipt lines, product list, categories, stock.</summary>
    public class OfficeTests
    {
        public OfficeTests()
        {
            TestDb.Connect();
            Class2.fendianid = "7";
            Class2.caixaid = "1";
        }

        /// <summary>The sale window the secondary windows look up by name; created once and kept open (hidden).</summary>
        static zhu Zhu()
        {
            zhu z = (zhu)Application.OpenForms["zhu"];
            if (z == null)
            {
                z = new zhu();
                z.Show();
                z.Hide();
            }
            z.dataGridView1.Rows.Clear();
            z.checkPrecoDiferente.Checked = false;
            z.fendianid.Text = "7";
            z.empresaid.Text = "1";
            z.operador.Text = "admin";
            return z;
        }

        /// <summary>Runs a handler that ends by opening a PDF through the shell; false when no viewer could be started
        /// (Mono 6.8 throws Win32Exception for a document path).</summary>
        static bool WithViewer(object o, string handler)
        {
            try { Click(o, handler); return true; }
            catch (System.ComponentModel.Win32Exception) { return false; }
        }

        static void SeedCaixa()
        {
            foreach (string t in new[] { "recibo", "Lrecibo", "tui", "deve", "caixa", "fendian" })
                TestDb.Exec("delete from " + t + " where fendianid in (7,8)");
            TestDb.Exec("insert into fendian(fendian,fendianid,empresaid) values('Loja Sete',7,1)");
            TestDb.Exec("insert into fendian(fendian,fendianid,empresaid) values('Loja Oito',8,1)");
            TestDb.Exec("insert into caixa(name,fendianid) values('c1',7)");
            TestDb.Exec("insert into caixa(name,fendianid) values('c2',7)");
            string r = "insert into recibo(num,pago,shijian,retorna,fendianid,empresaid,caixa,jaReporte) values(@n,@p,@s,@r,@f,@e,@c,@j)";
            TestDb.Exec(r, "@n", "a", "@p", 10.5, "@s", "2026-03-10 09:00:00", "@r", 0, "@f", 7, "@e", 1, "@c", "c1", "@j", null);
            TestDb.Exec(r, "@n", "b", "@p", 20.0, "@s", "2026-03-10 18:30:00", "@r", 0, "@f", 7, "@e", 1, "@c", "c2", "@j", "2026-03");
            TestDb.Exec(r, "@n", "c", "@p", 99.0, "@s", "2026-03-10 12:00:00", "@r", 1, "@f", 7, "@e", 1, "@c", "c1", "@j", null);
            TestDb.Exec(r, "@n", "d", "@p", 5.0, "@s", "2026-03-11 00:00:00", "@r", 0, "@f", 7, "@e", 1, "@c", "c1", "@j", "2026-03");
            TestDb.Exec(r, "@n", "e", "@p", 7.0, "@s", "2026-03-02 10:00:00", "@r", 0, "@f", 7, "@e", 1, "@c", "c2", "@j", null);
            TestDb.Exec(r, "@n", "f", "@p", 1000.0, "@s", "2026-03-10 10:00:00", "@r", 0, "@f", 8, "@e", 1, "@c", "c9", "@j", "2026-03");
            TestDb.Exec(r, "@n", "g", "@p", 500.0, "@s", "2026-03-10 10:00:00", "@r", 0, "@f", 7, "@e", 2, "@c", "c1", "@j", null);
            TestDb.Exec(r, "@n", "h", "@p", 3.0, "@s", "2026-02-28 23:00:00", "@r", 0, "@f", 7, "@e", 1, "@c", "c1", "@j", "2026-02");
            TestDb.Exec("insert into Lrecibo(num,pago,shijian,retorna,fendianid,empresaid,caixa) values('l',4.5,'2026-03-10 11:00:00',0,7,1,'c1')");
            TestDb.Exec("insert into tui(empresaid,fendianid,quanti,preco,data,caixa) values(1,7,2,2.5,'2026-03-10 13:00:00','c1')");
            TestDb.Exec("insert into tui(empresaid,fendianid,quanti,preco,data,caixa,jaReporte) values(1,7,3,1,'2026-03-20 13:00:00','c2','x')");
            TestDb.Exec("insert into deve(empresaid,fendianid,pago,data,caixa) values(1,7,8,'2026-03-10 14:00:00','c2')");
        }

        static string[] Totals(TongjiCaixa f)
        {
            Click(f, "button1_Click");
            return f.dataGridView2.Rows.Cast<DataGridViewRow>().Select(x => x.Cells[0].Value + "=" + x.Cells[1].Value + "/" + x.Cells[2].Value).ToArray();
        }

        [Fact]
        public void TongjiCaixa_sums_a_shops_day_and_month_and_one_register()
        {
            SeedCaixa();
            var f = new TongjiCaixa();
            f.Show();
            Assert.Equal(new[] { "c1", "c2" }, f.listBox1.Items.Cast<object>().Select(x => x.ToString()).ToArray());
            f.dateTimePicker1.Value = new DateTime(2026, 3, 10);
            Assert.Equal(new[] { "Recibos=35/47", "Quantidade=3/", "Deve=8/", "Retorna=5/8", "Liquido=30/39" }, Totals(f));
            f.listBox1.SelectedItem = "c1";
            Assert.Equal(new[] { "Recibos=15/20", "Quantidade=2/", "Deve=0/", "Retorna=5/5", "Liquido=10/15" }, Totals(f));
            f.Close();
        }

        [Fact]
        public void TongjiCaixa_company_and_not_reported_rules()
        {
            SeedCaixa();
            var f = new TongjiCaixa();
            f.Show();
            f.dateTimePicker1.Value = new DateTime(2026, 3, 10);
            // the whole company on the day: both shops, never another company's receipt; no month column
            f.checkBox1.Checked = true;
            Assert.Equal("Recibos=1035/", Totals(f)[0]);
            // not yet reported: jaReporte IS NULL at any date, the day is ignored
            f.checkBox1.Checked = false;
            f.checkBox2.Checked = true;
            string[] t = Totals(f);
            Assert.Equal("Recibos=22/47", t[0]);
            Assert.Equal("Quantidade=3/", t[1]);
            Assert.Equal("Retorna=5/8", t[3]);
            f.Close();
        }

        [Fact]
        public void Worker_adds_edits_lists_and_deletes_salary_rows()
        {
            TestDb.Exec("delete from workSalario where name like 'Teste%'");
            var f = new Worker();
            f.Show();
            Assert.Equal("7", f.txtFendianid.Text);
            f.txtName.Text = "Teste Ana";
            f.txtJibengongzi.Text = "abc";
            Click(f, "button1_Click");
            Assert.Equal(0L, Convert.ToInt64(TestDb.Scalar("select count(*) from workSalario where name like 'Teste%'")));
            f.txtJibengongzi.Text = "800";
            f.txtJiangjin.Text = "50";
            f.comboZhiwei.Text = "Caixa";
            Click(f, "button1_Click");
            object[] row = TestDb.Rows("select id,jibengongzi,jiangjin,zhiwei,empresaid,fendianid from workSalario where name='Teste Ana'").Single();
            Assert.Equal(new object[] { 800L, 50L, "Caixa", 1L, 7L }, row.Skip(1).Select(x => x is string ? x : (object)Convert.ToInt64(x)).ToArray());
            string id = row[0].ToString();
            int i = f.dataGridView1.Rows.Cast<DataGridViewRow>().Single(x => x.Cells[0].Value.ToString() == id).Index;

            f.txtName.Text = "";
            f.txtJibengongzi.Text = "";
            Call(f, "dataGridView1_CellClick", null, new DataGridViewCellEventArgs(0, i));
            Assert.Equal("Teste Ana", f.txtName.Text);
            Assert.Equal("800", f.txtJibengongzi.Text);
            f.txtName.Text = "Teste Ana Silva";
            f.txtJibengongzi.Text = "900";
            Click(f, "button2_Click");
            Assert.Equal(900L, Convert.ToInt64(TestDb.Scalar("select jibengongzi from workSalario where id=@id", "@id", id)));
            Assert.Contains(f.dataGridView1.Rows.Cast<DataGridViewRow>(), x => x.Cells[1].Value.ToString() == "Teste Ana Silva");

            Answer(DialogResult.Yes, () => Click(f, "button3_Click"));
            Assert.Equal(0L, Convert.ToInt64(TestDb.Scalar("select count(*) from workSalario where id=@id", "@id", id)));
            Assert.DoesNotContain(f.dataGridView1.Rows.Cast<DataGridViewRow>(), x => x.Cells[0].Value.ToString() == id);
            f.Close();
        }

        [Fact]
        public void ClassRecibodetail_finds_the_tables_and_deletes_a_line_from_the_right_one()
        {
            var cr = new ClassRecibodetail();
            cr.getTableandShijian("3-2-A-7-20260310-15");
            Assert.Equal(new[] { "recibodetail3", "recibo", "7", "2026-03-10", "2026-03-11" }, new[] { cr.tableDetail, cr.tableRecibo, cr.fendianidget, cr.shijian1, cr.shijian2 });
            cr.getTableandShijian("PC1-7-20260310-4");
            Assert.Equal(new[] { "Lrecibodetail", "Lrecibo", "7" }, new[] { cr.tableDetail, cr.tableRecibo, cr.fendianidget });

            // a line of a 6-part (PFS) receipt lives in recibodetail3; recibodetail2 holds an unrelated line with the same id
            string num = "3-2-A-7-20260310-15";
            TestDb.Exec("delete from recibo where num=@n", "@n", num);
            TestDb.Exec("delete from talaoEnvia where numrecibo=@n", "@n", num);
            TestDb.Exec("insert into recibo(num,pago,empresaid,fendianid,retorna) values(@n,30,1,7,0)", "@n", num);
            TestDb.Exec("insert into talaoEnvia(numrecibo,total,empresaid) values(@n,30,1)", "@n", num);
            TestDb.Exec("insert into recibodetail3(num,cod,quanti,preco,empresaid) values(@n,'A',2,5,1)", "@n", num);
            long id = Convert.ToInt64(TestDb.Scalar("select max(id) from recibodetail3"));
            TestDb.Exec("delete from recibodetail2 where id=@id", "@id", id);
            TestDb.Exec("insert into recibodetail2(id,num,cod,quanti,preco) values(@id,'other','Z',1,1)", "@id", id);

            cr.DeleteReciboDetail(id.ToString(), num, 10, "1");
            Assert.Equal(0L, Convert.ToInt64(TestDb.Scalar("select count(*) from recibodetail3 where id=@id", "@id", id)));
            Assert.Equal(1L, Convert.ToInt64(TestDb.Scalar("select count(*) from recibodetail2 where id=@id", "@id", id)));
            Assert.Equal(20.0, Convert.ToDouble(TestDb.Scalar("select pago from recibo where num=@n", "@n", num)));
            Assert.Equal(20.0, Convert.ToDouble(TestDb.Scalar("select total from talaoEnvia where numrecibo=@n", "@n", num)));
        }

        [Fact]
        public void Prolista_pages_hold_fifty_live_products_and_count_whole_pages()
        {
            zhu z = Zhu();
            TestDb.Exec("delete from produto where item like 'PagTest%'");
            for (int i = 0; i < 100; i++)
                TestDb.Exec("insert into produto(cod,item,preco,empresaid,deleted) values(@c,@i,1,1,0)", "@c", "PT" + i.ToString("000"), "@i", "PagTest " + i.ToString("000"));
            TestDb.Exec("insert into produto(cod,item,preco,empresaid,deleted) values('PTX','PagTest 075x',1,1,1)");
            var p = new prolista();
            p.Show();
            p.jiazai("PagTest", false);
            Assert.Equal(50, p.dataGridView1.Rows.Count);
            // 100 matches are exactly two pages
            Assert.Equal("2", Field<Label>(p, "txtPageAll").Text);
            Click(p, "button19_Click");
            Assert.Equal("2", Field<TextBox>(p, "txtPageN").Text);
            var page2 = p.dataGridView1.Rows.Cast<DataGridViewRow>().ToList();
            Assert.Equal(50, page2.Count);
            Assert.Equal("PagTest 050", page2[0].Cells[1].Value);
            Assert.Equal("PagTest 099", page2[49].Cells[1].Value);
            // next from the last page wraps to page 1, previous from page 1 to the last
            Click(p, "button19_Click");
            Assert.Equal("PagTest 000", p.dataGridView1.Rows[0].Cells[1].Value);
            Click(p, "button17_Click");
            Assert.Equal("2", Field<TextBox>(p, "txtPageN").Text);
            Assert.DoesNotContain(p.dataGridView1.Rows.Cast<DataGridViewRow>(), r => r.Cells[1].Value.ToString() == "PagTest 075x");
            p.Close();
        }

        [Fact]
        public void Tipoadd_adds_renames_and_deletes_a_category_with_its_products()
        {
            Zhu();
            TestDb.Exec("delete from tipo where tipo like 'TipoT%'");
            TestDb.Exec("delete from produto where item like 'TipoProd%'");
            TestDb.Exec("insert into tipo(tipo,empresaid,isweb,fuzhuang,iswithprice,price) values('TipoT Bebidas',1,0,0,0,0)");
            TestDb.Exec("insert into produto(cod,item,tipo,empresaid,deleted) values('TP1','TipoProd 1','TipoT Bebidas',1,0)");
            TestDb.Exec("insert into produto(cod,item,tipo,empresaid,deleted) values('TP2','TipoProd 2','TipoT Sumos',1,0)");
            var t = new tipoadd();
            t.Show();
            var grid = Field<DataGridView>(t, "dataGridView1");
            Func<string, DataGridViewRow> row = n => grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Cells[0].Value.ToString() == n);

            t.textBox1.Text = "TipoT Sumos";
            Field<TextBox>(t, "txtPreco").Text = "0";
            Click(t, "button1_Click");
            Assert.Equal(1L, Convert.ToInt64(TestDb.Scalar("select count(*) from tipo where tipo='TipoT Sumos' and empresaid=1")));
            Assert.NotNull(row("TipoT Sumos"));
            // the same name again is refused
            t.textBox1.Text = "TipoT Sumos";
            Click(t, "button1_Click");
            Assert.Equal(1L, Convert.ToInt64(TestDb.Scalar("select count(*) from tipo where tipo='TipoT Sumos'")));

            // rename: the multiline box may end with a line break; the category and its products get the trimmed name
            grid.CurrentCell = row("TipoT Bebidas").Cells[0];
            Click(t, "button4_Click");
            t.textBox1.Text = "TipoT Refrescos\r\n";
            Answer(DialogResult.OK, () => Click(t, "button5_Click"));
            Assert.Equal(1L, Convert.ToInt64(TestDb.Scalar("select count(*) from tipo where tipo='TipoT Refrescos'")));
            Assert.Equal("TipoT Refrescos", TestDb.Scalar("select tipo from produto where cod='TP1' and empresaid=1"));
            Assert.NotNull(row("TipoT Refrescos"));

            grid.CurrentCell = row("TipoT Sumos").Cells[0];
            Answer(DialogResult.Yes, () => Click(t, "button2_Click"));
            Assert.Equal(0L, Convert.ToInt64(TestDb.Scalar("select count(*) from tipo where tipo='TipoT Sumos'")));
            Assert.Equal("no tipo", TestDb.Scalar("select tipo from produto where cod='TP2' and empresaid=1"));
            Assert.Null(row("TipoT Sumos"));
            t.Close();
        }

        [Fact]
        public void EstoqueFromArmaze_takes_the_sale_lines_from_the_warehouse_stock()
        {
            zhu z = Zhu();
            TestDb.Exec("delete from produto where cod in ('AR1','AR2')");
            TestDb.Exec("delete from fendian where fendianid in (7,8)");
            TestDb.Exec("insert into fendian(fendian,fendianid,empresaid) values('Loja Sete',7,1)");
            TestDb.Exec("insert into produto(cod,item,estoque,empresaid,deleted) values('AR1','Arroz',10,1,0)");
            TestDb.Exec("insert into produto(cod,item,estoque,empresaid,deleted) values('AR2','Azeite',0,1,0)");
            TestDb.Exec("insert into produto(cod,item,estoque,empresaid,deleted) values('AR1','Arroz',10,2,0)");
            new Class7().estoqueDupdate(1, "7");
            z.dataGridView1.Rows.Add("AR1", "Arroz", 2.5.ToString()); // the handler parses in the machine's culture
            z.dataGridView1.Rows.Add("AR2", "Azeite", "1");
            z.dataGridView1.Rows.Add("AR1", "Arroz", "1");

            var a = new estoqueArmaze();
            a.Show();
            Click(a, "button1_Click");
            var f = (estoqueFromArmaze)Application.OpenForms["estoqueFromArmaze"];
            Assert.False(f.button2.Visible);
            var shops = Field<DataGridView>(f, "dataGridView3");
            DataGridViewRow shop = shops.Rows.Cast<DataGridViewRow>().First(r => r.Cells[1].Value.ToString() == "7");
            shops.CurrentCell = shop.Cells[0];
            Call(f, "dataGridView3_CellContentClick", null, new DataGridViewCellEventArgs(0, shops.CurrentCell.RowIndex));
            bool opened = WithViewer(f, "button1_Click");

            Assert.Equal(6.5, Convert.ToDouble(TestDb.Scalar("select estoque from produto where cod='AR1' and empresaid=1")));
            Assert.Equal(-1.0, Convert.ToDouble(TestDb.Scalar("select estoque from produto where cod='AR2' and empresaid=1")));
            Assert.Equal(10.0, Convert.ToDouble(TestDb.Scalar("select estoque from produto where cod='AR1' and empresaid=2")));
            Assert.NotEmpty(Directory.GetFiles(Path.Combine(TestEnv.Dir, "EstoqueF"), "admin *.pdf"));
            if (opened)
            {
                Assert.Equal(0, z.dataGridView1.Rows.Count);
                Assert.Equal("0", z.id.Text);
            }
            else f.Close(); // the handler stopped at the viewer, before closing its window
            a.Close();
        }

        [Fact]
        public void EstoquePrint_lists_a_shops_stock_value_and_writes_the_pdf()
        {
            Zhu();
            TestDb.Exec("delete from produto where cod like 'EP%'");
            TestDb.Exec("delete from estoquefendian where fendianid=7");
            TestDb.Exec("delete from fendian where fendianid in (7,8)");
            TestDb.Exec("insert into fendian(fendian,fendianid,empresaid) values('Loja Sete',7,1)");
            TestDb.Exec("insert into produto(cod,item,preco,jinjia,tipo,empresaid,deleted) values('EP1','Leite',1.27,0.8,'Bebidas',1,0)");
            TestDb.Exec("insert into produto(cod,item,preco,jinjia,tipo,empresaid,deleted) values('EP2','Pao',0.5,0.2,'Padaria',1,0)");
            TestDb.Exec("insert into estoquefendian(cod,estoque,empresaid,fendianid) values('EP1',10,1,7)");
            TestDb.Exec("insert into estoquefendian(cod,estoque,empresaid,fendianid) values('EP2',0,1,7)");
            var d = new DownloadR2();
            d.Show();
            Click(d, "button1_Click");
            var f = (EstoquePrint)Application.OpenForms["EstoquePrint"];
            Click(f, "button2_Click");
            Assert.Equal(2, f.dataGridView2.Rows.Count);
            Assert.Equal("13", Field<Label>(f, "txtTotalValor").Text);
            Directory.CreateDirectory(Path.Combine(TestEnv.Dir, "EstoqueF"));
            foreach (string old in Directory.GetFiles(Path.Combine(TestEnv.Dir, "EstoqueF"), "7-*.pdf")) File.Delete(old);
            bool opened = WithViewer(f, "button1_Click");
            string pdf = Directory.GetFiles(Path.Combine(TestEnv.Dir, "EstoqueF"), "7-*.pdf").Single();
            Assert.StartsWith("%PDF", File.ReadAllText(pdf).Substring(0, 4));
            Assert.Equal(opened, Field<Button>(f, "btnemail").Visible);
            f.Close();
            d.Close();
        }
    }
}
