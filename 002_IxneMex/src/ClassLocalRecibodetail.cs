using System;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>
    /// Local copy of sale lines (shuju/shujuLocal.db, table recibodetail) for reprints without the
    /// server; one row per server line id.
    /// </summary>
    public class ClassLocalRecibodetail
    {
        public int findx;

        private static SQLiteConnection abre()
        {
            Directory.CreateDirectory(Directory.GetCurrentDirectory() + "/shuju");
            SQLiteConnection cnn = new SQLiteConnection("DataSource =" + Directory.GetCurrentDirectory() + "/shuju/shujuLocal.db;Version=3;");
            cnn.Open();
            new SQLiteCommand("CREATE TABLE IF NOT EXISTS recibodetail(num TEXT, cod TEXT, item TEXT, quanti REAL, preco REAL, shijian TEXT, fendianid TEXT, fendian TEXT, empresaid TEXT, caixa TEXT, yuanjia REAL, desconto REAL, isento INTEGER, isentoCod INTEGER, iddetail INTEGER UNIQUE, unidade TEXT)", cnn).ExecuteNonQuery();
            return cnn;
        }

        public void insertRecibo2(string num, string cod, string item, double quanti, double preco, string shijian, string fendianid, string fendian, string empresaid, string caixa, double yuanjia, double desconto, int isento, int isentoCod, long iddetail, string unidade)
        {
            using (SQLiteConnection cnn = abre())
            {
                SQLiteCommand cmd = new SQLiteCommand("INSERT OR REPLACE INTO recibodetail VALUES(@num,@cod,@item,@quanti,@preco,@shijian,@fendianid,@fendian,@empresaid,@caixa,@yuanjia,@desconto,@isento,@isentoCod,@iddetail,@unidade)", cnn);
                cmd.Parameters.AddWithValue("@num", num);
                cmd.Parameters.AddWithValue("@cod", cod);
                cmd.Parameters.AddWithValue("@item", item);
                cmd.Parameters.AddWithValue("@quanti", quanti);
                cmd.Parameters.AddWithValue("@preco", preco);
                cmd.Parameters.AddWithValue("@shijian", shijian);
                cmd.Parameters.AddWithValue("@fendianid", fendianid);
                cmd.Parameters.AddWithValue("@fendian", fendian);
                cmd.Parameters.AddWithValue("@empresaid", empresaid);
                cmd.Parameters.AddWithValue("@caixa", caixa);
                cmd.Parameters.AddWithValue("@yuanjia", yuanjia);
                cmd.Parameters.AddWithValue("@desconto", desconto);
                cmd.Parameters.AddWithValue("@isento", isento);
                cmd.Parameters.AddWithValue("@isentoCod", isentoCod);
                cmd.Parameters.AddWithValue("@iddetail", iddetail);
                cmd.Parameters.AddWithValue("@unidade", unidade);
                cmd.ExecuteNonQuery();
            }
        }

        public Task InsertDetailTask(string num, string cod, string item, double quanti, double preco, string shijian, string fendianid, string fendian, string caixa, double yuanjia, double desconto, int isento, int isentoCod, long iddetail, string unidade)
        {
            return Task.Run(() => insertRecibo2(num, cod, item, quanti, preco, shijian, fendianid, fendian, Class2.empresaidx, caixa, yuanjia, desconto, isento, isentoCod, iddetail, unidade));
        }

        public int getdetailTotalrecibo(string num)
        {
            using (SQLiteConnection cnn = abre())
            {
                SQLiteCommand cmd = new SQLiteCommand("select count(*) from recibodetail where num=@num", cnn);
                cmd.Parameters.AddWithValue("@num", num);
                return int.Parse(cmd.ExecuteScalar().ToString());
            }
        }

        // Copies the server lines of receipt num into the local store.
        public void Uploaddetaillocal(string num, SqlConnection cnn)
        {
            ClassRecibodetail cr = new ClassRecibodetail();
            cr.getTableandShijian(num);
            SqlCommand cmd = new SqlCommand("SELECT num,cod,item,quanti,preco,shijian,fendianid,fendian,empresaid,caixa,yuanjia,desconto,isento,isnull(isentoCod,0) as isentoCod,id,isnull(unidade,'Unit') as unidade from dbo." + cr.tableDetail + " where empresaid=@empresaid and num=@num and shijian>=@shijian1 and shijian<@shijian2", cnn);
            cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
            cmd.Parameters.AddWithValue("@num", num);
            cmd.Parameters.AddWithValue("@shijian1", cr.shijian1);
            cmd.Parameters.AddWithValue("@shijian2", cr.shijian2);
            using (SqlDataReader dr = cmd.ExecuteReader())
            {
                while (dr.Read())
                {
                    insertRecibo2(num, dr["cod"].ToString(), dr["item"].ToString(), double.Parse(dr["quanti"].ToString()), double.Parse(dr["preco"].ToString()),
                        dr["shijian"].ToString(), dr["fendianid"].ToString(), dr["fendian"].ToString(), dr["empresaid"].ToString(), dr["caixa"].ToString(),
                        double.Parse(dr["yuanjia"].ToString()), double.Parse(dr["desconto"].ToString()), int.Parse(dr["isento"].ToString()),
                        int.Parse(dr["isentoCod"].ToString()), long.Parse(dr["id"].ToString()), dr["unidade"].ToString());
                }
            }
        }

        // The lines of receipt num in the reprint layout of ClassRecibodetail.shownetdetail; findx = lines found.
        public void showRecibolocalwithFendianid(string num, DataGridView d)
        {
            findx = 0;
            using (SQLiteConnection cnn = abre())
            {
                SQLiteCommand cmd = new SQLiteCommand("select item,quanti,yuanjia,desconto,preco,isento,cod,isentoCod,iddetail,fendianid from recibodetail where num=@num order by iddetail", cnn);
                cmd.Parameters.AddWithValue("@num", num);
                using (SQLiteDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        double quanti = double.Parse(dr["quanti"].ToString()), preco = double.Parse(dr["preco"].ToString());
                        bool isento = dr["isento"].ToString() == "1";
                        d.Rows.Add(num, dr["item"].ToString(), quanti.ToString(), dr["yuanjia"].ToString(), dr["desconto"].ToString(), preco.ToString(),
                            Math.Round(quanti * preco, 5).ToString(), isento, dr["cod"].ToString(), isento ? dr["isentoCod"].ToString() : "0", dr["iddetail"].ToString(), dr["fendianid"].ToString());
                        findx++;
                    }
                }
            }
        }
    }
}
