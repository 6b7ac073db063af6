using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>
    /// Product sets ("solutions"): a description with product codes and quantities, server table solution.
    /// </summary>
    public class ClassSolution
    {
        private SqlCommand cmd(SqlConnection cnn, string sql, params object[] nv)
        {
            SqlCommand c = new SqlCommand(sql, cnn);
            for (int i = 0; i < nv.Length; i += 2) c.Parameters.AddWithValue((string)nv[i], nv[i + 1]);
            c.Parameters.AddWithValue("@empresaid", Class2.empresaid());
            return c;
        }

        private void exec(string sql, params object[] nv)
        {
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                cmd(cnn, sql, nv).ExecuteNonQuery();
            }
        }

        public void getSolution(ListBox l)
        {
            l.Items.Clear();
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                using (SqlDataReader dr = cmd(cnn, "select distinct descrip from solution where empresaid=@empresaid order by descrip").ExecuteReader())
                    while (dr.Read()) l.Items.Add(dr["descrip"].ToString());
            }
        }

        // Live products (not flagged deleted) whose name or code contains key: cod, item, quantity 1, price, not chosen.
        public void showdatain(string key, DataGridView d)
        {
            d.Rows.Clear();
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                using (SqlDataReader dr = cmd(cnn, "select cod,item,preco from produto where empresaid=@empresaid and isnull(deleted,0)=0 and (item like N'%' + @key + N'%' or cod like N'%' + @key + N'%')", "@key", key).ExecuteReader())
                    while (dr.Read()) d.Rows.Add(dr["cod"].ToString(), dr["item"].ToString(), 1, dr["preco"].ToString(), false);
            }
        }

        public void insertSolution(string descrip, string procod, float quanti)
        {
            exec("insert into solution(descrip,procod,quanti,empresaid) values(@descrip,@procod,@quanti,@empresaid)", "@descrip", descrip, "@procod", procod, "@quanti", quanti);
        }

        // The products of a set: cod, item, quantity, price, ID.
        public void addX(DataGridView d, string descrip)
        {
            d.Rows.Clear();
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                using (SqlDataReader dr = cmd(cnn, "select s.procod,isnull(p.item,'') as item,s.quanti,isnull(p.preco,0) as preco,s.ID from solution s left join produto p on p.cod=s.procod and p.empresaid=s.empresaid where s.empresaid=@empresaid and s.descrip=@descrip order by s.ID", "@descrip", descrip).ExecuteReader())
                    while (dr.Read())
                    {
                        // a filled row: Mono raises RowsAdded (SolutionAdd's total) before Rows.Add(values) fills the cells
                        DataGridViewRow r = new DataGridViewRow();
                        r.CreateCells(d, dr["procod"].ToString(), dr["item"].ToString(), dr["quanti"].ToString(), dr["preco"].ToString(), dr["ID"].ToString());
                        d.Rows.Add(r);
                    }
            }
        }

        public void deleteSall(string descrip) { exec("delete from solution where descrip=@descrip and empresaid=@empresaid", "@descrip", descrip); }

        public void deleteS(string id) { exec("delete from solution where ID=@id and empresaid=@empresaid", "@id", id); }

        public void UpdateDescrip(string id, string descrip, float quanti)
        {
            exec("update solution set descrip=@descrip,quanti=@quanti where ID=@id and empresaid=@empresaid", "@id", id, "@descrip", descrip, "@quanti", quanti);
        }
    }
}
