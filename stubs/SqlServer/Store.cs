// Stand-in for SQL Server (which can't be had here): one SQLite file per catalog, and the statements run on it.
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    enum ColType { Int, BigInt, Float, Bit, DateTime, NVarChar, VarBinary }

    /// <summary>A result set read whole, its values already of the .NET type its TDS type needs.</summary>
    sealed class ResultSet
    {
        public string[] Names;
        public ColType[] Types;
        public bool[] Max;
        public List<object[]> Rows = new List<object[]>();
    }

    /// <summary>A statement that failed: goes to the client as an ERROR token.</summary>
    sealed class SqlError : Exception
    {
        public readonly int Number;
        public SqlError(int number, string message) : base(message) { Number = number; }
    }

    /// <summary>The data folder: a SQLite file per catalog, a new one built from the schema.</summary>
    sealed class Store
    {
        /// <summary>An RPC parameter sent without a value (a C# null in AddWithValue).</summary>
        public static readonly object NotSupplied = new object();

        public readonly HashSet<string> TextColumns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        readonly string dataDir;
        readonly List<string> ddl = new List<string>();
        readonly object gate = new object();

        public Store(string dataDir, string schemaFile)
        {
            this.dataDir = Path.GetFullPath(dataDir);
            Directory.CreateDirectory(this.dataDir);
            string text = Regex.Replace(File.ReadAllText(schemaFile), @"--[^\n]*", "");
            foreach (Match m in Regex.Matches(text, @"(\w+)\]?\s+\[?(n?varchar|n?char|n?text)\b", RegexOptions.IgnoreCase))
                TextColumns.Add(m.Groups[1].Value);
            foreach (string chunk in Regex.Split(text, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                foreach (Statement st in SqlTranslator.Translate(chunk, "", TextColumns))
                    ddl.Add(st.Sql);
        }

        /// <summary>The file of a catalog; the first use creates it with the schema.</summary>
        public string FileOf(string catalog)
        {
            string path = Path.Combine(dataDir, catalog + ".db");
            lock (gate)
            {
                if (!File.Exists(path))
                {
                    // Built under another name, so a failed schema leaves no half-made catalog.
                    string tmp = path + ".new";
                    File.Delete(tmp);
                    using (SQLiteConnection c = Open(tmp))
                    using (SQLiteTransaction tx = c.BeginTransaction())
                    {
                        foreach (string sql in ddl)
                            using (var cmd = new SQLiteCommand(sql, c, tx)) cmd.ExecuteNonQuery();
                        tx.Commit();
                    }
                    File.Move(tmp, path);
                }
            }
            return path;
        }

        public static SQLiteConnection Open(string path)
        {
            var c = new SQLiteConnection("Data Source=" + path + ";Version=3;");
            c.Open();
            using (var cmd = new SQLiteCommand("PRAGMA busy_timeout=15000", c)) cmd.ExecuteNonQuery();
            return c;
        }
    }

    /// <summary>One client connection: its catalog open in SQLite, other catalogs attached when named.</summary>
    sealed class DbSession : IDisposable
    {
        static readonly string[] DateFormats = { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd",
            "yyyy-MM-dd HH:mm", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.FFFFFFF" };

        public readonly string Catalog;
        readonly Store store;
        readonly SQLiteConnection conn;
        readonly HashSet<string> attached = new HashSet<string>();

        public DbSession(Store store, string catalog)
        {
            this.store = store;
            Catalog = catalog;
            conn = Store.Open(store.FileOf(catalog));
        }

        public void Dispose() { conn.Dispose(); }

        /// <summary>
        /// Runs a T-SQL batch one statement at a time. done gets each statement with its result
        /// set (null when it has none) and its row count. A failing statement throws SqlError
        /// and ends the batch.
        /// </summary>
        public void Run(string tsql, IDictionary<string, object> args, Action<Statement, ResultSet, int> done)
        {
            foreach (Statement st in SqlTranslator.Translate(tsql, Catalog, store.TextColumns))
            {
                try
                {
                    foreach (string cat in st.Catalogs) Attach(cat);
                    using (var cmd = new SQLiteCommand(st.Sql, conn))
                    {
                        foreach (string p in st.Parameters)
                        {
                            object v;
                            if (args == null || !args.TryGetValue(p, out v))
                                throw new SqlError(137, "Must declare the scalar variable \"" + p + "\".");
                            if (v == Store.NotSupplied)
                                throw new SqlError(8178, "The parameterized query expects the parameter '" + p + "', which was not supplied.");
                            cmd.Parameters.AddWithValue(p, v);
                        }
                        ResultSet rs = null;
                        int count;
                        using (SQLiteDataReader r = cmd.ExecuteReader())
                        {
                            if (r.FieldCount > 0) rs = Read(r);
                            r.Close();
                            count = rs != null ? rs.Rows.Count : r.RecordsAffected;
                        }
                        done(st, rs, count);
                    }
                }
                catch (SQLiteException e)
                {
                    throw new SqlError(50000, e.Message.Replace("\r\n", ": ").Replace('\n', ' '));
                }
            }
        }

        void Attach(string cat)
        {
            if (attached.Contains(cat)) return;
            using (var cmd = new SQLiteCommand("ATTACH DATABASE @file AS " + cat, conn))
            {
                cmd.Parameters.AddWithValue("@file", store.FileOf(cat));
                cmd.ExecuteNonQuery();
            }
            attached.Add(cat);
        }

        static ResultSet Read(SQLiteDataReader r)
        {
            int n = r.FieldCount;
            var rs = new ResultSet { Names = new string[n], Types = new ColType[n], Max = new bool[n] };
            var declared = new string[n];
            for (int i = 0; i < n; i++)
            {
                rs.Names[i] = r.GetName(i);
                declared[i] = r.GetDataTypeName(i);
            }
            while (r.Read())
            {
                var row = new object[n];
                for (int i = 0; i < n; i++)
                {
                    // Raw SQLite values: the provider's own conversions (dates, int columns)
                    // would fail on text that SQL Server never stores.
                    switch (r.GetFieldAffinity(i))
                    {
                        case TypeAffinity.Int64: row[i] = r.GetInt64(i); break;
                        case TypeAffinity.Double: row[i] = r.GetDouble(i); break;
                        case TypeAffinity.Text: row[i] = r.GetString(i); break;
                        case TypeAffinity.Blob: row[i] = r.GetValue(i) as byte[]; break;
                    }
                }
                rs.Rows.Add(row);
            }
            for (int i = 0; i < n; i++) Shape(rs, i, declared[i]);
            return rs;
        }

        /// <summary>
        /// Chooses a column's TDS type: the declared type of a table column when every value
        /// fits it, else the type of the values (integer, real, text, blob). Then converts the values.
        /// </summary>
        static void Shape(ResultSet rs, int i, string declared)
        {
            ColType? want = Declared(declared);
            if (want == null || !rs.Rows.TrueForAll(row => row[i] == null || Fits(want.Value, row[i])))
                want = Runtime(rs, i);
            ColType t = want.Value;
            if (t == ColType.Int && !rs.Rows.TrueForAll(row => row[i] == null || ((long)row[i] >= int.MinValue && (long)row[i] <= int.MaxValue)))
                t = ColType.BigInt;
            rs.Types[i] = t;
            foreach (object[] row in rs.Rows)
            {
                if (row[i] == null) continue;
                row[i] = Convert(t, row[i]);
                if ((t == ColType.NVarChar && ((string)row[i]).Length > 4000) || (t == ColType.VarBinary && ((byte[])row[i]).Length > 8000))
                    rs.Max[i] = true;
            }
        }

        static ColType? Declared(string declared)
        {
            string d = (declared ?? "").ToLowerInvariant();
            int p = d.IndexOf('(');
            if (p >= 0) d = d.Substring(0, p);
            switch (d.Trim())
            {
                case "int": case "integer": case "smallint": case "tinyint": return ColType.Int;
                case "bigint": return ColType.BigInt;
                case "float": case "real": case "double": case "money": case "decimal": case "numeric": return ColType.Float;
                case "bit": return ColType.Bit;
                case "datetime": case "date": case "datetime2": case "smalldatetime": return ColType.DateTime;
                case "varbinary": case "binary": case "image": case "blob": return ColType.VarBinary;
                case "nvarchar": case "varchar": case "nchar": case "char": case "text": case "ntext": return ColType.NVarChar;
                default: return null;
            }
        }

        static bool Fits(ColType t, object v)
        {
            switch (t)
            {
                case ColType.Int: case ColType.BigInt: return v is long;
                case ColType.Float: return v is long || v is double;
                case ColType.Bit: return v is long && ((long)v == 0 || (long)v == 1);
                case ColType.DateTime: DateTime d; return v is string && ParseDate((string)v, out d);
                case ColType.VarBinary: return v is byte[];
                default: return !(v is byte[]);
            }
        }

        static ColType Runtime(ResultSet rs, int i)
        {
            bool text = false, real = false, blob = false, integer = false;
            foreach (object[] row in rs.Rows)
            {
                text |= row[i] is string;
                real |= row[i] is double;
                blob |= row[i] is byte[];
                integer |= row[i] is long;
            }
            if (blob) return text || real || integer ? ColType.NVarChar : ColType.VarBinary;
            if (text) return ColType.NVarChar;
            if (real) return ColType.Float;
            return integer ? ColType.Int : ColType.NVarChar;
        }

        static object Convert(ColType t, object v)
        {
            switch (t)
            {
                case ColType.Int: return (int)(long)v;
                case ColType.BigInt: return (long)v;
                case ColType.Float: return System.Convert.ToDouble(v, CultureInfo.InvariantCulture);
                case ColType.Bit: return (long)v != 0;
                case ColType.DateTime: DateTime d; ParseDate((string)v, out d); return d;
                case ColType.VarBinary: return v;
                default:
                    if (v is double) return ((double)v).ToString("R", CultureInfo.InvariantCulture);
                    if (v is byte[]) return Encoding.UTF8.GetString((byte[])v);
                    return System.Convert.ToString(v, CultureInfo.InvariantCulture);
            }
        }

        static bool ParseDate(string s, out DateTime d)
        {
            return DateTime.TryParseExact(s.Trim(), DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out d) && d.Year >= 1753;
        }
    }
}
