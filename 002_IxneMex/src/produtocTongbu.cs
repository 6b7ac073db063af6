/*
 * Pulls per-shop product prices queued on the SQL Server for this PC into the local SQLite
 * ProdutoC table, where a row is keyed by product code and shop id. AddandUpdateProC inserts a
 * local row for each status 1 change row and updates the price for each status 3 one, deleting
 * each change row on the server right after applying it. FindTongbuDeleteProdutoC then removes
 * local rows for status 2 change rows and deletes those too. Progress and status text go to the
 * JINDU form, which must be open.
 */
using IxneMex;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace IxneMex
{
    class produtoCtongbu

    {

        /// <summary>
        /// Every returned row bumps the counter and progress bar, including rows whose status is
        /// neither 1 nor 3, which stay on the server here. Increment adds the running count c, so
        /// the steps grow 1, 2, 3 and so on.
        /// </summary>
        public void AddandUpdateProC()

        {
            string empresaid = Class2.empresaid();
            int c = 0;

            String macAddress = Class2.GetMacAddress();
            JINDU jindu = (JINDU)Application.OpenForms["JINDU"];
            using (SqlConnection cnn1 = new SqlConnection(Class2.connetionString))
            {
                cnn1.Open();
                // Only rows whose code and shop match a produtoC row of this company, for this PC's
                // MAC address, are returned, so a status 2 row whose product is already gone on the
                // server is not seen here. FindTongbuDeleteProdutoC handles those afterwards.
                using (SqlCommand cmd1 = new SqlCommand("SELECT codProc,produtoC.preco,fendianidx,status,caixatongbu.id FROM  [caixaTongbu] INNER JOIN  [produtoC] on produtoC.cod=caixaTongbu.codProc and produtoC.fendianid=caixaTongbu.fendianidx and not codproc is null and type='proC' and produtoc.empresaid=@empresaid and pc = @pc ", cnn1))

                {
                    cmd1.Parameters.AddWithValue("@empresaid", empresaid ?? "");
                    cmd1.Parameters.AddWithValue("@pc", macAddress ?? "");
                    using (IDataReader dr1 = cmd1.ExecuteReader())
                    {

                        while (dr1.Read())

                        {
                            int status = int.Parse(dr1[3].ToString());
                            if (status == 1)
                            {
                                fillTableP(dr1[0].ToString(), dr1[1].ToString(), dr1[2].ToString());
                                // ProdutoCTongbuDelete opens its own connection, so it can run
                                // while this reader still holds cnn1.
                                ProdutoCTongbuDelete(dr1[4].ToString());
                            }
                            if (status == 3)
                            {
                                UpdateProdutoCLocal(dr1[0].ToString(), dr1[1].ToString(), dr1[2].ToString());
                                ProdutoCTongbuDelete(dr1[4].ToString());
                            }
                            c++;
                            jindu.progressBar1.Increment(c);
                            if (jindu.progressBar1.Value == 100)
                            {
                                jindu.progressBar1.Value = 0;
                            }
                            jindu.Text = "正在同步异步价格" + c.ToString();
                        }
                    }
                    cmd1.Dispose();
                }
                // Follows the disposal of the reader above, because it reads on cnn1 itself.
                FindTongbuDeleteProdutoC(cnn1);
                cnn1.Close();
                cnn1.Dispose();
            }
        }
        /// <summary>
        /// Handles every status 2 'proC' change row for this PC, with no company filter. A NULL
        /// codProc comes back as 0, so the local delete then looks for cod "0" in that shop.
        /// </summary>
        private void FindTongbuDeleteProdutoC(SqlConnection cnn)
        {
            String macAddress = Class2.GetMacAddress();
            using (SqlCommand cmd1 = new SqlCommand("SELECT caixaid,id,isnull(codProc,0) as codProc,fendianidx from dbo.caixaTongbu Where  pc=@pc and status=2 and type='proC' ", cnn))
            {
                cmd1.Parameters.AddWithValue("@pc", macAddress ?? "");
                using (IDataReader dr1 = cmd1.ExecuteReader())
                {
                    while (dr1.Read())
                    {
                        deleteTableLocal(dr1[2].ToString(), dr1[3].ToString());
                        ProdutoCTongbuDelete(dr1[1].ToString());
                    }
                }
                cmd1.Dispose();
            }
        }

        /// <summary>
        /// Changes only the price of the local row matching both code and shop; with no such row
        /// nothing changes, and the caller still deletes the change row.
        /// </summary>
        private void UpdateProdutoCLocal(String cod, string preco, string fendianid)

        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // The path is "/shuju/shuju.db" under the working directory, and the same string is
            // built in every method here, so any change must be made in all of them.
            SQLiteConnection _connection = new SQLiteConnection("DataSource =" + (Directory.GetCurrentDirectory() + "/shuju/shuju.db") + ";Version=3;Synchronous = NORMAL"); _connection.Open();
            string sql = "Update ProdutoC set preco=@preco where cod=@cod and fendianid=@fendianid ";

            SQLiteCommand cmd = new SQLiteCommand(sql, _connection);
            cmd.Parameters.AddWithValue("@preco", preco);
            cmd.Parameters.AddWithValue("@cod", cod);
            cmd.Parameters.AddWithValue("@fendianid", fendianid);
            cmd.ExecuteNonQuery();
            _connection.Close();
            _connection.Dispose();
            JINDU jindu = (JINDU)Application.OpenForms["JINDU"];
            jindu.info.Text = "商店独立价格产品价格已经更新完毕";
        }


        /// <summary>
        /// Removes the local price row for one code in one shop; rows for the same code in other
        /// shops stay.
        /// </summary>
        private void deleteTableLocal(String cod, string fendianid)
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            SQLiteConnection _connection = new SQLiteConnection("DataSource =" + (Directory.GetCurrentDirectory() + "/shuju/shuju.db") + ";Version=3;Synchronous = NORMAL"); _connection.Open();
            string sql = "Delete From ProdutoC where cod=@cod and fendianid=@fendianid ";

            SQLiteCommand cmd = new SQLiteCommand(sql, _connection);
            cmd.Parameters.AddWithValue("@cod", cod);
            cmd.Parameters.AddWithValue("@fendianid", fendianid);
            cmd.ExecuteNonQuery();
            _connection.Close();
            _connection.Dispose();
        }
        /// <summary>
        /// Deletes one change row by id on a new connection, with no PC match; a null id is sent as
        /// an empty string.
        /// </summary>
        private void ProdutoCTongbuDelete(String idx)
        {
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                SqlCommand command = new SqlCommand();
                command.Connection = cnn;
                command.CommandType = CommandType.Text;
                command.CommandText = "delete caixaTongbu   where id=@idx";
                command.Parameters.AddWithValue("@idx", idx ?? "");
                cnn.Open();
                command.ExecuteNonQuery();
                cnn.Close();
                cnn.Dispose();
                command.Dispose();
            }
        }
        /// <summary>
        /// Inserts one local price row for a code and shop, then sets the JINDU info label.
        /// </summary>
        private void fillTableP(String cod, string preco, string fendianid)
        {
            SQLiteConnection _connection = new SQLiteConnection("DataSource =" + (Directory.GetCurrentDirectory() + "/shuju/shuju.db") + ";Version=3;Synchronous = NORMAL"); _connection.Open();
            string sql = "insert into ProdutoC(cod,preco,fendianid) values (@cod, @preco,@fendianid  )";

            SQLiteCommand cmd = new SQLiteCommand(sql, _connection);
            cmd.Parameters.AddWithValue("@cod", cod);
            cmd.Parameters.AddWithValue("@preco", preco);
            cmd.Parameters.AddWithValue("@fendianid", fendianid);
            cmd.ExecuteNonQuery();
            _connection.Close();
            _connection.Dispose();
            JINDU jindu = (JINDU)Application.OpenForms["JINDU"];
            jindu.info.Text = "produtoC foi sincronizado localmente！";
        }
    }
}
