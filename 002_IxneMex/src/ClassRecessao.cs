/*
 * Keeps a local SQLite record of issued documents keyed by IUD, in a database file under shuju in
 * the process's current directory. creatEmissaotable has to run before the other methods, because
 * it alone creates the Recessao table, and it does so only when the database file is absent.
 * insertEmissao adds one row and reports success as a bool, and deleteEmissao removes every row
 * whose issuedate falls in a given year and month. findnum looks up one IUD and copies the
 * matching row into the public x fields for the caller to read. Each method opens and closes its
 * own connection.
 */
using System;
using System.IO;
using System.Data.SqlClient;

using System.Data.SQLite;

namespace IxneMex
{
    class ClassRecessao
    {
        /// <summary>
        /// The path is built from the working directory when the object is created, so it points at
        /// a different file if the process is started from another folder.
        /// </summary>
        private string dbR = Directory.GetCurrentDirectory() + "/shuju/shujuR.db";
        /// <summary>
        /// The x fields are filled only by findnum, from the last row it reads; they keep their
        /// earlier values when no row matches.
        /// </summary>
        public string tipodocumentox;
        public string documentoNumx;
        public string totalx;
        public string impostox;
        public string issuedatex;
        public string clientex;
        public string clientenifx;

        /// <summary>
        /// The check is on the file, not the table: if the file exists without a Recessao table,
        /// nothing is created and later calls fail. Opening the connection is what creates the
        /// file.
        /// </summary>
        public void creatEmissaotable() {  //如果没有表 创建 将 ISUD设为unique

            if (!File.Exists(dbR))  //没有创建
            {
                SQLiteConnection dcon = new SQLiteConnection("DataSource =" + dbR + " ;Version=3;Synchronous = NORMAL");
                dcon.Open();
                // Every column is text, and unique(IUD) makes a second insert with the same IUD
                // raise a constraint error.
                string ksql = @"create table Recessao(tipodocumento varchar(20),documentoCode varchar(10),documentoNum varchar(10),total varchar(10) ,imposto varchar(10),IUD varchar(50),issuedate varchar(20),cliente varchar(300),clientenif varchar(20) ,unique(IUD))";
                SQLiteCommand kcmd = new SQLiteCommand(ksql, dcon);
                kcmd.ExecuteNonQuery();
            dcon.Close();
            dcon.Dispose();
            } //创建结束
        }

        /// <summary>
        /// Any exception, including a duplicate IUD, is caught and returned as false, so the caller
        /// cannot tell a duplicate from other failures.
        /// </summary>
        public bool insertEmissao(string tipodocumento,string docomentoCode,string documentoNum,string total,string imposto,string IUD,string issuedate,string cliente,string clientenif)
        {
            SQLiteConnection ycon = new SQLiteConnection("DataSource =" + dbR + " ;Version=3;Synchronous = NORMAL");
            ycon.Open();
            try
            {
                string syy = "insert into Recessao(tipodocumento,documentoCode,documentoNum,total,imposto,IUD,issuedate,cliente,clientenif) values (@tipodocumento,@documentoCode,@documentoNum,@total,@imposto,@IUD,@issuedate,@cliente,@clientenif)";
                SQLiteCommand ycmd = new SQLiteCommand(syy, ycon); //执行
                ycmd.Parameters.AddWithValue("@tipodocumento", tipodocumento);
                ycmd.Parameters.AddWithValue("@documentoCode", docomentoCode);
                ycmd.Parameters.AddWithValue("@documentoNum", documentoNum);
                ycmd.Parameters.AddWithValue("@total", total);
                ycmd.Parameters.AddWithValue("@imposto", imposto);
                ycmd.Parameters.AddWithValue("@IUD", IUD);
                ycmd.Parameters.AddWithValue("@issuedate", issuedate);
                ycmd.Parameters.AddWithValue("@cliente", cliente);
                ycmd.Parameters.AddWithValue("@clientenif", clientenif);

                ycmd.ExecuteNonQuery();
                ycon.Close(); //关闭 释放lock
                ycon.Dispose();
                ycmd.Dispose();
                return true;
            }
            catch
            {
                ycon.Close(); //关闭 释放lock
                ycon.Dispose();
                return false;
            }

        }

        public void deleteEmissao( string nian, string yue)
        {
            SQLiteConnection ycon = new SQLiteConnection("DataSource =" + dbR + " ;Version=3;");
            ycon.Open();
            // strftime yields a four-digit year and a two-digit month, so yue must be zero-padded:
            // "03" matches March, but "3" matches nothing. An issuedate that SQLite cannot read as
            // a date gives NULL and is never deleted.
            string syy = "delete from Recessao where strftime('%Y',issuedate)=@nian and strftime('%m',issuedate)=@yue   ";
            SQLiteCommand ycmd = new SQLiteCommand(syy, ycon); //执行
            ycmd.Parameters.AddWithValue("@nian", nian);
            ycmd.Parameters.AddWithValue("@yue", yue);
            ycmd.ExecuteNonQuery();
            
            ycon.Close(); //关闭 释放lock
            ycon.Dispose();


        }

        /// <summary>
        /// Returns true when at least one row has this IUD; with the unique constraint at most one
        /// can. If the table does not exist, ExecuteReader throws, because nothing here catches it.
        /// </summary>
        public bool findnum(string IUD)
        {
            int jishu = 0;
            SQLiteConnection ycon = new SQLiteConnection("DataSource =" + dbR + " ;Version=3;Synchronous = NORMAL");
            ycon.Open();
            string ssql = "select * from Recessao where IUD=@IUD ";
            SQLiteCommand scmd = new SQLiteCommand(ssql, ycon);
            scmd.Parameters.AddWithValue("@IUD", IUD);
            SQLiteDataReader localSdr;
            localSdr = scmd.ExecuteReader();
            while (localSdr.Read())
            {
                jishu = jishu + 1;
                tipodocumentox = localSdr["tipodocumento"].ToString();
                totalx = localSdr["total"].ToString();
                impostox = localSdr["imposto"].ToString();
                documentoNumx = localSdr["documentoNum"].ToString();
                issuedatex = localSdr["issuedate"].ToString();
                clientex = localSdr["cliente"].ToString();
                clientenifx = localSdr["clientenif"].ToString();

            }
            if (jishu > 0)
            {
                ycon.Close(); //关闭 释放lock
                ycon.Dispose();
                scmd.Dispose();

                return true;
            }
            else
            {
                ycon.Close(); //关闭 释放lock
                ycon.Dispose();
                scmd.Dispose();
                return false;
            }


        }



        //end
    }
}
