/*
 * Changes product records in SQL Server for the current company, Class2.empresaidx: tax-exemption
 * codes, the fixed-price flag, and deletion of products with their related rows. Every method
 * except the deletePro overload that takes a connection opens its own connection from
 * Class2.connetionString and closes it when done. That overload runs on a connection owned by the
 * caller and writes no history entry. The other delete methods record their action through
 * Class3.HistoryAdd.
 */
using System.Data.SqlClient;

namespace IxneMex
{
    class ClassPro
    {
        Class3 c3 = new Class3();




        //UPdate pro for ISENTO
        public void UpdateProIsentoCod(string id, int isentocod)
        {


            SqlConnection con = new SqlConnection(Class2.connetionString);
            con.Open();

            // isentocod is an int and is formatted into the SQL text, while the id and the company
            // id are sent as parameters; isento is set to 1 together with the code.
            SqlCommand cmd = new SqlCommand("update dbo.produto set isentoMotivoCod=" + isentocod.ToString() + ",isento=1 where  empresaid=@empresaid  and id=@id  ", con);
            cmd.Parameters.AddWithValue("@empresaid", "" + Class2.empresaidx);
            cmd.Parameters.AddWithValue("@id", id ?? "");
            cmd.ExecuteNonQuery();

            con.Close();
            con.Dispose();
        }


        //UPdate pro for ISENTO-20%
        public void UpdateALLProIsento20()
        {


            SqlConnection con = new SqlConnection(Class2.connetionString);
            con.Open();

            // Marks every product of the company as exempt with code 20, whatever its current
            // state, and leaves updated_at untouched.
            SqlCommand cmd = new SqlCommand("update produto  set isentoMotivoCod=20,isento=1 where empresaid=@empresaid ", con);
            cmd.Parameters.AddWithValue("@empresaid", "" + Class2.empresaidx);
            cmd.ExecuteNonQuery();

            con.Close();
            con.Dispose();
        }
        //UPdate pro for no ISENTO
        public void UpdateALLProNoIsento()
        {


            SqlConnection con = new SqlConnection(Class2.connetionString);
            con.Open();

            // Only products that currently have a positive exemption code are reset, and only
            // those get a new updated_at.
            SqlCommand cmd = new SqlCommand("update produto  set isentoMotivoCod=0,isento=0,updated_at=GETDATE()  where empresaid=@empresaid and isentoMotivoCod>0 ", con);
            cmd.Parameters.AddWithValue("@empresaid", "" + Class2.empresaidx);
            cmd.ExecuteNonQuery();

            con.Close();
            con.Dispose();
        }


        public void UpdateALLProPreofixo()
        {


            SqlConnection con = new SqlConnection(Class2.connetionString);
            con.Open();

            // Only products not yet marked fixed-price are changed, so updated_at is stamped just
            // on the rows that actually change.
            SqlCommand cmd = new SqlCommand("update produto set isprecoFix=1,updated_at=GETDATE()   where empresaid=@empresaid and isprecoFix=0 ", con);
            cmd.Parameters.AddWithValue("@empresaid", "" + Class2.empresaidx);
            cmd.ExecuteNonQuery();

            con.Close();
            con.Dispose();
        }


        public void deletePro(string cod)
        {

            SqlConnection con = new SqlConnection(Class2.connetionString);
            con.Open();

            // Three statements run as one batch: the product row is removed outright, then its
            // rows in estoquefendian and produtoc with the same cod and company.
            string qer = "delete from produto where cod=@cod and empresaid=@empresaid " +
                " delete from estoquefendian where cod=@cod and empresaid=@empresaid; " +
                "delete from produtoc where empresaid=@empresaid and cod=@cod " +
                " ";


            SqlCommand cmd = new SqlCommand(qer, con);
            cmd.Parameters.AddWithValue("@cod", cod ?? "");
            cmd.Parameters.AddWithValue("@empresaid", "" + Class2.empresaidx);
            cmd.ExecuteNonQuery();
            cmd.Dispose();
            c3.HistoryAdd("pro (" + cod + ") ja delete!");
            con.Close();
            con.Dispose();
        }

        public void deletePro(string cod, SqlConnection cnn)
        {

            // Soft delete: the product row stays, with deleted=1 and a new updated_at, while its
            // estoquefendian and produtoc rows are removed. cnn must already be open, and it is
            // neither opened nor closed here.
            string qer = "update produto set deleted=1, updated_at=GETDATE() where cod=@cod and empresaid=@empresaid " +
               " delete from estoquefendian where cod=@cod and empresaid=@empresaid; " +
               "delete from produtoc where empresaid=@empresaid and cod=@cod " +
               " ";


            SqlCommand cmd = new SqlCommand(qer, cnn);
            cmd.Parameters.AddWithValue("@cod", cod ?? "");
            cmd.Parameters.AddWithValue("@empresaid", "" + Class2.empresaidx);
            cmd.ExecuteNonQuery();
            cmd.Dispose();
        }
        //delete all pro
        public void deleteallPro()
        {

            SqlConnection con = new SqlConnection(Class2.connetionString);
            con.Open();

            string qer = "delete from produto where  empresaid=@empresaid " +
                " delete from estoquefendian where  empresaid=@empresaid; " +
                "delete from produtoc where empresaid=@empresaid " +
                " ";


            SqlCommand cmd = new SqlCommand(qer, con);
            cmd.Parameters.AddWithValue("@empresaid", "" + Class2.empresaidx);
            cmd.ExecuteNonQuery();
            cmd.Dispose();
            // The history entry uses the still-open connection, so it must be written before con
            // is closed. Class4.isZhongwen chooses the language of the text.
            if (Class4.isZhongwen)
            {
                c3.HistoryAdd("所有商品已经被删除，all pro ja delete! ", con);
            }
            else
            {
                c3.HistoryAdd("all pro ja delete!", con);
            }



            con.Close();
            con.Dispose();
        }
    }
}
