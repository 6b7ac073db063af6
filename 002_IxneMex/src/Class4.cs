using System;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>
    /// Workstation settings (language, receipt mode, POS printer, copies, paper, footer) in the local
    /// style row of shuju/shuju3.db, shop header for the touch sale, the local customer copy and
    /// small picture/unit helpers.
    /// </summary>
    public class Class4
    {
        public static bool isZhongwen;
        public static bool isadmin;
        public static int posSize = 80;
        public static string Lojaname = "", Lojanif = "", Lojalocal = "", Lojamovel = "", Lojatel = "", Lojaiva = "15";

        // The local customer copy: table kehu of shuju/shuju1.db.
        internal static SQLiteConnection kehuOpen()
        {
            Directory.CreateDirectory(Directory.GetCurrentDirectory() + "/shuju");
            SQLiteConnection con = new SQLiteConnection("DataSource =" + Directory.GetCurrentDirectory() + "/shuju/shuju1.db;Version=3;Synchronous = NORMAL");
            con.Open();
            new SQLiteCommand("create table if not exists kehu(id INTEGER, name TEXT, nif TEXT, tel TEXT, movel TEXT, vipcod TEXT)", con).ExecuteNonQuery();
            return con;
        }

        private string style(string col)
        {
            using (SQLiteConnection con = Class6.Open())
            using (SQLiteCommand cmd = new SQLiteCommand("select " + col + " from style limit 1", con))
            {
                return cmd.ExecuteScalar().ToString();
            }
        }

        public bool checkFormOpen(string formName) { return Class2.checkFormOpen(formName); }

        // "0" Portuguese+Chinese, "1" Portuguese, "2" Chinese, "3" English.
        public string getYuyan() { return style("yuyan"); }

        // 1 "chines" (plain receipts), 2 "angola", 3 "english", other "cv" (e-fatura checks).
        public int getpiaojuMoshi() { return int.Parse(style("piaojuMoshi")); }

        public string getPrinterPosPath() { return style("pospath"); }

        public int getNumprint() { return int.Parse(style("printNum")); }

        public int PrinterSize() { return int.Parse(style("printerSize")); }

        public int softType() { return int.Parse(style("softType")); }

        public int PrintIva() { return int.Parse(style("printIva")); }

        public bool JianhuaPrint() { return style("jianhua") == "1"; }

        public bool isAnoFapiao() { return style("anoFapiao") == "1"; }

        public string dibu() { return style("dibu"); }

        // Makes the working folders and the local settings store.
        public void createPathshuju7()
        {
            foreach (string d in new[] { "shuju", "pic", "xml", "cer", "FACTURA", "Recibo", "saft" })
                Directory.CreateDirectory(Directory.GetCurrentDirectory() + "/" + d);
            Class6.Open().Dispose();
        }

        // Drops trailing zeros of a decimal text: "12.50" -> "12.5", "3.0" -> "3"; "" stays "".
        public string removeZero(string s)
        {
            if (string.IsNullOrEmpty(s)) return "";
            char sep = s.Contains(",") && !s.Contains(".") ? ',' : '.';
            if (s.IndexOf(sep) < 0) return s;
            s = s.TrimEnd('0');
            return s.TrimEnd(sep);
        }

        // companyWide: the company header of Class2; otherwise this shop's own (fendian of Class2.fendianid).
        public void LocalInfoEmpresa(bool companyWide)
        {
            if (companyWide)
            {
                Lojaname = Class2.nameloja ?? ""; Lojanif = Class2.nifloja ?? ""; Lojalocal = Class2.localloja ?? "";
                Lojamovel = Class2.movelloja ?? ""; Lojatel = Class2.telloja ?? ""; Lojaiva = Class2.ivaloja.ToString();
            }
            else
            {
                try { new Class7().getinfoLoja(Class2.fendianid); } catch { }
                Lojaname = Class2.namelojax ?? ""; Lojanif = Class2.niflojax ?? ""; Lojalocal = Class2.locallojax ?? "";
                Lojamovel = Class2.movellojax ?? ""; Lojatel = Class2.tellojax ?? ""; Lojaiva = Class2.ivaloja.ToString();
            }
        }

        // Copies the company's customers (server KEHU) into the local table kehu of shuju1.db.
        public void downloadKehu()
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
                using (SQLiteConnection con = kehuOpen())
                {
                    cnn.Open();
                    SqlCommand cmd = new SqlCommand("select id,name,nif,tel,movel,vipcod from KEHU where empresaid=@empresaid", cnn);
                    cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
                    using (SQLiteTransaction t = con.BeginTransaction())
                    {
                        new SQLiteCommand("delete from kehu", con, t).ExecuteNonQuery();
                        using (SqlDataReader dr = cmd.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                SQLiteCommand ins = new SQLiteCommand("insert into kehu values(@id,@name,@nif,@tel,@movel,@vipcod)", con, t);
                                ins.Parameters.AddWithValue("@id", dr["id"].ToString());
                                ins.Parameters.AddWithValue("@name", dr["name"].ToString());
                                ins.Parameters.AddWithValue("@nif", dr["nif"].ToString());
                                ins.Parameters.AddWithValue("@tel", dr["tel"].ToString());
                                ins.Parameters.AddWithValue("@movel", dr["movel"].ToString());
                                ins.Parameters.AddWithValue("@vipcod", dr["vipcod"].ToString());
                                ins.ExecuteNonQuery();
                            }
                        }
                        t.Commit();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        // Customers of the local copy matching the keyword (name, NIF or phone): id, name, nif, movel.
        internal static System.Data.DataTable kehuLocal(string key)
        {
            System.Data.DataTable t = new System.Data.DataTable();
            using (SQLiteConnection con = kehuOpen())
            {
                SQLiteCommand cmd = new SQLiteCommand("select id,name,nif,movel from kehu where name like @k or nif like @k or movel like @k or tel like @k order by name", con);
                cmd.Parameters.AddWithValue("@k", "%" + key + "%");
                new SQLiteDataAdapter(cmd).Fill(t);
            }
            return t;
        }

        public void loadKehunameLocal(ComboBox box)
        {
            box.Items.Clear();
            foreach (System.Data.DataRow r in kehuLocal("").Rows) box.Items.Add(r["name"].ToString());
        }

        public void loadKehunameLocal(DataGridView grid, string key)
        {
            grid.Rows.Clear();
            string[] cols = { "id", "name", "nif", "movel" };
            if (grid.ColumnCount == 0) foreach (string c in cols) grid.Columns.Add(c, c);
            foreach (System.Data.DataRow r in kehuLocal(key).Rows)
            {
                object[] v = new object[Math.Min(grid.ColumnCount, cols.Length)];
                for (int i = 0; i < v.Length; i++) v[i] = r[i].ToString();
                grid.Rows.Add(v);
            }
        }

        // Prints the PDF on Class2.pdfprinter, or opens it with its default program when none is set.
        public void pdfprint(string pdfPath)
        {
            if (string.IsNullOrEmpty(Class2.pdfprinter))
            {
                try { System.Diagnostics.Process.Start(pdfPath); } catch { }
            }
            else
            {
                new ClassPdfprint().PrintPdf(pdfPath, Class2.pdfprinter);
            }
        }

        // Saves a JPEG copy of src whose longer side is size pixels.
        public void Image_resize(string src, string dest, int size)
        {
            dest = dest.Replace('\\', Path.DirectorySeparatorChar);
            using (Image img = LoadBitmapUnlocked(src))
            {
                double k = (double)size / Math.Max(img.Width, img.Height);
                using (Bitmap b = new Bitmap(img, Math.Max(1, (int)(img.Width * k)), Math.Max(1, (int)(img.Height * k))))
                {
                    b.Save(dest, ImageFormat.Jpeg);
                }
            }
        }

        // Reads the picture into memory so the file stays free for a later overwrite.
        public static Image LoadBitmapUnlocked(string file_name)
        {
            using (Bitmap temp = new Bitmap(file_name.Replace('\\', Path.DirectorySeparatorChar)))
            {
                return new Bitmap(temp);
            }
        }

        // Unit name of a sale line -> e-Fatura UnitCode (UN/ECE rec. 20).
        public static string unitcode(string unidade)
        {
            string u = (unidade ?? "").Trim().ToLower();
            if (u == "kg" || u.StartsWith("quilo") || u.StartsWith("kilo")) return "KGM";
            if (u == "g" || u.StartsWith("grama")) return "GRM";
            if (u == "l" || u.StartsWith("litro") || u == "lt") return "LTR";
            if (u == "m2" || u == "m²") return "MTK";
            if (u == "m" || u.StartsWith("metro")) return "MTR";
            if (u.StartsWith("caixa") || u == "box") return "BX";
            if (u.StartsWith("hora")) return "HUR";
            return "EA";
        }
    }
}
