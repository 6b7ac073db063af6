/*
 * Copies receipt rows saved with status 0 in two local SQLite files to the Lrecibo and
 * Lrecibodetail tables on SQL Server. For each detail line it also lowers estoquefendian stock,
 * and expirapro stock when the line has a pihao. On Load a worker thread runs upLoadrecibo, which
 * sends headers through InsertreciboL, marks every status 0 header as 1 and returns the failed
 * ones to 0 through ResetStatus. It then hands the same SQL Server connection to
 * upLoadrecibodetail, which repeats that cycle for detail lines. The insert helpers report failure
 * through the shared sendFailed field, and setting the final label text closes the form through
 * label1_TextChanged.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.Common;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Speech;
using System.Speech.Synthesis;

namespace IxneMex
{
    public partial class JINDUuploadrecibo : Form
    {
        /// <summary>
        /// Both paths are built from the process's current working directory, not the executable's
        /// folder, so the files are found only when the program runs from the right directory.
        /// Headers come from shuju1.db and detail lines from shuju2.db.
        /// </summary>
        private string dbpath = Directory.GetCurrentDirectory() + "/shuju/shuju1.db";
        private string dbpath2 = Directory.GetCurrentDirectory() + "/shuju/shuju2.db";
        Class6 c6 = new Class6();
        /// <summary>
        /// Holds one row's result at a time: a loop sets it false, calls one insert helper, and
        /// then reads it. The helper sets it true only when its SQL Server batch throws, and the
        /// loop then puts that row's rowid on the failed list.
        /// </summary>
        private bool sendFailed;
        public JINDUuploadrecibo()
        {
            InitializeComponent();
        }

        private void JINDUuploadrecibo_Load(object sender, EventArgs e)
        {
            System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(upLoadrecibo));
            // The upload runs on a worker thread and passes its progressBar1 and label1 writes to
            // the UI thread through RunOnUi. With this check switched off, WinForms does not throw
            // for cross-thread calls.
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;//关闭线程安全检查 
            // A new Thread is a foreground thread by default, so the process keeps running until
            // the upload finishes even if the form has been closed.
            thread.Start();
        }

        /// <summary>
        /// Runs on the worker thread and opens its own SQL Server connection, which stays open
        /// until upLoadrecibodetail has also used it. Unlike the overload, it does not read kehu or
        /// kehunif, and it sends empty strings for cliente and clientenif.
        /// </summary>
        public void upLoadrecibo()
        {
            //离线模式
            if (c6.countP("Efatura") == 0)
            {
                //插入
                c6.Insertshuju("0", "Efatura", 0);
                ClassLocallojainfo.isEfaturaOffmodo = false;
            }
            else
            {
                // ClassLocallojainfo.isEfaturaOffmodo becomes true only when
                // c6.getPrinterPosPath("Efatura") returns exactly "1". Any other string leaves it
                // false, and so does the branch above where c6.countP returned 0.
                if (c6.getPrinterPosPath("Efatura") == "1")
                {
                    ClassLocallojainfo.isEfaturaOffmodo = true;
                }
                else
                {
                    ClassLocallojainfo.isEfaturaOffmodo = false;
                }
            }

            string num = "";
            SQLiteConnection conn = new SQLiteConnection("DataSource =" + dbpath + " ;Version=3;");
            conn.Open();

            int k = 0;
            List<long> failedRows = new List<long>();
            // Rows are read oldest shijian first, so headers reach the server in time order. rowid
            // is selected as rid so that ResetStatus can later set a failed row back to 0. ifnull
            // turns a null modooff into 0, so int.Parse sees "0" rather than an empty string, and
            // turns a null payway into 'DINHEIRO'.
            string sqlstr = "select rowid as rid,num,pago,shijian,kehuid,fendianid,entrega,empresaid,caixa,ifnull(modooff,0) modooff,ifnull(payway,'DINHEIRO') payway from Recibo where status=0  order by shijian ";
            SQLiteCommand cmd = new SQLiteCommand(sqlstr, conn);
            SQLiteDataReader reader = cmd.ExecuteReader();
            // Opened once and reused for every header and, through upLoadrecibodetail, for every
            // detail line. It is closed only at the end of this method.
            SqlConnection cnn = new SqlConnection(Class2.connetionString);
            cnn.Open();
            while (reader.Read())
            {
                num = reader["num"].ToString();
                string pago = reader["pago"].ToString();
                string shijian = reader["shijian"].ToString();
                string clienteid = reader["kehuid"].ToString();
                string fendianid = reader["fendianid"].ToString();
                string entrega = reader["entrega"].ToString();
                string empresaid = reader["empresaid"].ToString();
                string caixa = reader["caixa"].ToString();
                string paywayEn = reader["payway"].ToString();
                int modooff = int.Parse(reader["modooff"].ToString());

                // Cleared before each call so that an earlier row's failure does not mark this
                // row.
                sendFailed = false;
                // pago, entrega, fendianid and empresaid are parsed here, before InsertreciboL's
                // try, so text that does not parse throws in this loop and does not set
                // sendFailed. retorna is passed as 0 and fendian as an empty string.
                InsertreciboL(num, Double.Parse(pago), shijian, "", "", clienteid, int.Parse(fendianid), "", Double.Parse(entrega), Int64.Parse(empresaid), caixa, 0, modooff, paywayEn, cnn);
                if (sendFailed)
                {
                    failedRows.Add(Convert.ToInt64(reader["rid"]));
                }

                k += 1;
                // Invoke waits until the delegate has run, so the delegate reads k as it stands
                // for this row.
                RunOnUi(delegate
                {
                    // Increment adds k, not 1, so the bar shows a running sum: after rows 1 to 13
                    // it stands at 1, 3, 6, and so on up to 91. Row 14 would bring it to 105,
                    // which Increment caps at the default Maximum of 100, and the check below then
                    // resets it to 0.
                    progressBar1.Increment(k);

                    if (progressBar1.Value == 100)
                    {
                        progressBar1.Value = 0;
                    }
                    label1.Text = "已经上传了 " + k + "收据信息";
                });
            }

            conn.Close();
            conn.Dispose();

            // The order matters: first every status 0 header is set to 1, then only the rowids
            // whose insert failed go back to 0, so the next run retries just those. Swapping the
            // two calls would leave failed rows marked as sent.
            UpdateStatusRecibo();
            ResetStatus(dbpath, "Recibo", failedRows);
            RunOnUi(delegate { label1.Text = "收据上传完毕 ，并且更新"; });
            // The open SQL Server connection is passed on, so detail lines use the same session
            // before it is closed below.
            upLoadrecibodetail(cnn);
            cnn.Close();
            cnn.Dispose();
        }
        /// <summary>
        /// Runs the same cycle as the parameterless upLoadrecibo, but the caller supplies an open
        /// SQL Server connection and keeps ownership of it, since neither this method nor
        /// upLoadrecibodetail closes it. It also reads kehu and kehunif and sends them as cliente
        /// and clientenif.
        /// </summary>
        public void upLoadrecibo(SqlConnection cnn)
        {
            //离线模式
            if (c6.countP("Efatura") == 0)
            {
                //插入
                c6.Insertshuju("0", "Efatura", 0);
                ClassLocallojainfo.isEfaturaOffmodo = false;
            }
            else
            {
                if (c6.getPrinterPosPath("Efatura") == "1")
                {
                    ClassLocallojainfo.isEfaturaOffmodo = true;
                }
                else
                {
                    ClassLocallojainfo.isEfaturaOffmodo = false;
                }
            }

            string num = "";
            SQLiteConnection conn = new SQLiteConnection("DataSource =" + dbpath + " ;Version=3;");
            conn.Open();

            int k = 0;
            List<long> failedRows = new List<long>();
            string sqlstr = "select rowid as rid,num,pago,shijian,kehuid,kehu,kehunif,fendianid,entrega,empresaid,caixa,ifnull(modooff,0) modooff,ifnull(payway,'DINHEIRO') payway  from Recibo where status=0  order by shijian ";
            SQLiteCommand cmd = new SQLiteCommand(sqlstr, conn);
            SQLiteDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                num = reader["num"].ToString();
                string pago = reader["pago"].ToString();
                string shijian = reader["shijian"].ToString();
                string clienteid = reader["kehuid"].ToString();
                string cliente = reader["kehu"].ToString();
                string clientenif = reader["kehunif"].ToString();
                string fendianid = reader["fendianid"].ToString();
                string entrega = reader["entrega"].ToString();
                string empresaid = reader["empresaid"].ToString();
                string caixa = reader["caixa"].ToString();
                string payway = reader["payway"].ToString();

                int modooff = int.Parse(reader["modooff"].ToString());
                sendFailed = false;
                InsertreciboL(num, Double.Parse(pago), shijian, cliente, clientenif, clienteid, int.Parse(fendianid), "",
                   Double.Parse(entrega), Int64.Parse(empresaid), caixa, 0, modooff, payway, cnn);
                if (sendFailed)
                {
                    failedRows.Add(Convert.ToInt64(reader["rid"]));
                }

                k += 1;
                RunOnUi(delegate
                {
                    progressBar1.Increment(k);

                    if (progressBar1.Value == 100)
                    {
                        progressBar1.Value = 0;
                    }
                    label1.Text = "已经上传了 " + k + "收据信息";
                });
            }

            conn.Close();
            conn.Dispose();

            // Marking all headers before resetting the failed rowids is what leaves only the
            // failures at status 0.
            UpdateStatusRecibo();
            ResetStatus(dbpath, "Recibo", failedRows);
            RunOnUi(delegate { label1.Text = "收据上传完毕 ，并且更新"; });
            upLoadrecibodetail(cnn);
        }

        /// <summary>
        /// Sets every status 0 header in shuju1.db to 1 with one statement, over a new connection
        /// opened with Synchronous NORMAL. It runs after the reading connection has been closed and
        /// before ResetStatus.
        /// </summary>
        private void UpdateStatusRecibo()
        {
            SQLiteConnection conn = new SQLiteConnection("DataSource =" + dbpath + " ;Version=3;Synchronous = NORMAL");
            conn.Open();
            string sqlstr = "update Recibo set status=1 where status=0 ";
            SQLiteCommand cmd = new SQLiteCommand(sqlstr, conn);
            cmd.ExecuteNonQuery();
            conn.Close();
            conn.Dispose();
        }

        /// <summary>
        /// Sends every status 0 line of Recibodetail in shuju2.db, in no particular order, over the
        /// caller's SQL Server connection. It picks an insert helper by pihao, collects failed
        /// rowids, marks all lines as 1 and resets the failures to 0, just as the header pass does.
        /// The last label text it sets closes the form.
        /// </summary>
        private void upLoadrecibodetail(SqlConnection cnn)
        {
            string num = "";
            SQLiteConnection conn = new SQLiteConnection("DataSource =" + dbpath2 + " ;Version=3;");
            conn.Open();
            List<long> failedRows = new List<long>();
            // ifnull gives 0 for a null isento or isentocod and an empty pihao, so the int.Parse
            // calls and the pihao test below see "0" and "".
            string sqlstr = "select rowid as rid,num,cod,item,quanti,preco,shijian,fendianid,empresaid,caixa,yuanjia,desconto,ifnull(isento,0) isento,ifnull(isentocod,0) isentocod,ifnull(pihao,'') pihao  from Recibodetail where status=0  ";
            SQLiteCommand cmd = new SQLiteCommand(sqlstr, conn);
            SQLiteDataReader reader = cmd.ExecuteReader();
            int k = 0;
            while (reader.Read())
            {
                num = reader["num"].ToString();
                string cod = reader["cod"].ToString();
                string item = reader["item"].ToString();
                string quanti = reader["quanti"].ToString();
                string preco = reader["preco"].ToString();
                string shijian = reader["shijian"].ToString();
                string fendianid = reader["fendianid"].ToString();
                string empresaid = reader["empresaid"].ToString();
                string caixa = reader["caixa"].ToString();
                string yuanjia = reader["yuanjia"].ToString();

                // desconto is read as a double and passed on as text through desconto + "", which
                // formats it with the current culture, so 2.5 becomes "2.5" or "2,5".
                double desconto = reader.GetDouble(reader.GetOrdinal("desconto"));
                System.Console.WriteLine("desconto: " + desconto);

                string isento = reader["isento"].ToString();
                int isentocod = int.Parse(reader["isentocod"].ToString());
                string pihao = reader["pihao"].ToString();
                // A blank or whitespace pihao takes the plain insert. A batch value also lowers
                // stock in expirapro. Either insert records a failure in sendFailed.
                sendFailed = false;
                if (pihao.Trim() == "")
                {
                    detailreciboL(num, cod, item, float.Parse(quanti), Double.Parse(preco), shijian, Double.Parse(yuanjia),
                        int.Parse(fendianid), "", desconto + "", int.Parse(isento), Int64.Parse(empresaid), caixa, isentocod, cnn);
                }
                else
                {
                    detailreciboLwithPihao(
                    num,
                    cod,
                    item,
                    float.Parse(quanti),
                    Double.Parse(preco),
                    shijian,
                    Double.Parse(yuanjia),
                    int.Parse(fendianid),
                    "",
                    desconto + "",
                    int.Parse(isento),
                    Int64.Parse(empresaid),
                    caixa,
                    isentocod,
                    cnn,
                    pihao
                );
                }
                if (sendFailed)
                {
                    failedRows.Add(Convert.ToInt64(reader["rid"]));
                }
                k += 1;
                RunOnUi(delegate
                {
                    progressBar1.Increment(k);

                    if (progressBar1.Value == 100)
                    {
                        progressBar1.Value = 0;
                    }
                    label1.Text = "Ja update  " + k + " local info,wait for done...";
                });
            }
            conn.Close();
            conn.Dispose();
            RunOnUi(delegate { label1.Text = "细节上传完毕，现在更新状态！"; });
            // Uses the same mark-then-reset order as the header pass, here on shuju2.db and
            // Recibodetail.
            UpdateStatusRecibodetail();
            ResetStatus(dbpath2, "Recibodetail", failedRows);
            // Setting this exact text fires label1_TextChanged, which closes the form, so the
            // string must match the one tested there.
            RunOnUi(delegate { label1.Text = "成功上传！"; });
        }
        /// <summary>
        /// Sets every status 0 line in Recibodetail to 1, as UpdateStatusRecibo does for headers.
        /// </summary>
        private void UpdateStatusRecibodetail()
        {
            SQLiteConnection conn = new SQLiteConnection("DataSource =" + dbpath2 + " ;Version=3;Synchronous = NORMAL");
            conn.Open();
            string sqlstr = "update Recibodetail set status=1 where status=0 ";
            SQLiteCommand cmd = new SQLiteCommand(sqlstr, conn);
            cmd.ExecuteNonQuery();
            conn.Close();
            conn.Dispose();
        }
        private void detailreciboL(string num, string cod, string item, float quanti, Double preco, string shijian, Double yuanjia, int fendianid,
            string fendian, string desconto, int isento, Int64 empresaid, string caixa, int isentocod, SqlConnection cnn)
        {
            // Any error in this batch is caught and recorded in sendFailed, and the caller moves on
            // to the next line.
            try
            {
                SqlCommand cmdx = new SqlCommand();
                cmdx.Connection = cnn;
                cmdx.CommandType = CommandType.Text;
                // isentocod, empresaid and fendianid are numbers written into the SQL text rather
                // than bound. For empresaid 12 and fendianid 3, the update filter reads
                // empresaid='12' and fendianid='3'.
                cmdx.CommandText = "INSERT into Lrecibodetail(num,cod,item,quanti,preco,shijian,yuanjia,retorna,fendianid,fendian,desconto,isento,empresaid,caixa,isentoCod,shijianyun) VALUES(@num,@cod,@item,@quanti,@preco,@shijian,@yuanjia,@retorna,@fendianid,@fendian,@desconto,@isento,@empresaid,@caixa," + isentocod.ToString() + ",GETDATE())   UPDATE estoquefendian set estoque=estoque-@quanti where empresaid='" + empresaid + "'  and cod=@cod and fendianid='" + fendianid + "'   ";
                cmdx.Parameters.AddWithValue("@num", num);
                cmdx.Parameters.AddWithValue("@cod", cod);
                cmdx.Parameters.AddWithValue("@item", item);
                cmdx.Parameters.AddWithValue("@quanti", quanti);
                cmdx.Parameters.AddWithValue("@preco", preco);
                cmdx.Parameters.AddWithValue("@shijian", shijian);
                cmdx.Parameters.AddWithValue("@yuanjia", yuanjia);
                cmdx.Parameters.AddWithValue("@retorna", 0);
                cmdx.Parameters.AddWithValue("@fendianid", fendianid);
                cmdx.Parameters.AddWithValue("@fendian", fendian);
                cmdx.Parameters.AddWithValue("@desconto", desconto);
                cmdx.Parameters.AddWithValue("@isento", isento);
                cmdx.Parameters.AddWithValue("@empresaid", empresaid);
                cmdx.Parameters.AddWithValue("@caixa", caixa);
                cmdx.ExecuteNonQuery();
                cmdx.Dispose();
            }
            catch
            {
                sendFailed = true;
            }
        }
        private void detailreciboLwithPihao(string num, string cod, string item, float quanti, Double preco, string shijian, Double yuanjia, int fendianid,
            string fendian, string desconto, int isento, Int64 empresaid, string caixa, int isentocod, SqlConnection cnn, string pihao)
        {
            SqlCommand cmdx = new SqlCommand();
            cmdx.Connection = cnn;
            cmdx.CommandType = CommandType.Text;
            cmdx.CommandText = "INSERT into Lrecibodetail(num,cod,item,quanti,preco,shijian,yuanjia,retorna,fendianid,fendian,desconto,isento,empresaid,caixa,isentoCod,shijianyun) VALUES(@num,@cod,@item,@quanti,@preco,@shijian,@yuanjia,@retorna,@fendianid,@fendian,@desconto,@isento,@empresaid,@caixa," + isentocod.ToString() + ",GETDATE()) ;  UPDATE estoquefendian set estoque=estoque-@quanti where empresaid='" + empresaid.ToString() + "'  and cod=@cod and fendianid='" + fendianid.ToString() + "' ; update expirapro set estoque=estoque-@quanti where empresaid='" + empresaid.ToString() + "'  and cod=@cod and fendianid='" + fendianid.ToString() + "'  ";
            cmdx.Parameters.AddWithValue("@num", num);
            cmdx.Parameters.AddWithValue("@cod", cod);
            cmdx.Parameters.AddWithValue("@item", item);
            cmdx.Parameters.AddWithValue("@quanti", quanti);
            cmdx.Parameters.AddWithValue("@preco", preco);
            cmdx.Parameters.AddWithValue("@shijian", shijian);
            cmdx.Parameters.AddWithValue("@yuanjia", yuanjia);
            cmdx.Parameters.AddWithValue("@retorna", 0);
            cmdx.Parameters.AddWithValue("@fendianid", fendianid);
            cmdx.Parameters.AddWithValue("@fendian", fendian);
            cmdx.Parameters.AddWithValue("@desconto", desconto);
            cmdx.Parameters.AddWithValue("@isento", isento);
            cmdx.Parameters.AddWithValue("@empresaid", empresaid);
            cmdx.Parameters.AddWithValue("@caixa", caixa);
            // As in detailreciboL, a failed batch is recorded in sendFailed for the caller.
            try
            {
                cmdx.ExecuteNonQuery();
                cmdx.Dispose();
            }
            catch
            {
                sendFailed = true;
            }
        }

        /// <summary>
        /// Inserts one Lrecibo header. status is always the literal 1, shijianYUN is the server's
        /// GETDATE(), ReasonTypeCode is the literal '4' and ReasonDescription is empty. modooff is
        /// written into the SQL text as a number.
        /// </summary>
        private void InsertreciboL(string num, Double pago, string shijian, string cliente, string clientenif, string clienteid, int fendianid,
            string fendian, Double entrega, Int64 empresaid, string caixa, int retorna, int modooff, string payway, SqlConnection cnn)
        {
            // This is the client's local time in 24-hour yyyy-MM-dd HH:mm:ss form, quoted in the
            // SQL text as upshijian. The receipt's own shijian is bound separately.
            string shijianxy = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            SqlCommand cmdx = new SqlCommand();
            cmdx.Connection = cnn;
            cmdx.CommandType = CommandType.Text;
            cmdx.CommandText = "INSERT into Lrecibo(num,pago,shijian,kehu,kehunif,kehuid,retorna,fendianid,fendian,entrega,empresaid,caixa,status,upshijian,fangshi,modooff,shijianYUN,ReasonTypeCode,ReasonDescription)" +
                " VALUES( @num,@pago,@shijian,@cliente,@clientenif,@clienteid,@retorna,@fendianid,@fendian,@entrega,@empresaid,@caixa,1,'" +
                shijianxy + "',@fangshi," + modooff.ToString() + ",GETDATE(),'4','')";
            cmdx.Parameters.AddWithValue("@num", num);
            cmdx.Parameters.AddWithValue("@pago", pago);
            cmdx.Parameters.AddWithValue("@shijian", shijian);
            cmdx.Parameters.AddWithValue("@cliente", cliente);
            cmdx.Parameters.AddWithValue("@clientenif", clientenif);
            cmdx.Parameters.AddWithValue("@clienteid", clienteid);
            cmdx.Parameters.AddWithValue("@retorna", retorna);
            cmdx.Parameters.AddWithValue("@fendianid", fendianid);
            cmdx.Parameters.AddWithValue("@fendian", fendian);
            cmdx.Parameters.AddWithValue("@entrega", entrega);
            cmdx.Parameters.AddWithValue("@empresaid", empresaid);
            cmdx.Parameters.AddWithValue("@caixa", caixa);
            // A null payway would be sent as DBNull. The shown callers pass strings read through
            // ifnull, which defaults them to 'DINHEIRO'.
            cmdx.Parameters.AddWithValue("@fangshi", (object)payway ?? DBNull.Value);

            // Only the execute is guarded. A failed insert is recorded in sendFailed, and the
            // caller sets that receipt back to unsent after marking.
            try
            {
                cmdx.ExecuteNonQuery();
                cmdx.Dispose();
            }
            catch
            {
                sendFailed = true;
            }
        }

        /// <summary>
        /// Called from the worker thread, it uses Invoke to run the delegate on the form's thread
        /// and blocks until it finishes. Called on the UI thread, it runs the delegate directly.
        /// </summary>
        private void RunOnUi(MethodInvoker action)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(action);
                }
                catch (InvalidOperationException)
                {
                    // The window was closed during the upload, which goes on without showing it.
                }
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Sets status back to 0 for each listed rowid in the given file and table, with one
        /// parameterised update per row over a single connection. An empty list returns before any
        /// connection is opened. table goes into the SQL text, and the shown callers pass only
        /// "Recibo" or "Recibodetail".
        /// </summary>
        private void ResetStatus(string path, string table, List<long> rowids)
        {
            if (rowids.Count == 0)
            {
                return;
            }
            SQLiteConnection conn = new SQLiteConnection("DataSource =" + path + " ;Version=3;Synchronous = NORMAL");
            conn.Open();
            foreach (long rid in rowids)
            {
                SQLiteCommand cmd = new SQLiteCommand("update " + table + " set status=0 where rowid=@rid", conn);
                cmd.Parameters.AddWithValue("@rid", rid);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            conn.Close();
            conn.Dispose();
        }

        /// <summary>
        /// Closes the form as soon as label1 shows the final text set at the end of
        /// upLoadrecibodetail. That text arrives through RunOnUi, so the close runs on the UI
        /// thread, and after it the worker makes no further UI calls.
        /// </summary>
        private void label1_TextChanged(object sender, EventArgs e)
        {
            if (label1.Text == "成功上传！")
            {
                this.Close();
            }
        }
    }
}
