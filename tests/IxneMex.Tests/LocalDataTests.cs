using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace IxneMex.Tests
{
    public class LocalDataTests
    {
        public LocalDataTests()
        {
            TestEnv.Enter();
            System.Data.SQLite.SQLiteConnection.ClearAllPools();
            File.Delete(Path.Combine(TestEnv.Dir, "shuju", "shuju.db"));
            Class2.isjiageduli = false;
            Class2.fendianid = "2";
        }

        static ProdutoModel Pro(long id, string cod, string item, double preco, string tipo = "Bebidas") =>
            new ProdutoModel { id = id, cod = cod, item = item, preco = preco, tipo = tipo, isento = 1, desonto = 5, isentoMotivoCod = 16, jinjia = 0.4, UOMBase = "UN", empresaid = 1 };

        static SyncResult Catalogo() => new SyncResult
        {
            Products = new List<ProdutoModel> { Pro(1, "5601", "Agua Luso 1.5L", 1.2), Pro(2, "5602", "Agua Luso 0.5L", 0.6), Pro(3, "5603", "Sumo Laranja", 2.5),
                new ProdutoModel { id = 4, cod = "5604", item = "Agua velha", preco = 1, deleted = 1 } },
            StorePrices = new List<StorePriceModel> { new StorePriceModel { cod = "5601", fendianid = 2, preco = 1.5 }, new StorePriceModel { cod = "5601", fendianid = 3, preco = 1.1 },
                new StorePriceModel { cod = "5602", fendianid = 3, preco = 0.7 } },
            Barcodes = new List<BarcodeModel> { new BarcodeModel { barcode = "PACK6", productID = 2, quanti = 6 } },
            ProdutoSPUs = new List<ProdutoSPUModel> { new ProdutoSPUModel { SPUID = 1, cod = "5601", codRelativo = "5602" } },
            LastSyncTime = "2026-12-01 10:00:00.000"
        };

        [Fact]
        public void Sync_writes_the_catalogue_that_every_sale_search_then_finds()
        {
            Assert.Equal("", SQLiteHelper.GetLocalVersion());
            SQLiteHelper.UpdateSyncResult(Catalogo());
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
            SQLiteHelper.UpdateSyncResult(Catalogo());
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
        public void A_later_sync_replaces_changed_rows_removes_deleted_ones_and_forceSync_restarts_from_nothing()
        {
            SQLiteHelper.UpdateSyncResult(Catalogo());
            SQLiteHelper.UpdateSyncResult(new SyncResult
            {
                Products = new List<ProdutoModel> { Pro(1, "5601", "Agua Luso 1.5L", 1.3), new ProdutoModel { id = 3, cod = "5603", deleted = 1 } },
                StorePrices = new List<StorePriceModel> { new StorePriceModel { cod = "5601", fendianid = 2, preco = 1.6 } },
                Barcodes = new List<BarcodeModel> { new BarcodeModel { barcode = "PACK6", productID = 2, deleted = 1 } },
                ProdutoSPUs = new List<ProdutoSPUModel> { new ProdutoSPUModel { SPUID = 1, cod = "5601", codRelativo = "5602", deleted = 1 } }
            });

            Assert.Equal(new[] { 1.3m }, SQLiteHelper.SearchProductsByItem("1.5L", "2", false).Select(x => x.preco));
            Assert.Equal(1.6m, SQLiteHelper.GetProductByAnyCode("5601", "2", true).preco);
            Assert.Null(SQLiteHelper.GetProductByAnyCode("5603", "2", false));
            Assert.Null(SQLiteHelper.GetProductByAnyCode("PACK6", "2", false));
            Assert.Empty(SQLiteHelper.SearchProductsByBarcode("5602"));
            Assert.Equal("2026-12-01 10:00:00.000", SQLiteHelper.GetLocalVersion());

            SQLiteHelper.forceSync();
            Assert.Equal("", SQLiteHelper.GetLocalVersion());
        }

        [Fact]
        public void L4_scan_adds_a_linked_barcode_with_its_quantity_and_merges_the_next_scan()
        {
            SQLiteHelper.UpdateSyncResult(Catalogo());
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
            f.Dispose();
        }
    }
}
