/*
 * Pulls product changes queued on the SQL Server for this PC, keyed by its MAC address, into the
 * local SQLite Produto table, and recomputes discounts and totals on the L2 sales grid.
 * AddandUpdatePro applies change rows of type 'pro': status 1 inserts, status 3 updates and status
 * 2 deletes the local row. The id of each applied change row goes into tongbuids, and those rows
 * are removed on the server at the end. Progress goes to the JINDU form, which must be open.
 * contazhuL2 gets each line's percentage through the shared grossodesconto and desconto fields.
 */
using Newtonsoft.Json;
using IxneMex;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;

namespace IxneMex
{
    class produtoTongbu
    {
        /// <summary>
        /// Path of the local SQLite file under the working directory; only checkgrossodesconto and
        /// checkdesconto use it, and the other methods build the same path inline.
        /// </summary>
        private String dbpath = (Directory.GetCurrentDirectory() + "/shuju/shuju.db");
        private Class4 c4 = new Class4();
        /// <summary>
        /// Runs the whole product sync on one SQL Server connection, and the order matters: the
        /// reader below must be closed before FindTongbuDeleteProduto queries cnn1, and change rows
        /// are deleted only after both reads. An exception in any step leaves the method before
        /// that deletion, so all change rows stay on the server while local writes already made
        /// remain.
        /// </summary>
        public void AddandUpdatePro()

        {

            GC.Collect();
            GC.WaitForPendingFinalizers();
            string empresaid = Class2.empresaid();
            int c = 0;
            int u = 0;
            String macAddress = Class2.GetMacAddress();
            JINDU jindu = (JINDU)Application.OpenForms["JINDU"];
            using (SqlConnection cnn1 = new SqlConnection(Class2.connetionString))
            {
                cnn1.Open();

                // The ON clause is two AND groups joined by OR, since AND binds first: status 1 or
                // status 3 change rows for this PC and company, each joined to the product whose
                // id is the change row's caixaid. Reads below go by position: 13 is the product
                // id, 14 the status, 15 the change row id and 16 isprecoFix.
                using (SqlCommand cmd1 = new SqlCommand("SELECT cod,item,peso,preco,tipo,isento,isdesconto,desonto,empresaid,isvendegrosso,quantigrosso,precogrosso,m2 , dbo.caixaTongbu.caixaid,dbo.caixaTongbu.status,dbo.caixaTongbu.id,isprecoFix " +
                    "from dbo.produto INNER JOIN dbo.caixaTongbu ON caixaTongbu.pc=@pc and produto.id=caixaTongbu.caixaid and caixaTongbu.type='pro' and dbo.caixaTongbu.status=1 and empresaid=@empresaid  " +
                    "or  caixaTongbu.pc=@pc and produto.id=caixaTongbu.caixaid and caixaTongbu.type='pro' and dbo.caixaTongbu.status=3  and empresaid=@empresaid  ", cnn1))



                {
                    // Null values are sent as empty strings, so they match only rows whose column
                    // is empty, not every row.
                    cmd1.Parameters.AddWithValue("@pc", macAddress ?? "");
                    cmd1.Parameters.AddWithValue("@empresaid", empresaid ?? "");
                    using (IDataReader dr1 = cmd1.ExecuteReader())
                    {

                        while (dr1.Read())

                        {
                            // A NULL status reads as an empty string, so int.Parse throws and the
                            // sync stops at that row.
                            int status = int.Parse(dr1[14].ToString());
                            if (status == 1)
                            {
                                // Position 8, empresaid, is skipped in the positional list and
                                // read by name as the last argument; the server product id becomes
                                // the local row's id.
                                fillTableP(dr1[0].ToString(), dr1[1].ToString(), dr1[2].ToString(), dr1[3].ToString(), dr1[4].ToString(), dr1[5].ToString(), dr1[6].ToString(), dr1[7].ToString(), dr1[9].ToString(), dr1[10].ToString(), dr1[11].ToString(), dr1[12].ToString(), dr1[13].ToString(), int.Parse(dr1[16].ToString()), 
                                    dr1["empresaid"].ToString());
                                // Recorded after the local write, so only change rows that were
                                // applied are queued for deletion.
                                tongbuids.Add(dr1[15].ToString());
                                c++;
                                // Increment adds the running count c, not 1, so the bar grows by
                                // 1, 2, 3 and so on; after 13 rows it has gained 91, and it is set
                                // back to 0 only when it reads exactly 100.
                                jindu.progressBar1.Increment(c);
                                if (jindu.progressBar1.Value == 100)
                                {
                                    jindu.progressBar1.Value = 0;
                                }
                                jindu.Text = "已经同步增加了" + c.ToString() + "个产品";



                            }
                            if (status == 3)
                            {



                                // Finds the local row by the server product id; if no local row
                                // has that id nothing changes, yet the change row id is still
                                // recorded and later deleted.
                                UpdateProdutoLocal(dr1[0].ToString(), dr1[1].ToString(), dr1[2].ToString(), dr1[3].ToString(), dr1[4].ToString(), dr1[5].ToString(), dr1[6].ToString(), dr1[7].ToString(), dr1[9].ToString(), dr1[10].ToString(), dr1[11].ToString(), dr1[12].ToString(), dr1[13].ToString(), int.Parse(dr1[16].ToString()), dr1["empresaid"].ToString());
                                tongbuids.Add(dr1[15].ToString());

                                u++;
                                jindu.progressBar1.Increment(c);
                                if (jindu.progressBar1.Value == 100)
                                {
                                    jindu.progressBar1.Value = 0;
                                }
                                jindu.Text = "已经同步更新了" + u.ToString() + "个产品";

                            }
                        }
                    }
                    }
                // Must follow the disposal of the reader above, because it reads on the same
                // connection.
                FindTongbuDeleteProduto(cnn1);
                

// Clears the change rows applied above, one by one; rows that arrived after the reads, or of
// another type, stay for the next sync.
ProdutoTongbudeletePC(cnn1);
                cnn1.Close();
                cnn1.Dispose();
                
            }
        }
        /// <summary>
        /// Deletes the local product for each status 2 'pro' change row of this PC and records the
        /// change row id; unlike the main query there is no company filter. caixaid must parse as a
        /// long, or long.Parse throws and the sync stops.
        /// </summary>
        private void FindTongbuDeleteProduto(SqlConnection cnn)
        {
            String macAddress = Class2.GetMacAddress();
            using (SqlCommand cmd1 = new SqlCommand("SELECT caixaid,id from dbo.caixaTongbu Where  pc=@pc and status=2 and type='pro' ", cnn))
            {
                cmd1.Parameters.AddWithValue("@pc", macAddress ?? "");
                using (IDataReader dr1 = cmd1.ExecuteReader())
                {
                    while (dr1.Read())
                    {
                        DeleteProdutoLocal(long.Parse(dr1[0].ToString()));
                        tongbuids.Add(dr1[1].ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Deletes one local product on a fresh SQLite connection. Because id is a long, only its
        /// digits enter the SQL text; an id with no local row deletes nothing.
        /// </summary>
        public void DeleteProdutoLocal(long id)
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            SQLiteConnection _connection = new SQLiteConnection("DataSource =" + (Directory.GetCurrentDirectory() + "/shuju/shuju.db") + ";Version=3;Synchronous = NORMAL"); _connection.Open();

            string sql = "Delete From Produto where id='" + id.ToString() + "'  ";

            SQLiteCommand cmd = new SQLiteCommand(sql, _connection);
            cmd.ExecuteNonQuery();
            _connection.Close();
        }
        /// <summary>
        /// Inserts one product into the local Produto table with the server values as text
        /// parameters, keeping the server id as the local id. isprecoFix is an int and is written
        /// into the SQL text directly. The JINDU form must be open, or the cast gives null and
        /// setting its label throws.
        /// </summary>
        private void fillTableP(String cod, string item, string peso, string preco, string tipo, string isento, string isdesconto, string desconto, string isvendegrosso, string quantigrosso, string precogrosso, string m2, string id, int isprecoFix, string empresaid)

        {
            SQLiteConnection _connection = new SQLiteConnection("DataSource =" + (Directory.GetCurrentDirectory() + "/shuju/shuju.db") + ";Version=3;Synchronous = NORMAL"); _connection.Open();
            string sql = "insert into Produto(cod,item,peso,preco,tipo,isento,isdesconto,desconto,isvendegrosso,quantigrosso,precogrosso,m2,id,isprecoFix,empresaid) " +
                "values (@cod, @item ,@peso,@preco ,@tipo,@isento,@isdesconto,@desconto,@isvendegrosso,@quantigrosso,@precogrosso,@m2,@id," + isprecoFix.ToString() + ",@empresaid)";
            SQLiteCommand cmd = new SQLiteCommand(sql, _connection);
            cmd.Parameters.AddWithValue("@cod", cod);
            cmd.Parameters.AddWithValue("@item", item);
            cmd.Parameters.AddWithValue("@peso", peso);
            cmd.Parameters.AddWithValue("@preco", preco);
            cmd.Parameters.AddWithValue("@tipo", tipo);
            cmd.Parameters.AddWithValue("@isento", isento);
            cmd.Parameters.AddWithValue("@isdesconto", isdesconto);
            cmd.Parameters.AddWithValue("@desconto", desconto);
            cmd.Parameters.AddWithValue("@isvendegrosso", isvendegrosso);
            cmd.Parameters.AddWithValue("@quantigrosso", quantigrosso);
            cmd.Parameters.AddWithValue("@precogrosso", precogrosso);
            cmd.Parameters.AddWithValue("@m2", m2);
            cmd.Parameters.AddWithValue("@id", id);
            cmd.Parameters.AddWithValue("@empresaid", empresaid);
            cmd.ExecuteNonQuery();
            _connection.Close();
            JINDU jindu = (JINDU)Application.OpenForms["JINDU"];
            jindu.info.Text = " 该产品已经在本地同步完毕 O produto foi sincronizado localmente！";
        }



        /// <summary>
        /// Deletes one change row by id on the caller's open connection, without the PC match that
        /// ProdutoTongbudeletePC adds.
        /// </summary>
        private void ProdutoTongbuIDdelete(string id, SqlConnection cnn)
        {
            using (SqlCommand command = new SqlCommand())
            {
                command.Connection = cnn;
                command.CommandType = CommandType.Text;
                command.CommandText = "delete caixaTongbu   where  id=@id";
                command.Parameters.AddWithValue("@id", id ?? "");
                command.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Ids of change rows applied by AddandUpdatePro and FindTongbuDeleteProduto, filled during
        /// both reads and consumed by ProdutoTongbudeletePC.
        /// </summary>
        private System.Collections.Generic.List<string> tongbuids = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Needs cnn open with no reader in progress. Each delete also matches the PC, so a
        /// recorded id cannot remove another PC's change row.
        /// </summary>
        private void ProdutoTongbudeletePC(SqlConnection cnn)
        {
            string pc = Class2.GetMacAddress() ?? "";
            foreach (string idx in tongbuids)
            using (SqlCommand command = new SqlCommand())
            {
                command.Connection = cnn;
                command.CommandType = CommandType.Text;
                command.CommandText = "delete caixaTongbu   where  pc=@pc and id=@idx ";
                command.Parameters.AddWithValue("@pc", pc);
                command.Parameters.AddWithValue("@idx", idx);
                command.ExecuteNonQuery();
            }
        }



        /// <summary>
        /// Overwrites every synced column of the local product, including cod and empresaid; id is
        /// only used to find the row and is never changed.
        /// </summary>
        private void UpdateProdutoLocal(string cod, string item, string peso, string preco, string tipo, string isento, string isdesconto, string desconto, string isvendegrosso, string quantigrosso, string precogrosso, string m2, string id, int isprecoFix, string empresaid)

        {
            SQLiteConnection _connection = new SQLiteConnection("DataSource =" + (Directory.GetCurrentDirectory() + "/shuju/shuju.db") + ";Version=3;Synchronous = NORMAL"); _connection.Open();
            string sql = "Update Produto set cod=@cod, item=@item,peso=@peso,preco=@preco,tipo=@tipo,isento=@isento,isdesconto=@isdesconto,desconto=@desconto,isvendegrosso=@isvendegrosso,quantigrosso=@quantigrosso,precogrosso=@precogrosso,m2=@m2 ,isprecoFix=" + isprecoFix.ToString() + ",empresaid=@empresaid where id=@id ";
            SQLiteCommand cmd = new SQLiteCommand(sql, _connection);
            cmd.Parameters.AddWithValue("@cod", cod);
            cmd.Parameters.AddWithValue("@item", item);
            cmd.Parameters.AddWithValue("@peso", peso);
            cmd.Parameters.AddWithValue("@preco", preco);
            cmd.Parameters.AddWithValue("@tipo", tipo);
            cmd.Parameters.AddWithValue("@isento", isento);
            cmd.Parameters.AddWithValue("@isdesconto", isdesconto);
            cmd.Parameters.AddWithValue("@desconto", desconto);
            cmd.Parameters.AddWithValue("@isvendegrosso", isvendegrosso);
            cmd.Parameters.AddWithValue("@quantigrosso", quantigrosso);
            cmd.Parameters.AddWithValue("@precogrosso", precogrosso);
            cmd.Parameters.AddWithValue("@m2", m2);
            cmd.Parameters.AddWithValue("@empresaid", empresaid);
            cmd.Parameters.AddWithValue("@id", id);
            cmd.ExecuteNonQuery();
            _connection.Close();
            JINDU jindu = (JINDU)Application.OpenForms["JINDU"];
            jindu.info.Text = "产品已经更新完毕";

        }
        /// <summary>
        /// Closes L6 if open, then recalculates every line of the L2 grid and its totals, doing
        /// nothing more when L2 is closed. Columns: 0 code, 2 quantity, 3 price, 4 discount
        /// percentage, 5 discounted unit price, 6 line total. With check1 ticked the percentage
        /// comes from product data: wholesale if the product has it, else VIP, else 0. Unticked,
        /// the percentage already in column 4 is kept.
        /// </summary>
        public void contazhuL2(System.Windows.Forms.CheckBox check1)
        {
            
            if (c4.checkFormOpen("L6"))
            {
                L6 l6 = (L6)Application.OpenForms["L6"];
                l6.Close();
            }
            if (c4.checkFormOpen("L2"))
            {
                L2 l2 = (L2)Application.OpenForms["L2"];
                int cn = l2.dataGridView1.RowCount;

                // An empty grid shows zeros; totalp keeps its old text.
                if (cn == 0)
                {
                    l2.totalsemdesconto.Text = "0";
                    l2.desconto.Text = "0";
                    l2.total.Text = "0";
                }

                else
                {
                    Double val = 0;
                    Double valiva = 0;
                    
                    
                    var pricesum = 0.0;
                    for (int i = 0; i < cn; i++)

                    {
                        // Column 8 gets 0 when empty; columns 0, 2, 3 and, when unticked, 4 must
                        // hold values, or ToString on null throws.
                        if ((l2.dataGridView1.Rows[i].Cells[8].Value == null))
                        {
                            l2.dataGridView1.Rows[i].Cells[8].Value = 0;
                        }
                        // Quantity is rounded to 2 decimals and price to 1, so a price of 9.96 is
                        // computed as 10.0.
                        Double quant = Math.Round(Double.Parse(l2.dataGridView1.Rows[i].Cells[2].Value.ToString()), 2);
                        Double preco = Math.Round(Double.Parse(l2.dataGridView1.Rows[i].Cells[3].Value.ToString()), 1);
                        string cod = l2.dataGridView1.Rows[i].Cells[0].Value.ToString();

                        if (check1.Checked)
                        {
                            // A wholesale product always takes this branch, even below its minimum
                            // quantity where the percentage is 0, so it never reaches the VIP
                            // check.
                            if (checkgrossodesconto(cod, quant, preco))
                            {
                                l2.dataGridView1.Rows[i].Cells[4].Value = grossodesconto;
                                // Example: price 10, quantity 3 and 20 percent give a unit price
                                // of 8 and a line total of 24, adding 24 to val and 30 to valiva.
                                l2.dataGridView1.Rows[i].Cells[5].Value = (preco * (100 - grossodesconto) / 100);
                                l2.dataGridView1.Rows[i].Cells[6].Value = (quant * preco * (100 - grossodesconto) / 100);
                                // The running total is not rounded per line, as in the other
                                // branches. With 2 lines of 1.4, the total is 2.8.
                                val += quant * preco * (100 - grossodesconto) / 100;
                                valiva += quant * preco;

                                pricesum = pricesum + quant;
                            }

                            else
                            {
                                // The desconto field is read only after a true result, when
                                // checkdesconto has just set it.
                                if (checkdesconto(cod, "VIP"))
                                {
                                    l2.dataGridView1.Rows[i].Cells[4].Value = desconto;
                                    l2.dataGridView1.Rows[i].Cells[5].Value = (preco * (100 - desconto) / 100);
                                    l2.dataGridView1.Rows[i].Cells[6].Value = (quant * preco * (100 - desconto) / 100);
                                    val += quant * preco * (100 - desconto) / 100;
                                    valiva += quant * preco;
                                    pricesum = pricesum + quant;
                                }
                                else
                                {
                                    l2.dataGridView1.Rows[i].Cells[4].Value = 0;
                                    l2.dataGridView1.Rows[i].Cells[5].Value = (preco);
                                    l2.dataGridView1.Rows[i].Cells[6].Value = (quant * preco);
                                    val += quant * preco;
                                    valiva += quant * preco;
                                    pricesum = pricesum + quant;
                                }
                            }

                        }


                        else

                        {
                            // Reuses the percentage in column 4 and writes it into the shared
                            // desconto field; unlike the ticked branch, columns 5 and 6 are
                            // rounded to 2 decimals here.
                            desconto = Math.Round(Double.Parse(l2.dataGridView1.Rows[i].Cells[4].Value.ToString()), 2);
                            l2.dataGridView1.Rows[i].Cells[5].Value = Math.Round((preco * (100 - desconto) / 100), 2);
                            l2.dataGridView1.Rows[i].Cells[6].Value = Math.Round((quant * preco * (100 - desconto) / 100), 2);
                            val += quant * preco * (100 - desconto) / 100;
                            valiva += quant * preco;
                            pricesum = pricesum + quant;
                        }


                    }

                    // valiva is the undiscounted sum and val the discounted one, so the discount
                    // shown is their difference. The total is rounded to a whole number with the
                    // default to-even rule, so 24.5 shows as 24. totalp sums quantities: lines of
                    // 3 and 2 show 5.
                    l2.totalsemdesconto.Text = (Math.Round(valiva, 1)).ToString();
                    l2.desconto.Text = ((Math.Round((valiva - val), 1))).ToString();
                    l2.total.Text = (Math.Round(val)).ToString();
                    l2.totalp.Text = pricesum.ToString();
                    // SelectedRows[0] throws when no row is selected; the empty catch then leaves
                    // the scroll position as it was.
                    try
                    {
                        l2.dataGridView1.FirstDisplayedScrollingRowIndex = l2.dataGridView1.SelectedRows[0].Index;
                    }
                    catch
                    {

                    }
                }

            }
        }
        /// <summary>
        /// Wholesale percentage set by checkgrossodesconto and read by contazhuL2 right after a
        /// true result.
        /// </summary>
        Double grossodesconto = 0;

        /// <summary>
        /// Returns true for the first local row with this code whose isvendegrosso is "1", false if
        /// there is none. The percentage brings the price down to precogrosso: precogrosso 8 and
        /// price 10 give 100 - 100 * 0.8 = 20, and 7 with 9 rounds 22.22 to 22. quantigrosso and
        /// precogrosso must parse as numbers.
        /// </summary>
        private bool checkgrossodesconto(String cod, Double quanti, Double precoo)

        {


            SQLiteConnection _connection = new SQLiteConnection("DataSource =" + dbpath + " ;Version=3;Synchronous = NORMAL"); _connection.Open();
            string sql = "select * from produto where cod=@cod ";

            SQLiteCommand cmd = new SQLiteCommand(sql, _connection);
            cmd.Parameters.AddWithValue("@cod", cod);
            SQLiteDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                if (reader["isvendegrosso"].ToString() == "1")
                {
                    Double zuixiaoshu = Double.Parse(reader["precogrosso"].ToString());
                    // Reaching quantigrosso is enough: quantigrosso 10 with quantity 10 gets the
                    // wholesale price, and quantity 9 gets 0.
                    if (double.Parse(reader["quantigrosso"].ToString()) > quanti)
                    {
                        grossodesconto = 0;
                    }
                    else
                    {
                        grossodesconto = Math.Round(100 - 100 * (zuixiaoshu / precoo));
                    }
                    _connection.Close();
                    return true;

                }
            }

            _connection.Close();
            return false;
        }
        /// <summary>
        /// VIP percentage set by checkdesconto; the unticked branch of contazhuL2 also writes it.
        /// </summary>
        Double desconto = 0;
        /// <summary>
        /// Returns true and sets desconto for the first row with this code whose isdesconto is 1,
        /// only when vip is exactly "VIP"; other values always return false. desconto is parsed
        /// with int.Parse, so text such as "10.5" throws.
        /// </summary>
        private bool checkdesconto(String cod, String vip)
        {
            SQLiteConnection _connection = new SQLiteConnection("DataSource =" + dbpath + " ;Version=3;Synchronous = NORMAL"); _connection.Open();
            string sql = "select isdesconto,desconto from produto where cod=@cod ";

            SQLiteCommand cmd = new SQLiteCommand(sql, _connection);
            cmd.Parameters.AddWithValue("@cod", cod);
            SQLiteDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                int isdesconto = int.Parse(reader["isdesconto"].ToString());
                if (vip == "VIP" && isdesconto == 1)
                {
                    desconto = int.Parse(reader["desconto"].ToString());
                    _connection.Close();
                    return true;
                }

            }
            _connection.Close();
            return false;
        }

    }
}
