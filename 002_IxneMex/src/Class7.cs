using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>
    /// Shops (server table fendian): own header, points rate, share flag, stock/price independence,
    /// e-fatura LED and series, shop lists for pickers.
    /// </summary>
    public class Class7
    {
        public string jifenbili = "0";

        // This shop's own header into Class2's branch block, and its points rate.
        public void getinfoLoja(string fendianid)
        {
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("select fendian,isnull(nif,'') as nif,isnull(tel,'') as tel,isnull(movel,'') as movel,isnull(local,'') as local,isnull(descrip,'') as descrip,isnull(jifenbili,0) as jifenbili from fendian where fendianid=@fendianid and empresaid=@empresaid", cnn);
                cmd.Parameters.AddWithValue("@fendianid", fendianid);
                cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        Class2.namelojax = dr["fendian"].ToString();
                        Class2.niflojax = dr["nif"].ToString();
                        Class2.tellojax = dr["tel"].ToString();
                        Class2.movellojax = dr["movel"].ToString();
                        Class2.locallojax = dr["local"].ToString();
                        Class2.descripx = dr["descrip"].ToString();
                        jifenbili = dr["jifenbili"].ToString();
                    }
                }
            }
        }

        // "0" when the shop shares no folder (not a factory), else its share path.
        public string pathShare(string fendianid)
        {
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("select isnull(pathShare,'0') from fendian where fendianid=@fendianid and empresaid=@empresaid", cnn);
                cmd.Parameters.AddWithValue("@fendianid", fendianid);
                cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
                object o = cmd.ExecuteScalar();
                return o == null || o.ToString() == "" ? "0" : o.ToString();
            }
        }

        // Adds the reader's rows, as many values as the grid has columns (Mono throws on extra values).
        internal static void fill(DataGridView d, SqlDataReader dr, params string[] cols)
        {
            d.Rows.Clear();
            if (d.ColumnCount == 0) foreach (string c in cols) d.Columns.Add(c, c);
            while (dr.Read())
            {
                object[] v = new object[Math.Min(d.ColumnCount, cols.Length)];
                for (int i = 0; i < v.Length; i++) v[i] = dr[cols[i]].ToString();
                d.Rows.Add(v);
            }
        }

        // The rows of sql into d: @empresaid is the company's, then the name/value pairs given.
        internal static void lista(DataGridView d, string sql, string[] cols, params object[] nomeValor)
        {
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand(sql, cnn);
                cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
                for (int i = 0; i + 1 < nomeValor.Length; i += 2) cmd.Parameters.AddWithValue((string)nomeValor[i], nomeValor[i + 1]);
                using (SqlDataReader dr = cmd.ExecuteReader()) fill(d, dr, cols);
            }
        }

        // Shops with their stock-independence flag.
        public void getFendianlistaD(DataGridView d)
        {
            lista(d, "select fendian,fendianid,isnull(estoqueD,0) as estoqueD from fendian where empresaid=@empresaid", new[] { "fendian", "fendianid", "estoqueD" });
        }

        // Shops with their price-independence flag, LED and series.
        public void getFendianlistaDULI(DataGridView d)
        {
            lista(d, "select fendian,fendianid,isnull(isjiageDuli,0) as isjiageDuli,isnull(LED,'') as LED,isnull(serie,'') as serie from fendian where empresaid=@empresaid", new[] { "fendian", "fendianid", "isjiageDuli", "LED", "serie" });
        }

        public void getselectrow(string fendianid, DataGridView d)
        {
            for (int k = 0; k < d.Rows.Count; k++)
            {
                if (d.Rows[k].Cells[1].Value.ToString() == fendianid)
                {
                    d.CurrentCell = d.Rows[k].Cells[0];
                    return;
                }
            }
        }

        public void estoqueDupdate(int estoqueD, string fendianid)
        {
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("update fendian set estoqueD=@estoqueD where fendianid=@fendianid and empresaid=@empresaid", cnn);
                cmd.Parameters.AddWithValue("@estoqueD", estoqueD);
                cmd.Parameters.AddWithValue("@fendianid", fendianid);
                cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
                cmd.ExecuteNonQuery();
            }
        }

        // Shops of a linked company held in another catalog (gongsiGuanlian.gshujuku).
        public void getFendianLocationGuanlian(DataGridView d, string shujuku, string empresaid)
        {
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("select fendian,fendianid from [" + shujuku.Replace("]", "") + "].[dbo].[fendian] where empresaid=@empresaid", cnn);
                cmd.Parameters.AddWithValue("@empresaid", empresaid);
                using (SqlDataReader dr = cmd.ExecuteReader()) fill(d, dr, "fendian", "fendianid");
            }
        }
    }
}
