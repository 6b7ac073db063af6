using System.Data.SQLite;
using System.IO;

namespace IxneMex
{
    /// <summary>
    /// Local name/value settings (printers, labels, flags) in shuju/shuju3.db, table printerpath.
    /// </summary>
    public class Class6
    {
        public static string labeldibu = "BEM-VINDO";
        public static bool naicaiDian;
        public static bool jiezhangprint;
        public static bool pendingprint;
        public static string labelPrinter;
        public static int xPoint;
        public static bool isRempe;

        // Opens shuju/shuju3.db and makes the local settings tables (this one and Class4's style row).
        internal static SQLiteConnection Open()
        {
            string dir = Directory.GetCurrentDirectory() + "/shuju";
            Directory.CreateDirectory(dir);
            SQLiteConnection con = new SQLiteConnection("DataSource =" + dir + "/shuju3.db;Version=3;Synchronous = NORMAL");
            con.Open();
            using (SQLiteCommand cmd = new SQLiteCommand("create table if not exists printerpath(name TEXT, path TEXT, x INTEGER);" +
                "create table if not exists style(printNum INTEGER, yuyan TEXT, piaojuMoshi INTEGER, pospath TEXT, printerSize INTEGER, softType INTEGER, printIva INTEGER, jianhua INTEGER, anoFapiao INTEGER, dibu TEXT);" +
                "insert into style select 1,'1',1,'',80,1,1,0,0,'Obrigado pela preferência!' where not exists (select 1 from style)", con))
            {
                cmd.ExecuteNonQuery();
            }
            return con;
        }

        public int countP(string name)
        {
            using (SQLiteConnection con = Open())
            using (SQLiteCommand cmd = new SQLiteCommand("select count(*) from printerpath where name=@name", con))
            {
                cmd.Parameters.AddWithValue("@name", name);
                return int.Parse(cmd.ExecuteScalar().ToString());
            }
        }

        public string getPrinterPosPath(string name)
        {
            using (SQLiteConnection con = Open())
            using (SQLiteCommand cmd = new SQLiteCommand("select path from printerpath where name=@name", con))
            {
                cmd.Parameters.AddWithValue("@name", name);
                object o = cmd.ExecuteScalar();
                return o == null ? "" : o.ToString();
            }
        }

        public int getxPoint(string name)
        {
            using (SQLiteConnection con = Open())
            using (SQLiteCommand cmd = new SQLiteCommand("select ifnull(x,0) from printerpath where name=@name", con))
            {
                cmd.Parameters.AddWithValue("@name", name);
                object o = cmd.ExecuteScalar();
                return o == null ? 0 : int.Parse(o.ToString());
            }
        }

        // Insert or replace: one row per name.
        public void Insertshuju(string path, string name, int x)
        {
            using (SQLiteConnection con = Open())
            using (SQLiteCommand cmd = new SQLiteCommand("delete from printerpath where name=@name; insert into printerpath(name,path,x) values(@name,@path,@x)", con))
            {
                cmd.Parameters.AddWithValue("@name", name);
                cmd.Parameters.AddWithValue("@path", path);
                cmd.Parameters.AddWithValue("@x", x);
                cmd.ExecuteNonQuery();
            }
        }

        public void UpdatelabelPath(string path, string name, int x)
        {
            using (SQLiteConnection con = Open())
            using (SQLiteCommand cmd = new SQLiteCommand("update printerpath set path=@path, x=@x where name=@name", con))
            {
                cmd.Parameters.AddWithValue("@name", name);
                cmd.Parameters.AddWithValue("@path", path);
                cmd.Parameters.AddWithValue("@x", x);
                cmd.ExecuteNonQuery();
            }
        }
    }
}
