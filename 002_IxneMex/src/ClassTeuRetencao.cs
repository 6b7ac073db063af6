using System.Data.SqlClient;

namespace IxneMex
{
    /// <summary>
    /// Tourism tax (TEU) retained on an e-invoice, server table teuRetencao.
    /// </summary>
    public class ClassTeuRetencao
    {
        public void Insertdata(string nfatura, string tipoDoc, double valorRetido, double total, string cliente, string nif, string data, int led, SqlConnection cnn)
        {
            SqlCommand cmd = new SqlCommand("insert into teuRetencao(nfatura,tipoDoc,valorRetido,total,cliente,nif,data,LED,fendianid,empresaid) values(@nfatura,@tipoDoc,@valorRetido,@total,@cliente,@nif,@data,@led,@fendianid,@empresaid)", cnn);
            cmd.Parameters.AddWithValue("@nfatura", nfatura);
            cmd.Parameters.AddWithValue("@tipoDoc", tipoDoc);
            cmd.Parameters.AddWithValue("@valorRetido", valorRetido);
            cmd.Parameters.AddWithValue("@total", total);
            cmd.Parameters.AddWithValue("@cliente", cliente);
            cmd.Parameters.AddWithValue("@nif", nif);
            cmd.Parameters.AddWithValue("@data", data);
            cmd.Parameters.AddWithValue("@led", led);
            cmd.Parameters.AddWithValue("@fendianid", (object)Class2.fendianid ?? System.DBNull.Value);
            cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
            cmd.ExecuteNonQuery();
        }
    }
}
