using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ProductCloudStandIn;
using Xunit;
using static IxneMex.Tests.Ui;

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

        static List<string> Local(string sql)
        {
            var rows = new List<string>();
            using (var con = new SQLiteConnection(SQLiteHelper.ConnectionString))
            {
                con.Open();
                using (var r = new SQLiteCommand(sql, con).ExecuteReader())
                    while (r.Read()) rows.Add(string.Join("|", Enumerable.Range(0, r.FieldCount).Select(i => r[i].ToString())));
            }
            return rows;
        }

        /// <summary>Runs the callbacks posted to it when the test pumps.</summary>
        class UiContext : System.Threading.SynchronizationContext
        {
            readonly System.Collections.Concurrent.ConcurrentQueue<Action> posted = new System.Collections.Concurrent.ConcurrentQueue<Action>();
            public override void Post(System.Threading.SendOrPostCallback d, object state) { posted.Enqueue(() => d(state)); }
            public void Run() { Action a; while (posted.TryDequeue(out a)) a(); }
        }

        /// <summary>Shows a window whose Load awaits and pumps until done (at most 20 s). Its awaits come back to the test's
        /// thread, as to the program's UI thread (Mono posts the WinForms context's callbacks to the first thread that used
        /// it, which may no longer pump once an async test has moved the tests to a pool thread).</summary>
        static void Open(Form f, Func<bool> done)
        {
            var context = System.Threading.SynchronizationContext.Current;
            var ui = new UiContext();
            System.Threading.SynchronizationContext.SetSynchronizationContext(ui);
            try
            {
                f.Show();
                var until = DateTime.Now.AddSeconds(20);
                while (!done() && DateTime.Now < until) { Application.DoEvents(); ui.Run(); System.Threading.Thread.Sleep(10); }
            }
            finally { System.Threading.SynchronizationContext.SetSynchronizationContext(context); }
        }

        static void RunJindu()
        {
            var j = new JINDU();
            Open(j, () => j.progressBar1.Value == j.progressBar1.Maximum);
            j.Close();
        }

        [Fact]
        public void JINDU_applies_this_tills_queued_product_and_shop_price_changes_to_shuju_db()
        {
            TestDb.Connect();
            SQLiteConnection.ClearAllPools();
            File.Delete(Path.Combine(TestEnv.Dir, "shuju", "shuju.db"));
            string pc = Class2.GetMacAddress();
            TestDb.Exec("delete from caixaTongbu");
            TestDb.Exec("delete from dbo.produto where cod in ('Q1','Q2','Q3','Q4')");
            TestDb.Exec("delete from dbo.produtoC where cod in ('Q1','Q2','Q3')");
            string ins = "insert into dbo.produto(cod,item,preco,tipo,isento,isdesconto,desonto,empresaid,isvendegrosso,quantigrosso,precogrosso,m2,isprecoFix,deleted) values (@c,@i,@p,'Lact',0,0,0,1,0,0,0,0,1,@d)";
            TestDb.Exec(ins, "@c", "Q1", "@i", "Queijo", "@p", 2.0, "@d", 0);
            TestDb.Exec(ins, "@c", "Q2", "@i", "Quiche grande", "@p", 3.5, "@d", 0);
            TestDb.Exec(ins, "@c", "Q3", "@i", "Quefir", "@p", 1.0, "@d", 1);
            Func<string, long> id = c => Convert.ToInt64(TestDb.Scalar("select id from dbo.produto where cod=@c and empresaid=1", "@c", c));
            TestDb.Exec("insert into dbo.produtoC(cod,preco,empresaid,fendianid) values ('Q1',2.2,1,7),('Q2',3.3,1,7)");
            // what an earlier download left in shuju.db
            using (var con = new SQLiteConnection(SQLiteHelper.ConnectionString))
            {
                con.Open();
                new SQLiteCommand("insert into Produto(id,cod,item,preco) values (" + id("Q2") + ",'Q2','Quiche',3),(" + id("Q3") + ",'Q3','Quefir',1)", con).ExecuteNonQuery();
                new SQLiteCommand("insert into ProdutoC(cod,preco,fendianid) values ('Q2',3,7),('Q3',9,7)", con).ExecuteNonQuery();
            }
            string q = "insert into caixaTongbu(pc,type,status,caixaid,codProc,fendianidx) values (@pc,@t,@s,@id,@c,7)";
            TestDb.Exec(q, "@pc", pc, "@t", "pro", "@s", 1, "@id", id("Q1"), "@c", null);
            TestDb.Exec(q, "@pc", pc, "@t", "pro", "@s", 3, "@id", id("Q2"), "@c", null);
            TestDb.Exec(q, "@pc", pc, "@t", "pro", "@s", 2, "@id", id("Q3"), "@c", null);
            TestDb.Exec(q, "@pc", pc, "@t", "proC", "@s", 1, "@id", 0, "@c", "Q1");
            TestDb.Exec(q, "@pc", pc, "@t", "proC", "@s", 3, "@id", 0, "@c", "Q2");
            TestDb.Exec(q, "@pc", pc, "@t", "proC", "@s", 2, "@id", 0, "@c", "Q3");
            TestDb.Exec(q, "@pc", "OUTRO-PC", "@t", "pro", "@s", 1, "@id", id("Q1"), "@c", null);
            Class2.empresaidx = "1";
            Class2.shujuku = "PFS";
            string produtos = "select id,cod,item,preco,isprecoFix,empresaid from Produto where cod like 'Q_' order by cod";

            // the product API is down: the queue alone brings the changes, shop prices too
            zhu.apiUrl = "http://127.0.0.1:1";
            RunJindu();
            Assert.Equal(new[] { id("Q1") + "|Q1|Queijo|2|1|1", id("Q2") + "|Q2|Quiche grande|3.5|1|1" }, Local(produtos));
            Assert.Equal(new[] { "Q1|2.2|7", "Q2|3.3|7" }, Local("select cod,preco,fendianid from ProdutoC order by cod"));
            // the till's queue is emptied, another till's rows stay
            Assert.Equal(new[] { "OUTRO-PC" }, TestDb.Rows("select pc from caixaTongbu").Select(r => r[0].ToString()));
            // a shop price queued after the shop price step is left for the next sync by the product step
            TestDb.Exec(q, "@pc", pc, "@t", "proC", "@s", 3, "@id", 0, "@c", "Q1");
            new produtoTongbu().AddandUpdatePro();
            Assert.Equal(new[] { "proC" }, TestDb.Rows("select type from caixaTongbu where pc=@pc", "@pc", pc).Select(r => r[0].ToString()));

            // with the API up the whole catalogue comes too: a product both queued and downloaded is stored once
            TestDb.Exec(ins, "@c", "Q4", "@i", "Quark", "@p", 1.8, "@d", 0);
            TestDb.Exec(q, "@pc", pc, "@t", "pro", "@s", 1, "@id", id("Q4"), "@c", null);
            var cloud = new ProductCloudServer(Class2.connetionString);
            zhu.apiUrl = "http://127.0.0.1:" + cloud.Start(0);
            try { RunJindu(); }
            finally { cloud.Stop(); }
            Assert.Equal(new[] { "Q1", "Q2", "Q4" }, Local(produtos).Select(r => r.Split('|')[1]));
        }

        [Fact]
        public void Piliang_delete_flags_the_product_on_the_server_and_the_next_sync_removes_it_from_the_till()
        {
            TestDb.Connect();
            SQLiteConnection.ClearAllPools();
            File.Delete(Path.Combine(TestEnv.Dir, "shuju", "shuju.db"));
            foreach (string t in new[] { "produto", "produtoC", "estoquefendian" }) TestDb.Exec("delete from dbo." + t + " where empresaid=76");
            TestDb.Exec("delete from history where history like 'pro (D%'");
            TestDb.Exec("insert into dbo.produto(cod,item,preco,tipo,empresaid,deleted,updated_at) values ('D1','Detergente',2,'Limpeza',76,0,'2026-12-01 08:00:00'),('D2','Desodorizante',3,'Limpeza',76,0,'2026-12-01 08:00:00')");
            TestDb.Exec("insert into dbo.estoquefendian(cod,estoque,empresaid,fendianid) values ('D1',5,76,7),('D2',6,76,7)");
            TestDb.Exec("insert into dbo.produtoC(cod,preco,empresaid,fendianid) values ('D1',2.1,76,7),('D2',3.1,76,7)");
            var cloud = new ProductCloudServer(Class2.connetionString);
            zhu.apiUrl = "http://127.0.0.1:" + cloud.Start(0);
            Class2.empresaidx = "76";
            Class2.shujuku = "PFS";
            Piliang pl = null;
            try
            {
                Task.Run(() => new ClassProTongbu().SyncProducts()).Wait();
                Assert.Equal(new[] { "D1", "D2" }, Local("select cod from Produto order by cod"));

                pl = new Piliang();
                Open(pl, () => pl.dataGridView1.Rows.Count == 2);
                DataGridViewRow d1 = pl.dataGridView1.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["cod"].Value.ToString() == "D1");
                d1.Cells["choose"].Value = true;
                // the version notice the delete sends (async void, awaited by nothing) goes nowhere: a request still in
                // flight when the stand-in stops would end the process
                string api = zhu.apiUrl;
                zhu.apiUrl = "http://127.0.0.1:1";
                Answer(DialogResult.Yes, () => Call(pl, "btndelete_Click", null, EventArgs.Empty));
                zhu.apiUrl = api;

                Assert.False(d1.Visible);
                var rows = TestDb.Rows("select cod,deleted,updated_at from dbo.produto where empresaid=76 order by cod");
                Assert.Equal(new object[] { 1L, 0L }, rows.Select(r => (object)Convert.ToInt64(r[1])).ToArray());
                Assert.True(Convert.ToDateTime(rows[0][2]) > new DateTime(2026, 12, 1, 8, 0, 0));
                Assert.Equal(new[] { "D2" }, TestDb.Rows("select cod from dbo.estoquefendian where empresaid=76").Select(r => r[0].ToString()));
                Assert.Equal(new[] { "D2" }, TestDb.Rows("select cod from dbo.produtoC where empresaid=76").Select(r => r[0].ToString()));
                Assert.Equal(1L, Convert.ToInt64(TestDb.Scalar("select count(*) from history where history='pro (D1):Detergente ja delete!'")));

                Task.Run(() => new ClassProTongbu().SyncProducts()).Wait();
                Assert.Equal(new[] { "D2" }, Local("select cod from Produto order by cod"));
            }
            finally
            {
                pl?.Close();
                cloud.Stop();
            }
        }
    }
}
