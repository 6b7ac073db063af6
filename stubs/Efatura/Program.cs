// Stand-in for the Cabo Verde e-Fatura service (services.efatura.cv can't be had here). It listens on 127.0.0.1,
// takes the multipart zip the program posts to /v1/dfe, checks the signature of the XML inside it with the
// certificate embedded in the signature, and answers in the service's reply form:
// <Responses><Response Succeeded="true"/></Responses> or Succeeded="false" with Messages/Message/Description.
// A document Id (IUD) already accepted is refused with "... deve ser única na PE".
// Usage: EfaturaStandIn.exe [--port 443] [--pfx server.pfx --password pw]   (with a PFX it speaks HTTPS, else plain HTTP)
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Threading;
using System.Xml;

namespace EfaturaStandIn
{
    public class EfaturaServer
    {
        readonly X509Certificate2 serverCert;
        readonly HashSet<string> accepted = new HashSet<string>();
        TcpListener listener;

        public EfaturaServer(X509Certificate2 serverCert = null) { this.serverCert = serverCert; }

        public int Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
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
                while (!EndsWithBlankLine(head)) { int b = s.ReadByte(); if (b < 0) return; head.Add((byte)b); }
                string[] lines = Encoding.ASCII.GetString(head.ToArray()).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                var headers = lines.Skip(1).Where(l => l.Contains(":")).ToDictionary(l => l.Substring(0, l.IndexOf(':')).Trim().ToLower(), l => l.Substring(l.IndexOf(':') + 1).Trim());
                if (headers.TryGetValue("expect", out string ex) && ex.ToLower() == "100-continue") Write(s, Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"));
                int length = headers.TryGetValue("content-length", out string cl) ? int.Parse(cl) : 0;
                byte[] body = new byte[length];
                for (int read = 0; read < length;) { int n = s.Read(body, read, length - read); if (n <= 0) break; read += n; }
                string reply = lines[0].StartsWith("POST /v1/dfe") ? Handle(headers, body) : null;
                byte[] content = Encoding.UTF8.GetBytes(reply ?? "");
                Write(s, Encoding.ASCII.GetBytes((reply == null ? "HTTP/1.1 404 Not Found" : "HTTP/1.1 200 OK") + "\r\nContent-Type: application/xml; charset=utf-8\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n"));
                Write(s, content);
            }
            catch (Exception e) { Console.Error.WriteLine(e.Message); }
        }

        static bool EndsWithBlankLine(List<byte> h) { int n = h.Count; return n >= 4 && h[n - 4] == 13 && h[n - 3] == 10 && h[n - 2] == 13 && h[n - 1] == 10; }

        static void Write(Stream s, byte[] b) { s.Write(b, 0, b.Length); s.Flush(); }

        /// <summary>Checks one upload; returns the reply XML.</summary>
        public string Handle(Dictionary<string, string> headers, byte[] body)
        {
            if (!headers.ContainsKey("authorization")) return Fail("Authorization em falta");
            if (!headers.ContainsKey("cv-ef-repository-code")) return Fail("cv-ef-repository-code em falta");
            byte[] zip = FilePart(headers.TryGetValue("content-type", out string ct) ? ct : "", body);
            if (zip == null) return Fail("Ficheiro em falta");
            XmlDocument doc = new XmlDocument { PreserveWhitespace = true };
            try
            {
                using (var za = new ZipArchive(new MemoryStream(zip)))
                {
                    ZipArchiveEntry entry = za.Entries.FirstOrDefault(e => e.Name.EndsWith(".xml"));
                    if (entry == null) return Fail("XML em falta no ficheiro zip");
                    using (Stream es = entry.Open()) doc.Load(es);
                }
            }
            catch (Exception e) { return Fail("Ficheiro inválido: " + e.Message); }
            string error = CheckSignature(doc);
            if (error != null) return Fail(error);
            string iud = doc.DocumentElement.GetAttribute("Id");
            lock (accepted) if (!accepted.Add(iud)) return Fail("O IUD " + iud + " deve ser única na PE");
            return "<Responses><Response Succeeded=\"true\"/></Responses>";
        }

        /// <summary>Null when the document's signature verifies with the certificate it carries.</summary>
        public static string CheckSignature(XmlDocument doc)
        {
            XmlNodeList sigs = doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
            if (sigs.Count != 1) return "Assinatura em falta";
            XmlNodeList certs = ((XmlElement)sigs[0]).GetElementsByTagName("X509Certificate", SignedXml.XmlDsigNamespaceUrl);
            if (certs.Count == 0) return "Certificado em falta";
            var cert = new X509Certificate2(Convert.FromBase64String(certs[0].InnerText));
            var signed = new SignedXml(doc);
            signed.LoadXml((XmlElement)sigs[0]);
            if (!signed.SignedInfo.References.Cast<Reference>().Any(r => r.Uri == "#" + doc.DocumentElement.GetAttribute("Id"))) return "A assinatura não cobre o documento";
            try { return signed.CheckSignature(cert, true) ? null : "Assinatura inválida"; }
            catch (Exception e) { return "Assinatura inválida: " + e.Message; }
        }

        static byte[] FilePart(string contentType, byte[] body)
        {
            int bi = contentType.IndexOf("boundary=");
            if (bi < 0) return null;
            byte[] boundary = Encoding.ASCII.GetBytes("--" + contentType.Substring(bi + 9).Trim('"'));
            string text = Encoding.GetEncoding("ISO-8859-1").GetString(body);
            string b = Encoding.ASCII.GetString(boundary);
            foreach (string part in text.Split(new[] { b }, StringSplitOptions.None))
            {
                int he = part.IndexOf("\r\n\r\n");
                if (he < 0 || !part.Substring(0, he).Contains("name=\"file\"")) continue;
                string data = part.Substring(he + 4);
                if (data.EndsWith("\r\n")) data = data.Substring(0, data.Length - 2);
                return Encoding.GetEncoding("ISO-8859-1").GetBytes(data);
            }
            return null;
        }

        static string Fail(string message)
        {
            return "<Responses><Response Succeeded=\"false\"><Messages><Message><Description>" + SecurityElementEscape(message) + "</Description></Message></Messages></Response></Responses>";
        }

        static string SecurityElementEscape(string s) { return System.Security.SecurityElement.Escape(s); }
    }

    static class Program
    {
        static void Main(string[] args)
        {
            string Arg(string name, string def) { int i = Array.IndexOf(args, name); return i >= 0 && i + 1 < args.Length ? args[i + 1] : def; }
            int port = int.Parse(Arg("--port", "443"));
            string pfx = Arg("--pfx", null);
            X509Certificate2 cert = pfx != null ? new X509Certificate2(pfx, Arg("--password", "")) : null;
            port = new EfaturaServer(cert).Start(port);
            Console.WriteLine("e-Fatura stand-in on 127.0.0.1:" + port + (cert != null ? " (https)" : " (http)"));
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
