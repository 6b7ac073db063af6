using System;
using System.IO;
using System.Threading.Tasks;
using ProductCloudStandIn;
using Xunit;

namespace IxneMex.Tests
{
    /// <summary>The product sync against the product cloud stand-in (stubs/ProductCloud) over the SQL Server stand-in's data.</summary>
    public class ProductSyncTests
    {
        [Fact]
        public async Task ClassProTongbu_sync_copies_the_server_changes_since_the_local_version()
        {
            TestDb.Connect();
            System.Data.SQLite.SQLiteConnection.ClearAllPools();
            File.Delete(Path.Combine(TestEnv.Dir, "shuju", "shuju.db"));
            TestDb.Exec("delete from dbo.produto where empresaid=77");
            TestDb.Exec("delete from dbo.produtoC where empresaid=77");
            TestDb.Exec("insert into dbo.produto(cod,item,preco,tipo,isento,desonto,empresaid,isprecoFix,deleted,updated_at) values ('S1','Pao',0.5,'Padaria',0,0,77,1,0,'2026-12-10 08:00:00')");
            TestDb.Exec("insert into dbo.produto(cod,item,preco,tipo,empresaid,deleted,updated_at) values ('S2','Leite',1.1,'Lact',77,0,'2026-12-10 09:00:00')");
            TestDb.Exec("insert into dbo.produtoC(cod,preco,empresaid,fendianid) values ('S1',0.55,77,2)");
            var cloud = new ProductCloudServer(Class2.connetionString);
            zhu.apiUrl = "http://127.0.0.1:" + cloud.Start(0);
            Class2.empresaidx = "77";
            Class2.shujuku = "PFS";
            try
            {
                await new ClassProTongbu().SyncProducts();
                Assert.Equal("2026-12-10 09:00:00.000", SQLiteHelper.GetLocalVersion());
                Assert.Equal(0.55m, SQLiteHelper.GetProductByAnyCode("S1", "2", true).preco);
                Assert.Equal("Leite", SQLiteHelper.SearchProductsByItem("Leit", "2", false)[0].item);

                await new ClassProTongbu().SyncProducts();
                Assert.Equal("no data need update ", ClassProTongbu.message);

                TestDb.Exec("update dbo.produto set preco=0.6,updated_at='2026-12-11 08:00:00' where cod='S1' and empresaid=77");
                TestDb.Exec("update dbo.produto set deleted=1,updated_at='2026-12-11 08:00:00' where cod='S2' and empresaid=77");
                await new ClassProTongbu().SyncProducts();
                Assert.Equal(0.6m, SQLiteHelper.GetProductByAnyCode("S1", "2", false).preco);
                Assert.Null(SQLiteHelper.GetProductByAnyCode("S2", "2", false));
                Assert.Equal("2026-12-11 08:00:00.000", SQLiteHelper.GetLocalVersion());
            }
            finally
            {
                cloud.Stop();
            }
        }
        [Fact]
        public async Task sendNewVersion_tells_the_connected_tills_the_server_product_version()
        {
            TestDb.Connect();
            TestDb.Exec("delete from dbo.produto where empresaid=78");
            TestDb.Exec("insert into dbo.produto(cod,item,preco,tipo,empresaid,deleted,updated_at) values ('V1','Cafe',0.8,'Bar',78,0,'2026-12-12 07:00:00')");
            await SignalRService.Instance.ConnectAsync("http://127.0.0.1:1", "78", "1", "caixa1");
            var cloud = new ProductCloudServer(Class2.connetionString);
            zhu.apiUrl = "http://127.0.0.1:" + cloud.Start(0);
            Class2.empresaidx = "78";
            Class2.shujuku = "PFS";
            var received = new TaskCompletionSource<string>();
            Action<string> handler = v => received.TrySetResult(v);
            SignalRService.Instance.OnProductVersionChanged += handler;
            try
            {
                await SignalRService.Instance.ConnectAsync(zhu.apiUrl, "78", "1", "caixa1");
                new ClassProTongbu().sendNewVersion();
                Assert.Same(received.Task, await Task.WhenAny(received.Task, Task.Delay(15000)));
                Assert.Equal("2026-12-12 07:00:00.000", received.Task.Result);
            }
            finally
            {
                SignalRService.Instance.OnProductVersionChanged -= handler;
                SignalRService.Instance.Stop();
                cloud.Stop();
            }
        }
    }
}
