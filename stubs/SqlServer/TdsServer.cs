// Stand-in for SQL Server (which can't be had here): a TDS 7.4 listener on 127.0.0.1 for the program's SqlClient.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    /// <summary>
    /// Serves PRELOGIN (no encryption), LOGIN7, SQL batches and sp_executesql on a loopback
    /// port; every statement runs on SQLite, one file per catalog in the data folder.
    /// </summary>
    public sealed class TdsServer : IDisposable
    {
        readonly Store store;
        readonly Dictionary<string, string> logins = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        readonly List<TcpClient> clients = new List<TcpClient>();
        TcpListener listener;

        public TdsServer(string dataDir, string schemaFile)
        {
            store = new Store(dataDir, schemaFile);
        }

        /// <summary>With no login added, any user and password is let in.</summary>
        public void AddLogin(string user, string password)
        {
            lock (logins) logins[user] = password;
        }

        /// <summary>Listens on 127.0.0.1; port 0 picks a free one. Returns the port.</summary>
        public int Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(Accept) { IsBackground = true, Name = "tds-accept" }.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        public void Stop()
        {
            if (listener != null) listener.Stop();
            lock (clients)
            {
                foreach (TcpClient c in clients) c.Close();
                clients.Clear();
            }
        }

        public void Dispose() { Stop(); }

        internal Store Store { get { return store; } }

        internal bool CheckLogin(string user, string password)
        {
            lock (logins)
            {
                string p;
                return logins.Count == 0 || (logins.TryGetValue(user, out p) && p == password);
            }
        }

        void Accept()
        {
            while (true)
            {
                TcpClient c;
                try { c = listener.AcceptTcpClient(); }
                catch (Exception) { return; } // Stop() closed the listener
                lock (clients) clients.Add(c);
                new Thread(() => Serve(c)) { IsBackground = true, Name = "tds-client" }.Start();
            }
        }

        void Serve(TcpClient c)
        {
            try
            {
                c.NoDelay = true;
                using (var s = new TdsSession(this, c.GetStream())) s.Run();
            }
            catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException) { }
            catch (Exception e) { Console.Error.WriteLine("SqlServerStandIn: " + e); }
            finally
            {
                c.Close();
                lock (clients) clients.Remove(c);
            }
        }
    }

    /// <summary>One client connection: reads its messages, answers each with one reply.</summary>
    sealed class TdsSession : IDisposable
    {
        readonly TdsServer server;
        readonly Stream net;
        int packetSize = 4096;
        byte packetId;
        DbSession db;

        public TdsSession(TdsServer server, Stream net)
        {
            this.server = server;
            this.net = net;
        }

        public void Dispose() { if (db != null) db.Dispose(); }

        public void Run()
        {
            while (true)
            {
                byte type;
                byte[] msg = ReadMessage(out type);
                if (msg == null) return;
                switch (type)
                {
                    case 0x12: Send(PreLoginReply()); break;
                    case 0x10: if (!Login(msg)) return; break;
                    case 0x01: Batch(msg); break;
                    case 0x03: Rpc(msg); break;
                    case 0x06:
                        var w = new TokenWriter();
                        w.Done(TokenWriter.DONE, TokenWriter.DoneAttn, 0, 0);
                        Send(w.ToArray());
                        break;
                    default:
                        Fail("The stand-in does not serve TDS message type 0x" + type.ToString("X2") + ".", false);
                        break;
                }
            }
        }

        /// <summary>A whole message: packets up to the one with the end-of-message bit.</summary>
        byte[] ReadMessage(out byte type)
        {
            var body = new MemoryStream();
            var head = new byte[8];
            type = 0;
            while (true)
            {
                if (!ReadFull(head)) return null;
                type = head[0];
                var part = new byte[((head[2] << 8) | head[3]) - 8];
                if (!ReadFull(part)) return null;
                body.Write(part, 0, part.Length);
                if ((head[1] & 0x01) != 0) return body.ToArray();
            }
        }

        bool ReadFull(byte[] buf)
        {
            for (int got = 0, n; got < buf.Length; got += n)
                if ((n = net.Read(buf, got, buf.Length - got)) <= 0) return false;
            return true;
        }

        /// <summary>Sends a reply cut into packets of the size agreed at login.</summary>
        void Send(byte[] data)
        {
            int room = packetSize - 8, at = 0;
            do
            {
                int n = Math.Min(room, data.Length - at);
                bool last = at + n >= data.Length;
                var head = new byte[] { 0x04, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0x33, ++packetId, 0 };
                net.Write(head, 0, 8);
                net.Write(data, at, n);
                at += n;
            } while (at < data.Length);
            net.Flush();
        }

        static byte[] PreLoginReply()
        {
            // VERSION, ENCRYPTION = not supported, INSTOPT = 0 (name matches), THREADID, MARS = off.
            byte[][] options = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            var r = new MemoryStream();
            int at = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; i++)
            {
                r.Write(new byte[] { (byte)i, (byte)(at >> 8), (byte)at, 0, (byte)options[i].Length }, 0, 5);
                at += options[i].Length;
            }
            r.WriteByte(0xFF);
            foreach (byte[] o in options) r.Write(o, 0, o.Length);
            return r.ToArray();
        }

        bool Login(byte[] m)
        {
            int size = BitConverter.ToInt32(m, 8);
            string user = LoginText(m, 40, false), password = LoginText(m, 44, true), database = LoginText(m, 68, false);
            var w = new TokenWriter();
            if (!server.CheckLogin(user, password))
            {
                w.Error(18456, 14, "Login failed for user '" + user + "'.");
                w.Done(TokenWriter.DONE, TokenWriter.DoneError, 0, 0);
                Send(w.ToArray());
                return false;
            }
            if (database == "") database = "master";
            try
            {
                db = new DbSession(server.Store, SqlTranslator.CatalogName(database));
            }
            catch (Exception e)
            {
                w.Error(4060, 11, "Cannot open database \"" + database + "\" requested by the login. " + e.Message);
                w.Done(TokenWriter.DONE, TokenWriter.DoneError, 0, 0);
                Send(w.ToArray());
                return false;
            }
            w.EnvChange(1, database, "master");
            w.CollationChange();
            w.EnvChange(2, "us_english", "");
            w.LoginAck();
            if (size >= 512 && size <= 32767) packetSize = size;
            w.EnvChange(4, packetSize.ToString(), "4096");
            w.Done(TokenWriter.DONE, 0, 0, 0);
            Send(w.ToArray());
            return true;
        }

        /// <summary>A LOGIN7 string by its offset/length pair; the password is unscrambled.</summary>
        static string LoginText(byte[] m, int at, bool password)
        {
            int off = BitConverter.ToUInt16(m, at), len = BitConverter.ToUInt16(m, at + 2) * 2;
            var d = new byte[len];
            Buffer.BlockCopy(m, off, d, 0, len);
            if (password)
                for (int i = 0; i < len; i++)
                {
                    int x = d[i] ^ 0xA5;
                    d[i] = (byte)(((x << 4) | (x >> 4)) & 0xFF);
                }
            return Encoding.Unicode.GetString(d);
        }

        void Batch(byte[] m)
        {
            int at = BitConverter.ToInt32(m, 0); // ALL_HEADERS
            Execute(Encoding.Unicode.GetString(m, at, m.Length - at), null, false);
        }

        void Rpc(byte[] m)
        {
            string sql;
            var args = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            try
            {
                var r = new RpcReader(m, BitConverter.ToInt32(m, 0));
                string proc = r.Procedure();
                var list = new List<KeyValuePair<string, object>>();
                while (!r.End) list.Add(r.Parameter());
                if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || list.Count == 0 || !(list[0].Value is string))
                {
                    Fail("Could not find stored procedure '" + proc + "'.", true);
                    return;
                }
                sql = (string)list[0].Value;
                for (int i = 2; i < list.Count; i++) args[list[i].Key] = list[i].Value;
            }
            catch (Exception e) when (e is InvalidDataException || e is ArgumentException)
            {
                Fail(e.Message, true);
                return;
            }
            Execute(sql, args, true);
        }

        void Fail(string message, bool rpc)
        {
            var w = new TokenWriter();
            w.Error(50000, 16, message);
            w.Done(rpc ? TokenWriter.DONEPROC : TokenWriter.DONE, TokenWriter.DoneError, 0, 0);
            Send(w.ToArray());
        }

        static ushort CurCmd(string verb)
        {
            switch (verb)
            {
                case "SELECT": return 0xC1;
                case "INSERT": return 0xC3;
                case "DELETE": return 0xC4;
                case "UPDATE": return 0xC5;
                case "CREATE": return 0xC6;
                default: return 0;
            }
        }

        /// <summary>
        /// Runs a batch and answers: per statement its result set and a DONE (DONEINPROC inside
        /// sp_executesql) with the row count; an error ends the batch with ERROR and DONE.
        /// </summary>
        void Execute(string sql, Dictionary<string, object> args, bool rpc)
        {
            var w = new TokenWriter();
            if (db == null)
            {
                Fail("Not logged in.", rpc);
                return;
            }
            try
            {
                db.Run(sql, args, (st, rs, count) =>
                {
                    if (rs != null)
                    {
                        w.ColMetadata(rs);
                        foreach (object[] row in rs.Rows) w.Row(rs, row);
                    }
                    bool counted = rs != null || st.Verb == "INSERT" || st.Verb == "UPDATE" || st.Verb == "DELETE";
                    w.Done(rpc ? TokenWriter.DONEINPROC : TokenWriter.DONE, (ushort)(TokenWriter.DoneMore | (counted ? TokenWriter.DoneCount : 0)),
                        CurCmd(st.Verb), counted ? count : 0);
                });
                if (rpc)
                {
                    w.ReturnStatus(0);
                    w.Done(TokenWriter.DONEPROC, 0, 0xE0, 0);
                }
                else w.EndReply();
            }
            catch (Exception e)
            {
                w.Error(e is SqlError ? ((SqlError)e).Number : 50000, 16, e.Message);
                w.Done(rpc ? TokenWriter.DONEPROC : TokenWriter.DONE, TokenWriter.DoneError, 0, 0);
            }
            Send(w.ToArray());
        }
    }
}
