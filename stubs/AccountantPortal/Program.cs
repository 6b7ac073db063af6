// Stand-in for the accountant portal the program calls at https://www.contabil-portal.example/api/accountants/
// (FormAccountantLink; the vendor's site can't be had here). Its six calls, over the data in a JSON file
// {"accountants":[{Email,Nome,EmpresaContabil,endereco,telefone,data_cadastro}],"links":[...]}, which it rewrites
// after each link/unbind:
//   GET all, GET cha?item=<text> (accountants whose e-mail, name or firm contains the text),
//   POST link-by-email {email,empresa_id,nome_empresa,shujuku,caixaid} -> {success,message} (only registered e-mails),
//   POST unbind {email,shujuku,empresa_id} -> 200, or 404 when not linked,
//   POST get-current-accountant {shujuku,empresa_id} -> {success,message,data:{Nome,Email}} (latest link),
//   POST get-linked-accountants {shujuku,empresa_id} -> {success,message,data:[{IdContador,Email,Nome,EmpresaContabil,Telefone,DataConfirmacao}]};
//   with no link both answer success=false.
// It listens on 127.0.0.2 so that it can hold port 443 beside the e-Fatura stand-in on 127.0.0.1:443; the hosts
// entry is "127.0.0.2 www.contabil-portal.example".
// Usage: AccountantPortalStandIn.exe --data portal.json [--address 127.0.0.2] [--port 443] [--pfx server.pfx --password pw]
//   (with a PFX it speaks HTTPS, else plain HTTP)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AccountantPortalStandIn
{
    public class PortalServer
    {
        readonly X509Certificate2 serverCert;
        readonly string dataFile;
        readonly JObject data;
        TcpListener listener;

        public PortalServer(string dataFile, X509Certificate2 serverCert = null)
        {
            this.dataFile = dataFile;
            this.serverCert = serverCert;
            data = File.Exists(dataFile) ? JsonConvert.DeserializeObject<JObject>(File.ReadAllText(dataFile), new JsonSerializerSettings { DateParseHandling = DateParseHandling.None }) : new JObject();
            if (data["accountants"] == null) data["accountants"] = new JArray();
            if (data["links"] == null) data["links"] = new JArray();
        }

        public int Start(IPAddress address, int port)
        {
            listener = new TcpListener(address, port);
            listener.Start();
            new Thread(() => { while (true) { TcpClient c; try { c = listener.AcceptTcpClient(); } catch { return; } ThreadPool.QueueUserWorkItem(_ => Serve(c)); } }) { IsBackground = true }.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        public void Stop() { listener.Stop(); }

        void Serve(TcpClient client)
        {
            using (client)
            try
            {
                Stream s = client.GetStream();
                if (serverCert != null) { var ssl = new SslStream(s); ssl.AuthenticateAsServer(serverCert); s = ssl; }
                var head = new List<byte>();
                while (!(head.Count >= 4 && head[head.Count - 4] == 13 && head[head.Count - 3] == 10 && head[head.Count - 2] == 13 && head[head.Count - 1] == 10))
                {
                    int b = s.ReadByte(); if (b < 0) return; head.Add((byte)b);
                }
                string[] lines = Encoding.ASCII.GetString(head.ToArray()).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                var headers = lines.Skip(1).Where(l => l.Contains(":")).ToDictionary(l => l.Substring(0, l.IndexOf(':')).Trim().ToLower(), l => l.Substring(l.IndexOf(':') + 1).Trim());
                if (headers.TryGetValue("expect", out string ex) && ex.ToLower() == "100-continue") Write(s, Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"));
                int length = headers.TryGetValue("content-length", out string cl) ? int.Parse(cl) : 0;
                byte[] body = new byte[length];
                for (int read = 0; read < length;) { int n = s.Read(body, read, length - read); if (n <= 0) break; read += n; }
                string[] request = lines[0].Split(' ');
                int status = Handle(request[0], request[1], Encoding.UTF8.GetString(body), out string reply);
                byte[] content = Encoding.UTF8.GetBytes(reply);
                Write(s, Encoding.ASCII.GetBytes("HTTP/1.1 " + status + (status == 200 ? " OK" : " Not Found") + "\r\nContent-Type: application/json; charset=utf-8\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n"));
                Write(s, content);
            }
            catch (Exception e) { Console.Error.WriteLine(e.Message); }
        }

        static void Write(Stream s, byte[] b) { s.Write(b, 0, b.Length); s.Flush(); }

        /// <summary>One call: method, path with query, JSON body; returns the HTTP status and the JSON reply.</summary>
        public int Handle(string method, string target, string body, out string reply)
        {
            const string basePath = "/api/accountants/";
            reply = "{\"success\":false,\"message\":\"Not found\"}";
            if (!target.StartsWith(basePath)) return 404;
            string call = target.Substring(basePath.Length), query = "";
            if (call.Contains("?")) { query = call.Substring(call.IndexOf('?') + 1); call = call.Substring(0, call.IndexOf('?')); }
            JObject q = method == "POST" ? JObject.Parse(body == "" ? "{}" : body) : null;
            lock (data)
            {
                var accountants = (JArray)data["accountants"];
                var links = (JArray)data["links"];
                IEnumerable<JToken> Linked() => links.Where(l => (string)l["shujuku"] == (string)q["shujuku"] && ((string)l["empresa_id"]).Trim() == ((string)q["empresa_id"] ?? "").Trim());
                JToken Accountant(string email) => accountants.FirstOrDefault(a => string.Equals((string)a["Email"], email, StringComparison.OrdinalIgnoreCase));
                const string none = "{\"success\":false,\"message\":\"Nenhum contador vinculado\"}";
                if (method == "GET" && call == "all") { reply = accountants.ToString(Formatting.None); return 200; }
                if (method == "GET" && call == "cha")
                {
                    string item = query.Split('&').Where(p => p.StartsWith("item=")).Select(p => Uri.UnescapeDataString(p.Substring(5).Replace('+', ' '))).FirstOrDefault() ?? "";
                    reply = new JArray(accountants.Where(a => new[] { "Email", "Nome", "EmpresaContabil" }.Any(k => ((string)a[k] ?? "").IndexOf(item, StringComparison.OrdinalIgnoreCase) >= 0))).ToString(Formatting.None);
                    return 200;
                }
                if (method != "POST") return 404;
                switch (call)
                {
                    case "link-by-email":
                        string email = ((string)q["email"] ?? "").Trim();
                        JToken a = Accountant(email);
                        if (a == null) { reply = Reply(false, " (" + email + ")"); return 200; }
                        if (!Linked().Any(l => string.Equals((string)l["email"], (string)a["Email"], StringComparison.OrdinalIgnoreCase)))
                        {
                            links.Add(new JObject { ["email"] = (string)a["Email"], ["shujuku"] = (string)q["shujuku"], ["empresa_id"] = ((string)q["empresa_id"] ?? "").Trim(),
                                ["nome_empresa"] = (string)q["nome_empresa"], ["caixaid"] = (string)q["caixaid"], ["DataConfirmacao"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
                            Save();
                        }
                        reply = Reply(true, "");
                        return 200;
                    case "unbind":
                        var gone = Linked().Where(l => string.Equals((string)l["email"], ((string)q["email"] ?? "").Trim(), StringComparison.OrdinalIgnoreCase)).ToList();
                        if (gone.Count == 0) { reply = Reply(false, "Contador não vinculado"); return 404; }
                        foreach (JToken l in gone) l.Remove();
                        Save();
                        reply = Reply(true, "");
                        return 200;
                    case "get-current-accountant":
                        JToken last = Linked().LastOrDefault();
                        if (last == null) { reply = none; return 200; }
                        JToken c = Accountant((string)last["email"]);
                        reply = new JObject { ["success"] = true, ["message"] = "", ["data"] = new JObject { ["Nome"] = c?["Nome"], ["Email"] = (string)last["email"] } }.ToString(Formatting.None);
                        return 200;
                    case "get-linked-accountants":
                        var list = Linked().ToList();
                        if (list.Count == 0) { reply = none; return 200; }
                        reply = new JObject
                        {
                            ["success"] = true, ["message"] = "",
                            ["data"] = new JArray(list.Select(l =>
                            {
                                JToken ac = Accountant((string)l["email"]);
                                return new JObject { ["IdContador"] = ac == null ? 0 : accountants.IndexOf(ac) + 1, ["Email"] = (string)l["email"], ["Nome"] = ac?["Nome"],
                                    ["EmpresaContabil"] = ac?["EmpresaContabil"], ["Telefone"] = ac?["telefone"], ["DataConfirmacao"] = l["DataConfirmacao"] };
                            }))
                        }.ToString(Formatting.None);
                        return 200;
                }
            }
            return 404;
        }

        static string Reply(bool success, string message) { return new JObject { ["success"] = success, ["message"] = message }.ToString(Formatting.None); }

        void Save() { File.WriteAllText(dataFile, data.ToString()); }
    }

    static class Program
    {
        static void Main(string[] args)
        {
            string Arg(string name, string def) { int i = Array.IndexOf(args, name); return i >= 0 && i + 1 < args.Length ? args[i + 1] : def; }
            string pfx = Arg("--pfx", null);
            X509Certificate2 cert = pfx != null ? new X509Certificate2(pfx, Arg("--password", "")) : null;
            string address = Arg("--address", "127.0.0.2");
            int port = new PortalServer(Arg("--data", "portal.json"), cert).Start(IPAddress.Parse(address), int.Parse(Arg("--port", "443")));
            Console.WriteLine("Accountant portal stand-in on " + address + ":" + port + (cert != null ? " (https)" : " (http)"));
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
