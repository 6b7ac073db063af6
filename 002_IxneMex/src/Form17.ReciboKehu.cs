/*
 * Sets the kehu and kehuid columns on the recibo rows that match the given empresaid, fendianid
 * and num, using a connection opened and closed within the one call.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxneMex
{
    public partial class Form17 : Form
    {

        private void updaterecibokehu(string kehu, string kehuid, string num, string empresaid, string fendianid)
        {

            SqlConnection sqlcon = new SqlConnection(Class2.connetionString);
            sqlcon.Open();
            SqlCommand sqlcmd = sqlcon.CreateCommand();
            sqlcmd.CommandText = "UPDATE recibo SET  kehu=@kehu,kehuid=@kehuid  WHERE  empresaid=@empresaid and fendianid=@fendianid and num=@num ";
            sqlcmd.Parameters.AddWithValue("@kehu", kehu);
            sqlcmd.Parameters.AddWithValue("@kehuid", kehuid);
            // Null key arguments are sent as DBNull.Value, because a parameter whose value is C#
            // null counts as not supplied.
            sqlcmd.Parameters.AddWithValue("@empresaid", (object)empresaid ?? DBNull.Value);
            sqlcmd.Parameters.AddWithValue("@fendianid", (object)fendianid ?? DBNull.Value);
            sqlcmd.Parameters.AddWithValue("@num", (object)num ?? DBNull.Value);
            // The affected-row count is discarded, so a call that matches no rows returns just
            // like one that updates.
            sqlcmd.ExecuteNonQuery();
            sqlcon.Close();
            sqlcon.Dispose();
            sqlcmd.Dispose();
        }


    }
}
