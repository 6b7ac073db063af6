using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxneMex
{
    public partial class Form10 : Form
    {
        public Form10()
        {
            this.Name = "Form10";
            this.Text = "Form10";
        }

        /// <summary>One deve row (debt or its payment) on the caller's open connection; yifu 1 = paid in full.</summary>
        public void insertdeve(long empresaid, int fendianid, string nrecibo, double total, string cliente, string clientetel, string clienteid, double pago, double falta, string data, string detail, int yifu, string caixa, string nfatura, string faturaIUD, string fangshi, SqlConnection cnn)
        {
            SqlCommand command = new SqlCommand();
            command.Connection = cnn;
            command.CommandType = CommandType.Text;
            command.CommandText = "INSERT into deve(empresaid,fendianid,nrecibo,total,cliente,clientetel,clienteid,pago,falta,data,detail,yifu,caixa,nfatura,faturaIUD,fangshi) VALUES (@empresaid,@fendianid,@nrecibo,@total,@cliente,@clientetel,@clienteid,@pago,@falta,@data,@detail,@yifu,@caixa,@nfatura,@faturaIUD,@fangshi)";
            command.Parameters.AddWithValue("@empresaid", empresaid);
            command.Parameters.AddWithValue("@fendianid", fendianid);
            command.Parameters.AddWithValue("@nrecibo", nrecibo);
            command.Parameters.AddWithValue("@total", total);
            command.Parameters.AddWithValue("@cliente", cliente);
            command.Parameters.AddWithValue("@clientetel", clientetel);
            command.Parameters.AddWithValue("@clienteid", clienteid);
            command.Parameters.AddWithValue("@pago", pago);
            command.Parameters.AddWithValue("@falta", falta);
            command.Parameters.AddWithValue("@data", data);
            command.Parameters.AddWithValue("@detail", detail);
            command.Parameters.AddWithValue("@yifu", yifu);
            command.Parameters.AddWithValue("@caixa", caixa);
            command.Parameters.AddWithValue("@nfatura", nfatura);
            command.Parameters.AddWithValue("@faturaIUD", faturaIUD);
            command.Parameters.AddWithValue("@fangshi", fangshi);
            command.ExecuteNonQuery();
            command.Dispose();
        }
    }
}
