// Stand-in for SQL Server (which can't be had here): starts the TDS listener from the command line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace SqlServerStandIn
{
    static class Program
    {
        const string Usage = "usage: mono SqlServerStandIn.exe --data DIR [--port N] [--schema FILE] [--login user:password]...";

        /// <summary>
        /// --port (default 1433, 0 = a free one), --data (folder of the catalog files),
        /// --schema (default sql/schema.sql beside the exe), --login (repeatable; none = any login).
        /// Prints "listening on 127.0.0.1:PORT" and serves until killed.
        /// </summary>
        static int Main(string[] args)
        {
            int port = 1433;
            string data = null, schema = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sql", "schema.sql");
            var logins = new List<string>();
            bool bad = args.Length % 2 != 0;
            for (int i = 0; i + 1 < args.Length && !bad; i += 2)
            {
                string value = args[i + 1];
                switch (args[i])
                {
                    case "--port": bad = !int.TryParse(value, out port); break;
                    case "--data": data = value; break;
                    case "--schema": schema = value; break;
                    case "--login": bad = !value.Contains(":"); logins.Add(value); break;
                    default: bad = true; break;
                }
            }
            if (bad || data == null)
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }
            var server = new TdsServer(data, schema);
            foreach (string login in logins)
            {
                int c = login.IndexOf(':');
                server.AddLogin(login.Substring(0, c), login.Substring(c + 1));
            }
            Console.WriteLine("listening on 127.0.0.1:" + server.Start(port));
            Console.Out.Flush();
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
