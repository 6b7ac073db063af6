// Stand-in for the shop's outgoing mail server (the program's EmailSend/Emailconfirma windows send through SMTP;
// no real server or account is in the given files). Plain SMTP on 127.0.0.1 without authentication or TLS:
// EHLO/HELO, MAIL FROM, RCPT TO, DATA, RSET, NOOP, QUIT. Each message accepted is written, as received, to
// <folder>/<time>-<n>.eml.
// Usage: SmtpStandIn.exe --folder mail [--port 25]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SmtpStandIn
{
    public class SmtpServer
    {
        readonly string folder;
        TcpListener listener;
        int count;

        public SmtpServer(string folder) { this.folder = folder; Directory.CreateDirectory(folder); }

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
            Encoding latin1 = Encoding.GetEncoding("ISO-8859-1");
            using (client)
            try
            {
                var r = new StreamReader(client.GetStream(), latin1);
                var w = new StreamWriter(client.GetStream(), latin1) { NewLine = "\r\n", AutoFlush = true };
                w.WriteLine("220 localhost SMTP stand-in");
                string from = null, line;
                var to = new List<string>();
                while ((line = r.ReadLine()) != null)
                {
                    string verb = line.Split(' ', ':')[0].ToUpperInvariant();
                    if (verb == "EHLO" || verb == "HELO") w.WriteLine("250 localhost");
                    else if (verb == "MAIL") { from = line.Substring(line.IndexOf(':') + 1).Trim(); to.Clear(); w.WriteLine("250 OK"); }
                    else if (verb == "RCPT")
                    {
                        if (from == null) { w.WriteLine("503 MAIL first"); continue; }
                        to.Add(line.Substring(line.IndexOf(':') + 1).Trim());
                        w.WriteLine("250 OK");
                    }
                    else if (verb == "DATA")
                    {
                        if (to.Count == 0) { w.WriteLine("503 RCPT first"); continue; }
                        w.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                        var data = new StringBuilder();
                        while ((line = r.ReadLine()) != null && line != ".") data.Append(line.StartsWith(".") ? line.Substring(1) : line).Append("\r\n");
                        if (line == null) return;
                        string file = Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + Interlocked.Increment(ref count) + ".eml");
                        File.WriteAllText(file, data.ToString(), latin1);
                        from = null; to.Clear();
                        w.WriteLine("250 OK " + Path.GetFileName(file));
                    }
                    else if (verb == "RSET") { from = null; to.Clear(); w.WriteLine("250 OK"); }
                    else if (verb == "NOOP") w.WriteLine("250 OK");
                    else if (verb == "QUIT") { w.WriteLine("221 Bye"); return; }
                    else w.WriteLine("502 Command not implemented");
                }
            }
            catch (Exception e) { Console.Error.WriteLine(e.Message); }
        }
    }

    static class Program
    {
        static void Main(string[] args)
        {
            string Arg(string name, string def) { int i = Array.IndexOf(args, name); return i >= 0 && i + 1 < args.Length ? args[i + 1] : def; }
            string folder = Arg("--folder", "mail");
            int port = new SmtpServer(folder).Start(int.Parse(Arg("--port", "25")));
            Console.WriteLine("SMTP stand-in on 127.0.0.1:" + port + ", messages in " + Path.GetFullPath(folder));
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
