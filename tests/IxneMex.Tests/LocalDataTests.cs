using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using ProductCloudStandIn;
using Xunit;

namespace IxneMex.Tests
{
    public class LocalDataTests : IDisposable
    {
        public LocalDataTests()
        {
            TestEnv.Enter();
            System.Data.SQLite.SQLiteConnection.ClearAllPools();
            File.Delete(Path.Combine(TestEnv.Dir, "shuju", "shuju.db"));
            Class2.isjiageduli = false;
            Class2.fendianid = "2";
        }

        // The synced SPU link would send later scans of 5601/5602 through the SPU picker.
        public void Dispose()
        {
            System.Data.SQLite.SQLiteConnection.ClearAllPools();
            File.Delete(Path.Combine(TestEnv.Dir, "shuju", "shuju.db"));
        }

        /// <summary>Company 79's catalogue on the server, taken to the till by the program's own sync through the product cloud stand-in.</summary>
        static void Catalogo()
        {
            TestDb.Connect();
            foreach (string t in new[] { "produto", "produtoC", "barcodes", "ProdutoSPU" }) TestDb.Exec("delete from dbo." + t + " where empresaid=79");
            const string d = "'2026-12-01 10:00:00'";
            foreach (string v in new[] { "'5601','Agua Luso 1.5L',1.2,0", "'5602','Agua Luso 0.5L',0.6,0", "'5603','Sumo Laranja',2.5,0", "'5604','Agua velha',1,1" })
                TestDb.Exec("insert into dbo.produto(cod,item,preco,deleted,tipo,isento,desonto,isentoMotivoCod,jinjia,UOMBase,empresaid,updated_at) values (" + v + ",'Bebidas',1,5,16,0.4,'UN',79," + d + ")");
            TestDb.Exec("insert into dbo.produtoC(cod,fendianid,preco,empresaid) values ('5601',2,1.5,79),('5601',3,1.1,79),('5602',3,0.7,79)");
            TestDb.Exec("insert into dbo.barcodes(barcode,productID,quanti,empresaid,deleted,updated_at) select 'PACK6',id,6,79,0," + d + " from dbo.produto where cod='5602' and empresaid=79");
            TestDb.Exec("insert into dbo.ProdutoSPU(cod,codRelativo,empresaid,deleted,updated_at) values ('5601','5602',79,0," + d + ")");
            var cloud = new ProductCloudServer(Class2.connetionString);
            zhu.apiUrl = "http://127.0.0.1:" + cloud.Start(0);
            string empresa = Class2.empresaidx;
            Class2.empresaidx = "79";
            Class2.shujuku = "PFS";
            try { Task.Run(() => new ClassProTongbu().SyncProducts()).Wait(); }
            finally { cloud.Stop(); Class2.empresaidx = empresa; }
        }

        [Fact]
        public void Sync_writes_the_catalogue_that_every_sale_search_then_finds()
        {
            Assert.Equal("", SQLiteHelper.GetLocalVersion());
            Catalogo();
            Assert.Equal("2026-12-01 10:00:00.000", SQLiteHelper.GetLocalVersion());

            ProductSearchResult p = SQLiteHelper.GetProductByAnyCode("5603", "2", false);
            Assert.Equal(new object[] { "5603", "Sumo Laranja", "Bebidas", 2.5m, 2.5m, 1m, 2.5m, 1, 5, 16, 0.4m, "UN" },
                new object[] { p.cod, p.item, p.tipo, p.preco, p.precox, p.quanti, p.total, p.isento, p.desonto, p.isentoMotivoCod, p.jinjia, p.UOMBase });

            ProductSearchResult pack = SQLiteHelper.GetProductByAnyCode("PACK6", "2", false);
            Assert.Equal("5602", pack.cod);
            Assert.Equal(6m, pack.quanti);
            Assert.Equal(3.6m, pack.total);
            Assert.Null(SQLiteHelper.GetProductByAnyCode("5604", "2", false));

            Assert.Equal(new[] { "Agua Luso 0.5L", "Agua Luso 1.5L" }, SQLiteHelper.SearchProductsByItem("Luso", "2", false).Select(x => x.item));
            Assert.Empty(SQLiteHelper.SearchProductsByItem("velha", "2", false));

            Assert.Equal(new[] { "5602", "5601" }, SQLiteHelper.SearchProductsByBarcode("5602").Select(x => x.cod));
            Assert.Equal(new[] { "5601", "5602" }, SQLiteHelper.SearchProductsByBarcode("5601").Select(x => x.cod));
            Assert.Empty(SQLiteHelper.SearchProductsByBarcode("5603"));
        }

        [Fact]
        public void Per_shop_prices_come_from_StorePrices_and_unpriced_products_are_not_sold_there()
        {
            Catalogo();
            Assert.Equal(1.5m, SQLiteHelper.GetProductByAnyCode("5601", "2", true).preco);
            Assert.Equal(1.1m, SQLiteHelper.GetProductByAnyCode("5601", "3", true).preco);
            Assert.Null(SQLiteHelper.GetProductByAnyCode("5603", "2", true));
            Assert.Null(SQLiteHelper.GetProductByAnyCode("PACK6", "2", true));
            Assert.Equal(4.2m, SQLiteHelper.GetProductByAnyCode("PACK6", "3", true).total);
            Assert.Equal(new[] { 0.7m, 1.1m }, SQLiteHelper.SearchProductsByItem("Luso", "3", true).Select(x => x.preco));

            Class2.isjiageduli = true;
            Class2.fendianid = "2";
            Assert.Equal(new[] { "5601" }, SQLiteHelper.SearchProductsByBarcode("5602").Select(x => x.cod));
        }

        [Fact]
        public void L4_scan_adds_a_linked_barcode_with_its_quantity_and_merges_the_next_scan()
        {
            Catalogo();
            var f = new L4();
            MethodInfo keyUp = typeof(L4).GetMethod("textBox1_KeyUp", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (string scan in new[] { "PACK6", "5603", "PACK6" })
            {
                f.textBox1.Text = scan;
                keyUp.Invoke(f, new object[] { f.textBox1, new KeyEventArgs(Keys.Return) });
            }
            var rows = f.dataGridView1.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "|" + r.Cells[1].Value + "|" + r.Cells[2].Value + "|" + r.Cells[3].Value);
            Assert.Equal(new[] { "Agua Luso 0.5L|5602|0.6|12", "Sumo Laranja|5603|2.5|1" }, rows);
            Assert.Equal("9.7", f.button3.Text);
            Assert.Equal("", f.textBox1.Text);

            // an SPU code opens the picker; on a Portuguese machine the numpad's point is still the decimal point
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pt-PT");
            Class2.dazhequanxian = true;
            var t = new Timer { Interval = 200 };
            t.Tick += (s, e) =>
            {
                var pick = Application.OpenForms.OfType<IxneMex.NewFolder1.FormSelectProduct>().FirstOrDefault();
                if (pick == null) return;
                t.Stop();
                var keys = Descendants(pick).OfType<Button>().Where(b => b.Tag is string).ToList();
                foreach (string k in new[] { "C", "2", ".", "2", "5" }) keys.First(b => (string)b.Tag == k).PerformClick();
                Ui.Call(pick, "ProcessVerification");
                if (pick.Visible) pick.Close();
            };
            t.Start();
            try
            {
                f.textBox1.Text = "5601";
                Ui.Boxes(() => keyUp.Invoke(f, new object[] { f.textBox1, new KeyEventArgs(Keys.Return) }));
            }
            finally { t.Dispose(); System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
            DataGridViewRow picked = f.dataGridView1.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[1].Value.ToString() == "5601");
            Assert.Equal(2.25m, Convert.ToDecimal(picked.Cells[2].Value));
            f.Dispose();
        }

        static System.Collections.Generic.IEnumerable<Control> Descendants(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));
        }
    }
}
