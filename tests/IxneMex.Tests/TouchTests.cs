using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static IxneMex.Tests.Ui;

namespace IxneMex.Tests
{
    /// <summary>The touch / offline sale: L4 over the local catalogue, L2, L6 storing the sale, JINDUuploadrecibo sending it.</summary>
    public class TouchTests
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        static void Local(string file, string sql, params object[] p)
        {
            GC.Collect(); GC.WaitForPendingFinalizers(); // readers the program leaves open still hold the file
            using (var con = new SQLiteConnection("DataSource =" + Directory.GetCurrentDirectory() + "/shuju/" + file + ";Version=3;"))
            {
                con.Open();
                var cmd = new SQLiteCommand(sql, con);
                for (int i = 0; i + 1 < p.Length; i += 2) cmd.Parameters.AddWithValue((string)p[i], p[i + 1]);
                cmd.ExecuteNonQuery();
            }
        }

        static List<object[]> LocalRows(string file, string sql, params object[] p)
        {
            var rows = new List<object[]>();
            using (var con = new SQLiteConnection("DataSource =" + Directory.GetCurrentDirectory() + "/shuju/" + file + ";Version=3;"))
            {
                con.Open();
                var cmd = new SQLiteCommand(sql, con);
                for (int i = 0; i + 1 < p.Length; i += 2) cmd.Parameters.AddWithValue((string)p[i], p[i + 1]);
                using (var r = cmd.ExecuteReader())
                    while (r.Read()) { var row = new object[r.FieldCount]; r.GetValues(row); rows.Add(row); }
            }
            return rows;
        }

        /// <summary>Working folder, server, shop 1 / operator Ana, and the local tables made.</summary>
        static void Setup()
        {
            TestDb.Connect();
            Class2.fendianid = "1";
            Class2.caixa = "Ana";
            Class2.isjiageduli = false;
            Class2.froml4 = false;
            Class2.dazhequanxian = false;
            Class6.isRempe = false;
            Class6.jiezhangprint = false;
            ClassLocallojainfo.isEfaturaOffmodo = false;
            using (var con = new SQLiteConnection(SQLiteHelper.ConnectionString)) { con.Open(); }
            new Class6().Insertshuju("0", "a5recibo", 0);
            new Class6().Insertshuju("0", "Rempe", 0);
        }

        static void Product(string cod, string item, double preco, string tipo, int isentoCod = 0, int grosso = 0)
        {
            Local("shuju.db", "delete from Produto where cod=@cod", "@cod", cod);
            Local("shuju.db", "insert into Produto(id,cod,item,preco,tipo,m2,isprecoFix,isentoMotivoCod,isento,isdesconto,desconto,isvendegrosso,quantigrosso,precogrosso) " +
                "values(1,@cod,@item,@preco,@tipo,0,1,@ic,@is,0,0,@g,100,1)",
                "@cod", cod, "@item", item, "@preco", preco, "@tipo", tipo, "@ic", isentoCod, "@is", isentoCod == 0 ? 0 : 1, "@g", grosso);
        }

        static void Click(Control c) { typeof(Control).GetMethod("OnClick", Any).Invoke(c, new object[] { EventArgs.Empty }); }

        static Button Tile(Panel p, string text) { return p.Controls.OfType<Button>().First(b => b.Text == text); }

        static void CloseAll() { foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList()) f.Close(); }

        [Fact]
        public void OfflineSaleFromTheTouchScreenIsStoredLocallyThenUploadedAndMarkedSent()
        {
            Setup();
            Product("TT-AGUA", "Agua TT", 1.5, "TouchT");
            Product("TT-VINHO", "Vinho TT", 10, "TouchT", 12);
            try
            {
                var l2 = new L2(); l2.Show();
                var l4 = new L4(); l4.Show();
                Click(Tile(Field<Panel>(l4, "panel1"), "TouchT"));
                Panel tiles = Field<Panel>(l4, "panel2");
                Click(Tile(tiles, "Agua TT"));
                Click(Tile(tiles, "Agua TT"));
                Click(Tile(tiles, "Vinho TT"));
                Assert.Equal("13", l4.button3.Text);
                Assert.Equal(2, l4.dataGridView1.Rows.Count);

                Call(l4, "button3_Click", l4.button3, EventArgs.Empty);
                var l6 = (L6)Application.OpenForms["L6"];
                Assert.Equal("13", l6.total.Text);
                l6.entrega.Text = "20";
                Field<CheckBox>(l6, "checkNoPRINT").Checked = true;
                Call(l6, "button1_Click", null, EventArgs.Empty);

                Assert.Equal(0, l2.dataGridView1.Rows.Count);
                Assert.Equal(0, l4.dataGridView1.Rows.Count);
                var recibo = LocalRows("shuju1.db", "select num,pago,caixa,status,payway from Recibo where num like @n order by rowid desc", "@n", Class2.MACaddress() + "-1-" + DateTime.Now.ToString("yyyyMMdd") + "-%");
                string num = recibo[0][0].ToString();
                Assert.Equal(13.0, Convert.ToDouble(recibo[0][1]));
                Assert.Equal("Ana", recibo[0][2]);
                Assert.Equal(0L, recibo[0][3]);
                var lines = LocalRows("shuju2.db", "select cod,quanti,isento,isentoCod from recibodetail where num=@n order by cod", "@n", num);
                Assert.Equal(new object[] { "TT-AGUA", 2.0, 0L, 0L }, lines[0]);
                Assert.Equal(new object[] { "TT-VINHO", 1.0, 1L, 12L }, lines[1]);

                new JINDUuploadrecibo().upLoadrecibo();

                var sent = TestDb.Rows("select pago,caixa,fendianid from Lrecibo where num=@n", "@n", num);
                Assert.Single(sent);
                Assert.Equal(13.0, Convert.ToDouble(sent[0][0]));
                Assert.Equal("Ana", sent[0][1]);
                var sentLines = TestDb.Rows("select cod,quanti,isento,isentoCod from Lrecibodetail where num=@n order by cod", "@n", num);
                Assert.Equal(2, sentLines.Count);
                Assert.Equal(12, Convert.ToInt32(sentLines[1][3]));
                Assert.Empty(LocalRows("shuju1.db", "select 1 from Recibo where status=0"));
                Assert.Empty(LocalRows("shuju2.db", "select 1 from recibodetail where status=0"));
            }
            finally { CloseAll(); }
        }

        [Fact]
        public void TouchScreenListsCategoriesAndPagesProductsBy56()
        {
            Setup();
            Local("shuju.db", "delete from Produto where tipo in ('PagA','PagB')");
            for (int i = 0; i < 57; i++) Product("PA" + i.ToString("00"), "A" + i.ToString("00"), 2, "PagA");
            for (int i = 0; i < 56; i++) Product("PB" + i.ToString("00"), "B" + i.ToString("00"), 3, "PagB");
            try
            {
                var l2 = new L2(); l2.Show();
                var l4 = new L4(); l4.Show();
                Panel cats = Field<Panel>(l4, "panel1"), tiles = Field<Panel>(l4, "panel2");
                Label all = Field<Label>(l4, "txtPageAll");
                TextBox n = Field<TextBox>(l4, "txtPageN");
                Func<int> count = () => tiles.Controls.OfType<Button>().Count();

                Click(Tile(cats, "PagA"));
                Assert.Equal(56, count());
                Assert.Equal("A00", tiles.Controls.OfType<Button>().First().Text);
                Assert.Equal("2", all.Text);
                Call(l4, "button19_Click", null, EventArgs.Empty);
                Assert.Equal("2", n.Text);
                Assert.Equal("A56", tiles.Controls.OfType<Button>().Single().Text);
                Call(l4, "button19_Click", null, EventArgs.Empty);
                Assert.Equal("1", n.Text);
                Assert.Equal(56, count());
                Call(l4, "button17_Click", null, EventArgs.Empty);
                Assert.Equal("2", n.Text);
                Assert.Equal(1, count());

                // exactly one full page: one page, no empty second page
                Click(Tile(cats, "PagB"));
                Assert.Equal(56, count());
                Assert.Equal("1", all.Text);
            }
            finally { CloseAll(); }
        }

        [Fact]
        public void SaleTotalsAndPaymentRules()
        {
            Setup();
            Product("GR-1", "Grosso 1", 1.4, "Gros", 0, 1);
            Product("GR-2", "Grosso 2", 1.4, "Gros", 0, 1);
            try
            {
                // wholesale below its quantity: the running total is not rounded line by line
                var l2 = new L2(); l2.Show();
                l2.addLine("GR-1", "Grosso 1", 1, 1.4m, 0);
                l2.addLine("GR-2", "Grosso 2", 1, 1.4m, 0);
                l2.checkBox1.Checked = true;
                Assert.Equal("3", l2.total.Text);
                Assert.Equal("2.8", l2.totalsemdesconto.Text.Replace(',', '.'));

                // payment methods are exclusive
                var l6 = new L6(); l6.Show();
                l6.total.Text = "3";
                Field<CheckBox>(l6, "checkBox6").Checked = true;
                Field<CheckBox>(l6, "checkBox4").Checked = true;
                Assert.False(Field<CheckBox>(l6, "checkBox6").Checked);
                Assert.Equal("TRANSFERÊNCIA", l6.payway.Text);
                Assert.Equal("3", l6.entrega.Text);

                // off-mode ticket printed twice: the sale number stays whole for the second copy
                l6.numxx = "PC1-1-20261214-7";
                using (var bmp = new Bitmap(300, 900))
                using (var g = Graphics.FromImage(bmp))
                {
                    for (int copy = 0; copy < 2; copy++)
                        Call(l6, "printDocument5_PrintPage", null, new PrintPageEventArgs(g, new Rectangle(0, 0, 280, 880), new Rectangle(0, 0, 300, 900), new PageSettings()));
                }
                Assert.Equal("PC1-1-20261214-7", l6.numxx);

                // A5 receipt: stored with the operator even though only the ticket path read it before
                new Class6().Insertshuju("1", "a5recibo", 0);
                l6.entrega.Text = "3";
                try { Call(l6, "button1_Click", null, EventArgs.Empty); }
                catch (System.ComponentModel.Win32Exception) { } // no PDF viewer to open the file with
                var rec = LocalRows("shuju1.db", "select caixa,pago from Recibo order by rowid desc limit 1");
                Assert.Equal("Ana", rec[0][0]);
                Assert.Equal(3.0, Convert.ToDouble(rec[0][1]));
                Assert.NotEmpty(Directory.GetFiles(Directory.GetCurrentDirectory() + "/Recibo", "*.pdf"));
            }
            finally
            {
                new Class6().Insertshuju("0", "a5recibo", 0);
                CloseAll();
            }
        }

        [Fact]
        public void RestaurantModeSellsFromLocalTilesAndBulkEditSavesTheColourOnTheServer()
        {
            Setup();
            Class2.empresaidx = "1";
            TestDb.Exec("delete from produto where cod in ('RS-1','RS-2')");
            TestDb.Exec("insert into produto(cod,item,preco,tipo,empresaid,cor) values('RS-1','Sopa RS',5,'ResT',1,'')");
            TestDb.Exec("insert into produto(cod,item,preco,tipo,empresaid,cor) values('RS-2','Bife RS',12,'ResT',1,'Azul')");
            Product("RS-1", "Sopa RS", 5, "ResT");
            Product("RS-2", "Bife RS", 12, "ResT");
            try
            {
                var res = new Res(); res.Show();
                Click(Tile(Field<Panel>(res, "panel1"), "ResT"));
                Assert.Equal("ResT", res.comboBox1.Text);
                Click(Tile(res.panel4, "Sopa RS"));
                Click(Tile(res.panel4, "Sopa RS"));
                Click(Tile(res.panel4, "Bife RS"));
                Assert.Equal(2, res.dataGridView1.Rows.Count);
                Assert.Equal("2", res.dataGridView1.Rows[0].Cells[3].Value.ToString());
                Assert.Equal("22", Field<Label>(res, "total").Text);

                var pl = new Piliang(); pl.Show();
                Pump(() => pl.dataGridView1.Rows.Count > 0);
                DataGridViewRow row = pl.dataGridView1.Rows.Cast<DataGridViewRow>().First(r => r.Cells["cod"].Value.ToString() == "RS-1");
                pl.dataGridView1.CurrentCell = row.Cells["cor"];
                Call(pl, "dataGridView1_CellClick", pl.dataGridView1, new DataGridViewCellEventArgs(row.Cells["cor"].ColumnIndex, row.Index));
                var pick = (ItemSelect)Application.OpenForms["ItemSelect"];
                ListBox list = Field<ListBox>(pick, "listBox1");
                list.SelectedIndex = list.Items.IndexOf("Azul");
                Call(pick, "listBox1_Click", list, EventArgs.Empty);

                Assert.Equal("Azul", TestDb.Scalar("select cor from produto where cod='RS-1' and empresaid=1"));
                Assert.NotNull(TestDb.Scalar("select updated_at from produto where cod='RS-1' and empresaid=1"));
            }
            finally { CloseAll(); }
        }
    }
}
