// Stand-in for the product cloud API (the program's zhu.apiUrl): serves it from the SQL Server (stand-in) data.
using System;
using System.Threading;

namespace ProductCloudStandIn
{
    static class Program
    {
        /// <summary>usage: mono ProductCloudStandIn.exe --sql "CONNECTION STRING" [--port N] (default 5080, 0 = a free one).
        /// Prints "listening on http://127.0.0.1:PORT/" and serves until killed.</summary>
        static int Main(string[] args)
        {
            int port = 5080;
            string sql = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--sql") sql = args[i + 1];
            }
            if (sql == null)
            {
                Console.Error.WriteLine("usage: mono ProductCloudStandIn.exe --sql \"CONNECTION STRING\" [--port N]");
                return 2;
            }
            var server = new ProductCloudServer(sql);
            Console.WriteLine("listening on http://127.0.0.1:" + server.Start(port) + "/");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
