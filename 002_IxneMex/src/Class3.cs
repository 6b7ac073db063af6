using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>
    /// Stock look-ups, the history log (server table history), the message count and a customer's
    /// purchases of the month.
    /// </summary>
    public class Class3
    {
        // Stock of the product in a shop (estoquefendian); 0 when there is no row.
        public double estoqueBeforeFendian(string cod, string fendianid)
        {
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                return estoque(cod, fendianid, cnn);
            }
        }

        // The same for this till's shop (Class2.fendianid) on an open connection.
        public double estoqueBeforeFendian(string cod, SqlConnection cnn)
        {
            return estoque(cod, Class2.fendianid, cnn);
        }

        private double estoque(string cod, string fendianid, SqlConnection cnn)
        {
            SqlCommand cmd = new SqlCommand("select isnull(sum(estoque),0) from estoquefendian where cod=@cod and fendianid=@fendianid and empresaid=@empresaid", cnn);
            cmd.Parameters.AddWithValue("@cod", cod);
            cmd.Parameters.AddWithValue("@fendianid", fendianid);
            cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
            return double.Parse(cmd.ExecuteScalar().ToString());
        }

        // Warehouse stock (produto.estoque).
        public double estoqueA(string cod)
        {
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("select isnull(sum(estoque),0) from produto where cod=@cod and empresaid=@empresaid", cnn);
                cmd.Parameters.AddWithValue("@cod", cod);
                cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
                return double.Parse(cmd.ExecuteScalar().ToString());
            }
        }

        // Unread messages of the company.
        public int xiaoxi(string empresaid)
        {
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("select count(*) from xiaoxi where empresaid=@empresaid and isnull(yidu,0)=0", cnn);
                cmd.Parameters.AddWithValue("@empresaid", empresaid);
                return int.Parse(cmd.ExecuteScalar().ToString());
            }
        }

        public void HistoryAdd(string history)
        {
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                HistoryAdd(history, cnn);
            }
        }

        public void HistoryAdd(string history, SqlConnection cnn)
        {
            SqlCommand cmd = new SqlCommand("insert into history(history,shijian,caixa,fendianid,empresaid) values(@history,@shijian,@caixa,@fendianid,@empresaid)", cnn);
            cmd.Parameters.AddWithValue("@history", history);
            cmd.Parameters.AddWithValue("@shijian", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            cmd.Parameters.AddWithValue("@caixa", (object)Class2.caixa ?? "");
            cmd.Parameters.AddWithValue("@fendianid", (object)Class2.fendianid ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
            cmd.ExecuteNonQuery();
        }

        // The customer's receipts of the month of 'now' (num, pago, shijian) and their lines (num, item, quanti, preco).
        public void loadhistoryClienteEntraMes(string now, DataGridView recibos, string kehuid, DataGridView details)
        {
            DateTime d = DateTime.Parse(now);
            string a = d.ToString("yyyy-MM-01"), b = d.AddMonths(1).ToString("yyyy-MM-01");
            string where = " r.kehuid=@kehuid and r.empresaid=@empresaid and r.shijian>=@a and r.shijian<@b";
            string lines = "";
            foreach (string t in new[] { "recibodetail", "recibodetail2", "recibodetail3" })
                lines += (lines == "" ? "" : " union all ") + "select x.num,x.item,x.quanti,x.preco from " + t + " x inner join recibo r on r.num=x.num and r.fendianid=x.fendianid and r.empresaid=x.empresaid where" + where;
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                foreach (var q in new[] { new { g = recibos, sql = "select r.num,r.pago,r.shijian from recibo r where" + where + " order by r.shijian", c = new[] { "num", "pago", "shijian" } },
                                         new { g = details, sql = lines, c = new[] { "num", "item", "quanti", "preco" } } })
                {
                    SqlCommand cmd = new SqlCommand(q.sql, cnn);
                    cmd.Parameters.AddWithValue("@kehuid", kehuid);
                    cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
                    cmd.Parameters.AddWithValue("@a", a);
                    cmd.Parameters.AddWithValue("@b", b);
                    using (SqlDataReader dr = cmd.ExecuteReader()) Class7.fill(q.g, dr, q.c);
                }
            }
        }
    }
}
