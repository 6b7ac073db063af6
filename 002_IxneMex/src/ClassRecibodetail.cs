/*
 * Works with receipt detail rows held in SQL Server, choosing the table and a one-day shijian
 * window from the receipt number. getTableandShijian splits the number on '-' and, from the count
 * of parts, sets tableDetail, tableRecibo, fendianidget and the shijian1/shijian2 bounds. The
 * update, show and return methods call it first and then build their SQL from those fields, so
 * they share state through the instance. shownetdetail fills a grid from the local store when that
 * has rows, otherwise from the server, and copies each server row to the local store in the
 * background. devolucaoNrecibo records a return for every grid row and puts the stock back.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxneMex
{
    class ClassRecibodetail
    {

        /// <summary>
        /// entrega, payway, pago and troco are set by getRecibdetail.
        /// </summary>
        public string entrega;
        public string payway;
        public string pago;
        public string troco;
        /// <summary>
        /// shijian1 is the receipt's day and shijian2 the following day, both as yyyy-MM-dd, set by
        /// getTableandShijian.
        /// </summary>
        public string shijian1;
        public string shijian2;
        /// <summary>
        /// tableDetail and tableRecibo are table names that get concatenated into SQL, so they must
        /// come from getTableandShijian.
        /// </summary>
        public string tableDetail;
        public string tableRecibo;
        public string fendianidget;

        /// <summary>
        /// getTableandShijian must run first, because the statement uses tableDetail and the
        /// shijian window it sets. The row is matched by id, company and day, so the same id on
        /// another day is left alone.
        /// </summary>
        public void UpdateReciboDetailIsentoTong(string id, int isentocod, int isento, string nrecibo)
        {
            getTableandShijian(nrecibo);
            using (SqlConnection conn = new SqlConnection(Class2.connetionString))
            {
                SqlCommand cmd = new SqlCommand("update dbo." + tableDetail + "  set isentoCod=" + isentocod + ",isento=" + isento + " where  id=@id and empresaid=@empresaid and shijian>='" + shijian1 + "' and shijian<'" + shijian2 + "' ", conn);
                cmd.Parameters.AddWithValue("@id", id);
                cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
                conn.Open();
                cmd.ExecuteNonQuery();
                conn.Close();
                conn.Dispose();
            }

        }

        //删除recibodetail记录       
        public void DeleteReciboDetail(string id, string num,double subtotal, string empresaid)
        {
           
            string[] chushu = num.Split('-');  //判断 是单店（新）recibo num=2021-122  双店2021-b-12   三分店 2021-e-f-32 fendianid-id-num
            int chushux = chushu.Length;
            // Four parts go to the Lrecibo tables, three to recibo/recibodetail, five to
            // recibodetail2 and every other count to recibodetail3, as getTableandShijian does.
            if (chushux == 4)
            {
                string connectionstring = Class2.connetionString;
                SqlConnection cnn = new SqlConnection(connectionstring);

                // Three statements run in one batch. The detail row is deleted by id alone, then
                // subtotal is subtracted from the Lrecibo pago and the talaoenvia total for the
                // same num and company.
                SqlCommand oledbC = new SqlCommand(@"delete dbo.Lrecibodetail  where  id=@id  Update Lrecibo set pago-=@subtotal where num=@num and empresaid=@empresaid  Update talaoenvia set total-=@subtotal where empresaid=@empresaid and numrecibo=@num  ", cnn);
                oledbC.Parameters.AddWithValue("@id", id);
                oledbC.Parameters.AddWithValue("@subtotal", subtotal);
                oledbC.Parameters.AddWithValue("@num", num);
                oledbC.Parameters.AddWithValue("@empresaid", empresaid);
                cnn.Open();
                oledbC.ExecuteNonQuery();
                cnn.Close();

            }
            else if (chushux == 3)
            {
                string connectionstring = Class2.connetionString;
                SqlConnection cnn = new SqlConnection(connectionstring);

                SqlCommand oledbC = new SqlCommand(@"delete dbo.recibodetail  where  id=@id Update recibo set pago-=@subtotal where num=@num and empresaid=@empresaid  Update talaoenvia set total-=@subtotal where empresaid=@empresaid and numrecibo=@num  ", cnn);
                oledbC.Parameters.AddWithValue("@id", id);
                oledbC.Parameters.AddWithValue("@subtotal", subtotal);
                oledbC.Parameters.AddWithValue("@num", num);
                oledbC.Parameters.AddWithValue("@empresaid", empresaid);
                cnn.Open();
                oledbC.ExecuteNonQuery();
                cnn.Close();

            }
            else
            {
                string connectionstring = Class2.connetionString;
                SqlConnection cnn = new SqlConnection(connectionstring);

                // Five parts select recibodetail2. Every other count that reaches here, such as
                // one, two or six parts, selects recibodetail3. The header update goes to recibo
                // in both cases.
                SqlCommand oledbC = new SqlCommand(@"delete dbo.recibodetail" + (chushux == 5 ? 2 : 3) + @"  where  id=@id Update recibo set pago-=@subtotal where num=@num and empresaid=@empresaid  Update talaoenvia set total-=@subtotal where empresaid=@empresaid and numrecibo=@num  ", cnn);
                oledbC.Parameters.AddWithValue("@id", id);
                oledbC.Parameters.AddWithValue("@subtotal", subtotal);
                oledbC.Parameters.AddWithValue("@num", num);
                oledbC.Parameters.AddWithValue("@empresaid", empresaid);
                cnn.Open();
                oledbC.ExecuteNonQuery();
                cnn.Close();
            }
            
        }



        //获取recibo支付信息
        public void getRecibdetail(string num)
        {
            // Reads only the recibo table, whatever form num has. troco is computed in SQL as
            // entrega minus pago. If several rows match, the last one read wins; if none match,
            // the fields keep their previous values.
            SqlConnection cnn = new SqlConnection(Class2.connetionString);
            cnn.Open();
            using (SqlCommand sqlCommand = new SqlCommand(@"SELECT pago,entrega,fangshi,(entrega-pago) as troco  from dbo.recibo where num= @num  ", cnn))
            {
                sqlCommand.Parameters.AddWithValue("@num", num);
                using (IDataReader dr = sqlCommand.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        pago = dr[0].ToString();
                        entrega = dr[1].ToString();
                        payway = dr[2].ToString();
                        troco = dr[3].ToString();
                    }

                }
            }

            cnn.Close();


        }

        /// <summary>
        /// The date segment moves with the part count: index 1 of 3, index 2 of 4, index 3 of 5,
        /// otherwise index 4. The store id is the segment before it. With one or two parts,
        /// chushu[4] throws IndexOutOfRangeException.
        /// </summary>
        public void getTableandShijian(string num)
        {
            string[] chushu = num.Split('-');  //判断 是单店（新）recibo num=2021-122  双店2021-b-12   三分店 2021-e-f-32 fendianid-id-num
            string numberidian;    //获取日期后 复制店铺id

            if (chushu.Length == 3)
            {
                numberidian = chushu[1];
                fendianidget = chushu[0];
                tableDetail = "recibodetail";
                tableRecibo = "recibo";
            }
            else if (numLengh(num) == 4)
            {
                numberidian = chushu[2];
                fendianidget = chushu[1];
                tableDetail = "Lrecibodetail";
                tableRecibo = "Lrecibo";
            }
            else if (numLengh(num) == 5)
            {
                numberidian = chushu[3];
                fendianidget = chushu[2];
                tableDetail = "recibodetail2";
                tableRecibo = "recibo";
            }
            else { numberidian = chushu[4]; fendianidget = chushu[3]; tableDetail = "recibodetail3"; tableRecibo = "recibo"; }

            // The segment must be exactly yyyyMMdd, or ParseExact throws FormatException.
            // AddDays(1) carries over month and year ends, so shijian2 is always the next calendar
            // day.
            DateTime shijianx1 = DateTime.ParseExact(numberidian, "yyyyMMdd", null);
            shijian1 = shijianx1.ToString("yyyy-MM-dd");
            shijian2 = shijianx1.AddDays(1).ToString("yyyy-MM-dd");



        }

        public static int numLengh(string num)
        {
            string[] chushu = num.Split('-');  //判断 是单店（新）recibo num=2021-122  双店2021-b-12   三分店 2021-e-f-32 fendianid-id-num
            return chushu.Length;
        }

        /// <summary>
        /// 根据nrecibo 返回detail界面
        /// </summary>
        /// <param name="nrecibo"></param>
        /// <param name="dataGridView2"></param>
        /// <param name="cnn"></param>
        public void shownetdetail(string nrecibo, DataGridView dataGridView2, SqlConnection cnn)
        {
            //先检查本地数据库映射

            ClassLocalRecibodetail clr = new ClassLocalRecibodetail();
            // When the local store already has rows for this receipt, those rows alone fill the
            // grid and the server is not queried.
            clr.showRecibolocalwithFendianid(nrecibo, dataGridView2);
            if (clr.findx > 0)
            {
                return; //本地查到 不执行远程

            }   //新版本 2021-07-22

            //从服务器段获取重印数据
            getTableandShijian(nrecibo);
            // The caller owns cnn and must pass it open. Only this company's rows for this num,
            // within the receipt's day, are read.
            using (SqlCommand sqlCommand = new SqlCommand(@"SELECT num,item,quanti,yuanjia,desconto,preco,id,isento,cod,isnull(isentoCod,0) as isentoCod,caixa,shijian,fendian,fendianid,isnull(unidade,'Unit') as unidade  from dbo." + tableDetail + " where empresaid=@empresaid and  num=@num  and shijian>'" + shijian1 + "'  and shijian<'" + shijian2 + "' ", cnn))
            {
                sqlCommand.Parameters.AddWithValue("@empresaid", Class2.empresaidx);
                sqlCommand.Parameters.AddWithValue("@num", nrecibo);
                using (IDataReader dr = sqlCommand.ExecuteReader())
                while (dr.Read())
                {
                    string item = dr["item"].ToString();
                    string quanti = dr["quanti"].ToString();
                    string yuanjia = dr["yuanjia"].ToString();
                    string desconto = dr["desconto"].ToString();
                    string preco = dr["preco"].ToString();
                    string cod = dr["cod"].ToString();
                    string isec = dr["isentoCod"].ToString();
                    string id = dr["id"].ToString();
                    // double.Parse uses the current culture. For example, quanti 3 and preco 1.25
                    // give a subtotal of 3.75, rounded to five decimals.
                    string subtotal = Math.Round(double.Parse(quanti) * double.Parse(preco), 5).ToString();
                    //带入本地存储参数
                    string shijian = dr["shijian"].ToString();
                    string fendian = dr["fendian"].ToString();
                    string fendianid = dr["fendianid"].ToString();
                    string caixa = dr["caixa"].ToString();
                    string isento = dr["isento"].ToString();
                    // The reader looks up "isentocod" case-sensitively first and then without
                    // case, so this resolves to the isentoCod alias, which the query has already
                    // set to 0 when null.
                    string isentocod = dr["isentocod"].ToString();
                    string unit = dr["unidade"].ToString();

                    // Only when isento is "1" is the checkbox ticked and the exemption code shown;
                    // otherwise the code column shows 0.
                    if (isento == "1")
                    {
                        dataGridView2.Rows.Add(nrecibo, item, quanti, yuanjia, desconto, preco, subtotal, true, cod, isec, id, fendianid);
                    }
                    else
                    {
                        dataGridView2.Rows.Add(nrecibo, item, quanti, yuanjia, desconto, preco, subtotal, false, cod, 0, id, fendianid);
                    }

                    //写入本地 同时定时上传本地数据 2021-03-13新增
                    System.Threading.Tasks.Task.Run(async () =>
                    {
                        try
                        {
                            // The lambda captures locals declared inside the loop, so each task
                            // gets its own row's values. Parse or insert errors are swallowed, so
                            // the grid is unaffected if the local copy fails.
                            await clr.InsertDetailTask(nrecibo, cod, item, double.Parse(quanti), double.Parse(preco), shijian, fendianid, fendian, caixa, double.Parse(yuanjia), double.Parse(desconto), int.Parse(isento), int.Parse(isentocod), long.Parse(id), unit);
                        }
                        catch (Exception)
                        {

                            
                        }
                    });
                   

                }

                sqlCommand.Dispose();
            }
            dataGridView2.AutoResizeColumns();
        }


        //退货 只更新detail字段处理
        public void devolucaoNrecibo(string nrecibo, DataGridView dataGridView2, SqlConnection cnn)
        {
            // This must come before insertAndUpdateRecibodetail, which reads tableDetail and the
            // shijian bounds. All grid rows are therefore taken to belong to this receipt's table
            // and day.
            getTableandShijian(nrecibo);

            insertAndUpdateRecibodetail(dataGridView2, cnn);
            
        }

        /// <summary>
        /// connection must be open. Each grid row runs its own batch, so an error on one row leaves
        /// the rows before it already applied. A null cell makes ToString throw.
        /// </summary>
        public void insertAndUpdateRecibodetail(DataGridView d2, SqlConnection connection)
        {
            //当前商品框表格行数
            int countrow = d2.Rows.Count;

            for (int i = 0; i < countrow; i++)
            {
                string nrecibox = d2.Rows[i].Cells["nrecibox"].Value.ToString();

                string item = d2.Rows[i].Cells["item"].Value.ToString();
                string cod = d2.Rows[i].Cells["cod"].Value.ToString();
                double quanti = double.Parse(d2.Rows[i].Cells["quanti"].Value.ToString());
                double preco = double.Parse(d2.Rows[i].Cells["preco"].Value.ToString());
                string id = d2.Rows[i].Cells["id"].Value.ToString();//ID
                string fendianid = d2.Rows[i].Cells["fendianid"].Value.ToString();
                using (SqlCommand cmd = new SqlCommand())
                {
                    cmd.Connection = connection;
                    cmd.CommandType = CommandType.Text;
                    // Per row, the batch logs the return in tui with the current time and till,
                    // marks the detail row with retorna=1 within the day window, and adds quanti
                    // back to that store's stock.
                    cmd.CommandText = "INSERT into tui(empresaid,fendianid,nrecibo,cod,item,quanti,preco,data,caixa,detail) VALUES (@empresaid,@fendianid,@nrecibo, @cod,@item,@quanti,@preco,@data,@caixa,@detail);  " +

                        "UPDATE " + tableDetail + " SET  retorna=1  WHERE id=@id and shijian>='" + shijian1 + "' and shijian<'" + shijian2 + "' and empresaid=@empresaid ;  " +

                        "UPDATE estoquefendian SET  estoque=estoque+@quanti WHERE   cod=@cod and fendianid=@fendianid and empresaid=@empresaid  ";


                    cmd.Parameters.AddWithValue("@empresaid", Class2.empresaidx);
                    cmd.Parameters.AddWithValue("@fendianid", fendianid);
                    cmd.Parameters.AddWithValue("@nrecibo", nrecibox);
                    cmd.Parameters.AddWithValue("@cod", cod);
                    cmd.Parameters.AddWithValue("@item", item);
                    cmd.Parameters.AddWithValue("@quanti", quanti);
                    cmd.Parameters.AddWithValue("@preco", preco);
                    cmd.Parameters.AddWithValue("@data", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    cmd.Parameters.AddWithValue("@caixa", Class2.caixa);
                    cmd.Parameters.AddWithValue("@detail", "anulla,FDN");
                    cmd.Parameters.AddWithValue("@id", id);
                    
                    cmd.ExecuteNonQuery();
                    
                    cmd.Dispose();
                }

            }
        }

    }
}
