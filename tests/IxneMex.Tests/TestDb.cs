using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;

namespace IxneMex.Tests
{
    /// <summary>The SQL Server stand-in, started once in-process on a free port with the program's schema.</summary>
    public static class TestDb
    {
        static SqlServerStandIn.TdsServer server;
        public static int Port;

        public static string Connect(string catalog = "PFS")
        {
            TestEnv.Enter();
            if (server == null)
            {
                string root = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(root, "002_IxneMex", "sql", "schema.sql"))) root = Path.GetDirectoryName(root);
                string data = Path.Combine(TestEnv.Dir, "sqldata");
                Directory.CreateDirectory(data);
                server = new SqlServerStandIn.TdsServer(data, Path.Combine(root, "002_IxneMex", "sql", "schema.sql"));
                Port = server.Start(0);
            }
            Class2.connetionString = "Data Source =127.0.0.1," + Port + "; Initial Catalog=" + catalog + ";User ID=sa;Password=sa";
            return Class2.connetionString;
        }

        static SqlCommand Command(SqlConnection cnn, string sql, object[] p)
        {
            var cmd = new SqlCommand(sql, cnn);
            for (int i = 0; i + 1 < p.Length; i += 2) cmd.Parameters.AddWithValue((string)p[i], p[i + 1] ?? DBNull.Value);
            return cmd;
        }

        public static int Exec(string sql, params object[] nameValuePairs)
        {
            using (var cnn = new SqlConnection(Connect())) { cnn.Open(); return Command(cnn, sql, nameValuePairs).ExecuteNonQuery(); }
        }

        public static object Scalar(string sql, params object[] nameValuePairs)
        {
            using (var cnn = new SqlConnection(Connect())) { cnn.Open(); return Command(cnn, sql, nameValuePairs).ExecuteScalar(); }
        }

        public static List<object[]> Rows(string sql, params object[] nameValuePairs)
        {
            var rows = new List<object[]>();
            using (var cnn = new SqlConnection(Connect()))
            {
                cnn.Open();
                using (var r = Command(cnn, sql, nameValuePairs).ExecuteReader())
                    while (r.Read()) { var row = new object[r.FieldCount]; r.GetValues(row); rows.Add(row); }
            }
            return rows;
        }
    }
}
