// Stand-in for the product cloud API (a network service that can't be had here). Answers the two calls the program makes,
// from the server tables the product sync copies (dbo.produto, dbo.produtoC), read through SqlClient:
//   GET /api/produto/changes?empresaid=&shujuku=&since=  -> {Products, StorePrices, Barcodes, ProdutoSPUs, LastSyncTime}
//   GET /api/produto/version?empresaid=&shujuku=         -> {Version}
// The version is the latest produto.updated_at of the company; "since" selects the products stamped after it (all when
// empty) and the shop prices of those products. The server schema has no linked-barcode or SPU table: those lists are empty.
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
            string filtro = tudo ? "" : " and produto.updated_at > @since";
            var products = new List<Dictionary<string, object>>();
            var prices = new List<Dictionary<string, object>>();
            string last = tudo ? "" : since;
            using (var cnn = Open(shujuku))
            {
                var cmd = new SqlCommand("select id,cod,item,peso,preco,tipo,isento,isdesconto,desonto,empresaid,isvendegrosso,quantigrosso,precogrosso,m2,isprecoFix," +
                    "isentoMotivoCod,jinjia,UOMBase,cor,size,label,isnull(deleted,0) deleted,updated_at from dbo.produto where empresaid=@empresaid" + filtro, cnn);
                cmd.Parameters.AddWithValue("@empresaid", empresaid ?? "");
                if (!tudo) cmd.Parameters.AddWithValue("@since", desde);
                using (var dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        var p = new Dictionary<string, object>();
                        for (int i = 0; i < dr.FieldCount - 1; i++) p[dr.GetName(i)] = dr.IsDBNull(i) ? null : dr.GetValue(i);
                        products.Add(p);
                        string t = dr.IsDBNull(dr.FieldCount - 1) ? null : Text(dr.GetValue(dr.FieldCount - 1));
                        if (t != null && string.CompareOrdinal(t, last) > 0) last = t;
                    }
                }
                cmd = new SqlCommand("select produtoC.cod,produtoC.fendianid,produtoC.preco from dbo.produtoC inner join dbo.produto on produto.cod=produtoC.cod and produto.empresaid=produtoC.empresaid " +
                    "where produtoC.empresaid=@empresaid" + filtro, cnn);
                cmd.Parameters.AddWithValue("@empresaid", empresaid ?? "");
                if (!tudo) cmd.Parameters.AddWithValue("@since", desde);
                using (var dr = cmd.ExecuteReader())
                    while (dr.Read())
                        prices.Add(new Dictionary<string, object> { { "cod", dr["cod"] }, { "fendianid", dr["fendianid"] }, { "preco", dr["preco"] } });
            }
            return new { Products = products, StorePrices = prices, Barcodes = new object[0], ProdutoSPUs = new object[0], LastSyncTime = last };
        }
    }
}
