using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>
    /// Batches with an expiry date (server table expirapro) of this shop.
    /// </summary>
    public class ClassExpiraPro
    {
        public int find;

        // Batches of cod still in stock, soonest expiry first; find = batches found.
        public void ShowexpiraProWithCod(SqlConnection cnn, DataGridView d, string cod)
        {
            SqlCommand cmd = new SqlCommand("select isnull(pihao,'') as pihao,cod,estoque,validade from expirapro where cod=@cod and fendianid=@fendianid and empresaid=@empresaid and estoque>0 order by validade", cnn);
            cmd.Parameters.AddWithValue("@cod", cod);
            cmd.Parameters.AddWithValue("@fendianid", (object)Class2.fendianid ?? System.DBNull.Value);
            cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
            using (SqlDataReader dr = cmd.ExecuteReader()) Class7.fill(d, dr, "pihao", "cod", "estoque", "validade");
            find = d.Rows.Count;
        }

        // Takes the sold quantity off the batch.
        public void ChangeEstoqueWhenSale(string pihao, string cod, double quanti, SqlConnection cnn)
        {
            SqlCommand cmd = new SqlCommand("update expirapro set estoque=estoque-@quanti where pihao=@pihao and cod=@cod and fendianid=@fendianid and empresaid=@empresaid", cnn);
            cmd.Parameters.AddWithValue("@quanti", quanti);
            cmd.Parameters.AddWithValue("@pihao", pihao);
            cmd.Parameters.AddWithValue("@cod", cod);
            cmd.Parameters.AddWithValue("@fendianid", (object)Class2.fendianid ?? System.DBNull.Value);
            cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
            cmd.ExecuteNonQuery();
        }
    }
}
