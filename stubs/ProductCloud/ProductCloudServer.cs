// Stand-in for the product cloud API (a network service that can't be had here). Answers the two calls the program makes,
// from the server tables the product sync copies (dbo.produto, dbo.produtoC, dbo.barcodes, dbo.ProdutoSPU), read through SqlClient:
//   GET /api/produto/changes?empresaid=&shujuku=&since=  -> {Products, StorePrices, Barcodes, ProdutoSPUs, LastSyncTime}
//   GET /api/produto/version?empresaid=&shujuku=         -> {Version}
// The version is the latest produto.updated_at of the company; "since" selects the products stamped after it (all when
// empty) and the shop prices of those products; linked barcodes and SPU links likewise by their own updated_at.
// The same port serves the SignalR 2 hub the tills connect to (DataHub.cs).
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;

namespace ProductCloudStandIn
{
    public partial class ProductCloudServer
    {
        readonly string connectionString;
        HttpListener listener;

        public ProductCloudServer(string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>Listens on 127.0.0.1:port (0 = a free port) and returns the port.</summary>
        public int Start(int port)
        {
            if (port == 0)
            {
                var l = new TcpListener(IPAddress.Loopback, 0);
                l.Start();
                port = ((IPEndPoint)l.LocalEndpoint).Port;
                l.Stop();
            }
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
            return port;
        }

        public void Stop()
        {
            listener.Close();
            lock (clients) Monitor.PulseAll(clients);
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); } catch { return; }
                ThreadPool.QueueUserWorkItem(_ => { try { Answer(ctx); } catch { } });
            }
        }

        void Answer(HttpListenerContext ctx)
        {
            int status = 200;
            object body;
            try
            {
                var q = ctx.Request.QueryString;
                string path = ctx.Request.Url.AbsolutePath.TrimEnd('/').ToLowerInvariant();
                if (path.StartsWith("/signalr")) { Hub(ctx, path.Substring(8)); return; }
                if (path == "/api/produto/changes") body = Changes(q["empresaid"], q["shujuku"], q["since"]);
                else if (path == "/api/produto/version") body = new { Version = Version(q["empresaid"], q["shujuku"]) };
                else { status = 404; body = new { message = "not found" }; }
            }
            catch (Exception ex)
            {
                status = 500;
                body = new { message = ex.Message };
            }
            Reply(ctx, status, body);
        }

        static void Reply(HttpListenerContext ctx, int status, object body)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(body));
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "application/json; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        SqlConnection Open(string shujuku)
        {
            var b = new SqlConnectionStringBuilder(connectionString);
            if (!string.IsNullOrEmpty(shujuku)) b.InitialCatalog = shujuku;
            var cnn = new SqlConnection(b.ConnectionString);
            cnn.Open();
            return cnn;
        }

        static string Text(object v)
        {
            if (v is string && (string)v != "") v = DateTime.Parse((string)v, CultureInfo.InvariantCulture);
            return v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) : null;
        }

        string Version(string empresaid, string shujuku)
        {
            using (var cnn = Open(shujuku))
            {
                var cmd = new SqlCommand("select max(updated_at) from dbo.produto where empresaid=@empresaid", cnn);
                cmd.Parameters.AddWithValue("@empresaid", empresaid ?? "");
                return Text(cmd.ExecuteScalar()) ?? "";
            }
        }

        object Changes(string empresaid, string shujuku, string since)
        {
            DateTime desde;
            bool tudo = !DateTime.TryParse(since, CultureInfo.InvariantCulture, DateTimeStyles.None, out desde);
            string last = tudo ? "" : since;
            using (var cnn = Open(shujuku))
            {
                var products = Rows(cnn, "select id,cod,item,peso,preco,tipo,isento,isdesconto,desonto,empresaid,isvendegrosso,quantigrosso,precogrosso,m2,isprecoFix," +
                    "isentoMotivoCod,jinjia,UOMBase,cor,size,label,isnull(deleted,0) deleted,updated_at from dbo.produto where empresaid=@empresaid", empresaid, tudo, desde, ref last);
                var prices = Rows(cnn, "select produtoC.cod,produtoC.fendianid,produtoC.preco,produto.updated_at from dbo.produtoC inner join dbo.produto on produto.cod=produtoC.cod " +
                    "and produto.empresaid=produtoC.empresaid where produtoC.empresaid=@empresaid", empresaid, tudo, desde, ref last);
                var barcodes = Rows(cnn, "select barcode,productID,quanti,isnull(deleted,0) deleted,updated_at from dbo.barcodes where empresaid=@empresaid", empresaid, tudo, desde, ref last);
                var spus = Rows(cnn, "select SPUID,cod,codRelativo,isnull(deleted,0) deleted,updated_at from dbo.ProdutoSPU where empresaid=@empresaid", empresaid, tudo, desde, ref last);
                return new { Products = products, StorePrices = prices, Barcodes = barcodes, ProdutoSPUs = spus, LastSyncTime = last };
            }
        }

        // The rows changed since "since" (all when tudo), each column by name; the latest updated_at goes to last.
        static List<Dictionary<string, object>> Rows(SqlConnection cnn, string sql, string empresaid, bool tudo, DateTime desde, ref string last)
        {
            var rows = new List<Dictionary<string, object>>();
            var cmd = new SqlCommand(sql + (tudo ? "" : " and updated_at > @since"), cnn);
            cmd.Parameters.AddWithValue("@empresaid", empresaid ?? "");
            if (!tudo) cmd.Parameters.AddWithValue("@since", desde);
            using (var dr = cmd.ExecuteReader())
            {
                while (dr.Read())
                {
                    var r = new Dictionary<string, object>();
                    for (int i = 0; i < dr.FieldCount; i++) r[dr.GetName(i)] = dr.IsDBNull(i) ? null : dr.GetValue(i);
                    string t = Text(r["updated_at"]);
                    r["updated_at"] = t;
                    if (t != null && string.CompareOrdinal(t, last) > 0) last = t;
                    rows.Add(r);
                }
            }
            return rows;
        }
    }
}
