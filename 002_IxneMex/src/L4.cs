/*
 * Builds a product-picking sales screen from the local SQLite database. tiposhow1 fills panel1
 * with one button per product category. A category button, the search box or the pager calls
 * allwithtipo, which draws one page of up to 56 product buttons into panel2 and records how many
 * it drew in xfind. When that page is full, countpage works out the page count for the pager, and
 * tipox keeps the category so later pages reuse it. Clicking a product or pressing Enter in
 * textBox1 adds a row to dataGridView1 or raises an existing row's quantity; every row add, row
 * removal or relevant cell edit runs addx, which refreshes per-row prices and the total on
 * button3. button3 then either copies the rows into f1's grid or opens a payment form with the
 * total.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using IxneMex.NewFolder1;

namespace IxneMex
{
    public partial class L4 : Form
    {
        /// <summary>
        /// Category shown last. The pager handlers pass it back to allwithtipo when they load
        /// another page. "NO TIPO" means no category filter.
        /// </summary>
        private string tipox;
        /// <summary>
        /// Raw number of matching products from the last countpage call, used only to build the
        /// window title.
        /// </summary>
        int xp = 0;
        /// <summary>
        /// Number of product buttons the last allwithtipo call drew. Callers compare it with 56: a
        /// full first page may have more pages after it, so they ask countpage for the total;
        /// anything less means a single page.
        /// </summary>
        int xfind = 0;
        /// <summary>
        /// Cart total, rounded to one decimal by addx and shown as button3's text.
        /// </summary>
        private Double xtotal;
        string dbpath = System.IO.Directory.GetCurrentDirectory() + "/shuju/shuju.db";
        /// <summary>
        /// Both forms are looked up by name once, when L4 is constructed. OpenForms returns null
        /// for a name that is not open, so each later use of these fields assumes that form was
        /// already open at that moment.
        /// </summary>
        L2 f1 = (L2)Application.OpenForms["L2"];
        zhu f11 = (zhu)Application.OpenForms["zhu"];
        public L4()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Maximizes the form, builds the category buttons, and when Class4.isZhongwen is set
        /// replaces the texts of button1, label2, button4 and the title with alternative-language
        /// captions.
        /// </summary>
        private void L4_Load(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Maximized;
            tiposhow1();
            if (Class4.isZhongwen)
            {
                button1.Text = "显示所有";
                label2.Text = "数量";
                this.Text = "右击类型显示区可选择下载新数据！F1修改最后一个商品数量！";
                button4.Text = "无码收银[F7]";
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Rebuilds panel1 with one 100x50 button per distinct tipo, in ascending order. Each
        /// button's click loads page 1 of its category with no text filter. The wrap point depends
        /// on panel1.Width, so L4_Resize and the refresh paths call this method again.
        /// </summary>
        public void tiposhow1()
        {
            int x = 0;
            int y = 0;
            panel1.Controls.Clear();
            SQLiteConnection connection = new SQLiteConnection(SQLiteHelper.ConnectionString);
            connection.Open();
            string cmdstr = "SELECT distinct tipo FROM  Produto   order by tipo asc ";
            // With Class2.isjiageduli set, only categories that have at least one row in
            // storeprices are listed. The join has no store filter here, so a price row for any
            // store counts.
            if (Class2.isjiageduli)
            {
                cmdstr = "SELECT distinct tipo FROM  Produto inner join storeprices on produto.cod=storeprices.cod   order by tipo asc ";
            }
            SQLiteCommand command = new SQLiteCommand(cmdstr, connection);
            SQLiteDataReader dr = command.ExecuteReader();
            while (dr.Read())
            {
                var text = dr["tipo"].ToString();
                Button tipobutton = new Button();
                tipobutton.Text = text;

                tipobutton.Font = new Font("Verdana", 8f, System.Drawing.FontStyle.Regular);
                tipobutton.ForeColor = Color.White;
                tipobutton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                tipobutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                tipobutton.FlatAppearance.BorderSize = 1;

                tipobutton.Location = new System.Drawing.Point(x, y);
                tipobutton.Height = 50;
                tipobutton.Width = 100;
                panel1.Controls.Add(tipobutton);
                // The lambda captures this iteration's button and text, so each button loads its
                // own category. allwithtipo must run first, because the xfind test below reads the
                // count that call leaves behind.
                tipobutton.Click += new System.EventHandler((sender, e) =>
                {
                    Button b = sender as Button;
                    allwithtipo(tipobutton.Text, 1, "");
                    tipox = text;
                    // Exactly 56 buttons means the page is full, so countpage gives the real page
                    // count and also shows panel6. With exactly 56 products it returns 1. Any
                    // smaller count sets the pager to 1/1 and hides it.
                    if (xfind == 56)
                    {
                        txtPageAll.Text = countpage(tipobutton.Text, "").ToString();
                        txtPageN.Text = "1";
                    }
                    else
                    {

                        txtPageN.Text = "1";
                        txtPageAll.Text = "1";
                        panel6.Visible = false;
                    }
                });


                // Buttons are placed 101 pixels apart: 100 wide plus a 1-pixel gap. With panel1
                // 635 wide the limit is 545. Buttons go at x = 0, 101, 202, 303, 404 and 505, and
                // the next step to 606 starts a new row 51 pixels lower, so each row holds six.
                x = x + 101;
                if (x >= panel1.Width - 90)
                {
                    x = 0;
                    y = y + 51;
                }
            }
            connection.Close();
        }
        /// <summary>
        /// Counts products matching a category and an item-name substring and returns the number of
        /// 56-item pages. It uses the same four-way choice of SQL as allwithtipo, so the count
        /// agrees with the pages that method loads. As side effects it shows panel6, stores the raw
        /// count in xp and writes it into the title.
        /// </summary>
        public int countpage(string tipo, string itemx)
        {

            int countx = 0;
            xp = 0;
            panel6.Visible = true;
            SQLiteConnection connection = new SQLiteConnection(SQLiteHelper.ConnectionString);
            connection.Open();

            string cmdstr;

            // When Class2.froml4 is set, f11's checkbox decides whether store prices are used;
            // otherwise f1's checkbox does. Checked switches to an inner join on StorePrices for
            // one store, so only products with a price row for that store are counted.
            if (Class2.froml4)
            {
                if (f11.checkPrecoDiferente.Checked)//store价格
                {
                    // The category name is upper-cased before the comparison, so "no tipo" in any
                    // letter case also means every category.
                    if (tipo.ToUpper() == "NO TIPO")
                    {
                        cmdstr = "SELECT count(*) as count FROM  Produto inner join StorePrices  on produto.cod=StorePrices.cod and StorePrices.fendianid=@fendianid and item like @item     ";
                    }
                    else
                    {
                        cmdstr = "SELECT count(*) as count FROM  Produto inner join StorePrices  on produto.cod=StorePrices.cod and StorePrices.fendianid=@fendianid and tipo=@tipo and item like @item order by item asc     ";
                    }
                }
                else
                {
                    if (tipo.ToUpper() == "NO TIPO")
                    {
                        cmdstr = "SELECT count(*) as count FROM  Produto   where item like @item    ";
                    }
                    else
                    {
                        cmdstr = "SELECT count(*) as count FROM  Produto  where tipo=@tipo and item like @item order by item asc     ";
                    }
                }
            }
            else
            {
                if (f1.checkPrecoisDiferente.Checked)//store价格
                {
                    if (tipo.ToUpper() == "NO TIPO")
                    {
                        cmdstr = "SELECT count(*) as count FROM  Produto inner join StorePrices  on produto.cod=StorePrices.cod and StorePrices.fendianid=@fendianid and item like @item     ";
                    }
                    else
                    {
                        cmdstr = "SELECT count(*) as count FROM  Produto inner join StorePrices  on produto.cod=StorePrices.cod and StorePrices.fendianid=@fendianid and tipo=@tipo and item like @item order by item asc     ";
                    }
                }
                else
                {
                    if (tipo.ToUpper() == "NO TIPO")
                    {
                        cmdstr = "SELECT count(*) as count FROM  Produto   where item like @item    ";
                    }
                    else
                    {
                        cmdstr = "SELECT count(*) as count FROM  Produto  where tipo=@tipo and item like @item order by item asc     ";
                    }
                }
            }



            SQLiteCommand command = new SQLiteCommand(cmdstr, connection);
            // Parameters are added only when the chosen SQL names them. The store id is read
            // from Class2.fendianid, also on the froml4 path where the checkbox comes from f11.
            if (cmdstr.Contains("@fendianid"))
            {
                command.Parameters.AddWithValue("@fendianid", Class2.fendianid);
            }
            if (cmdstr.Contains("@tipo"))
            {
                command.Parameters.AddWithValue("@tipo", tipo);
            }
            // @item is always bound. An empty itemx gives "%%", which matches every product whose
            // item is not null. Surrounding spaces are trimmed before the wildcards are added.
            command.Parameters.AddWithValue("@item", "%" + itemx.Trim() + "%");
            SQLiteDataReader dr = command.ExecuteReader();
            while (dr.Read())
            {
                // count(*) returns exactly one row, so this loop runs once and countx holds the
                // total.
                countx = int.Parse(dr["count"].ToString());
                xp = countx;
            }
            connection.Close();
            connection.Dispose();
            // Runs a full garbage collection and waits for finalizers on every count, which blocks
            // the UI thread until they finish.
            GC.Collect();
            GC.WaitForPendingFinalizers();

            this.Text = "find " + xp.ToString() + " pro!";
            // Page count for the pager, at 56 products per page, rounded up. For example, 60
            // matching products give 2 pages and 56 give 1. xp keeps the raw count so the title
            // can show how many products were found.
            return ((countx + 55) / 56);
        }
        /// <summary>
        /// Counts a category with no item filter. The store-price choice always comes from f1's
        /// checkbox, and the store id always comes from f1.fendianid.Text rather than
        /// Class2.fendianid.
        /// </summary>
        private int countP56(string tipo)
        {
            int countx = 0;
            SQLiteConnection connection = new SQLiteConnection(SQLiteHelper.ConnectionString);
            connection.Open();
            string cmdstr;
            if (f1.checkPrecoisDiferente.Checked)//store价格
            {
                if (tipo.ToUpper() == "NO TIPO")
                {
                    cmdstr = "SELECT count(*) as count FROM  Produto inner join StorePrices  on produto.cod=StorePrices.cod and StorePrices.fendianid=@fendianid     ";
                }
                else
                {
                    cmdstr = "SELECT count(*) as count FROM  Produto inner join StorePrices  on produto.cod=StorePrices.cod and StorePrices.fendianid=@fendianid and tipo=@tipo    ";
                }
            }
            else
            {
                if (tipo.ToUpper() == "NO TIPO")
                {
                    cmdstr = "SELECT count(*) as count FROM  Produto       ";
                }
                else
                {
                    cmdstr = "SELECT count(*) as count FROM  Produto  where tipo=@tipo   ";
                }
            }
            SQLiteCommand command = new SQLiteCommand(cmdstr, connection);
            if (cmdstr.Contains("@fendianid"))
            {
                command.Parameters.AddWithValue("@fendianid", f1.fendianid.Text);
            }
            if (cmdstr.Contains("@tipo"))
            {
                command.Parameters.AddWithValue("@tipo", tipo);
            }

            SQLiteDataReader dr = command.ExecuteReader();
            while (dr.Read())
            {
                countx = int.Parse(dr["count"].ToString());
            }
            connection.Close();
            // This returns the count divided by 56 rounded down, where countpage rounds up.
            return (countx / 56);
        }
        /// <summary>
        /// Replaces panel2's contents with page p (1-based) of the products matching tipo and the
        /// itemx substring, sorted by item, with at most 56 per page. Each product gets a 100x170
        /// button with an optional picture and a price label below it. The click handler added here
        /// decides how that product enters the cart. xfind is reset first and counts the buttons
        /// drawn.
        /// </summary>
        private void allwithtipo(string tipo, int p, string itemx)
        {
            int x = 0;
            int y = 0;
            xfind = 0;
            // Disposes the previous page's buttons and their images, walking from the end.
            // Disposing a child control removes it from panel2.Controls, and a forward loop would
            // skip items as the indexes shift.
            for (int ci = panel2.Controls.Count - 1; ci >= 0; ci--)
            {
                Control oldc = panel2.Controls[ci];
                Button oldb = oldc as Button;
                if (oldb != null && oldb.Image != null)
                {
                    oldb.Image.Dispose();
                }
                oldc.Dispose();
            }
            panel2.Controls.Clear();
            SQLiteConnection connection = new SQLiteConnection(SQLiteHelper.ConnectionString);
            connection.Open();
            // Rows skipped before this page, e.g. p = 3 skips 112 products and shows rows 113 to
            // 168. The value is an int built here, which is why it can be concatenated into the
            // SQL text.
            int countx = (p - 1) * 56;
            string cmdstr;

            if (Class2.froml4)
            {
                if (f11.checkPrecoDiferente.Checked)//store价格
                {
                    if (tipo.ToUpper() == "NO TIPO")
                    {
                        // ifnull turns a missing isprecoFix or isentoMotivoCod into 0, so the
                        // parsing below always sees a number for those two columns.
                        cmdstr = "SELECT produto.cod as cod,item,storePrices.preco as preco,tipo,m2,ifnull(isprecoFix,0) isprecoFix,ifnull(isentoMotivoCod,0) isentoMotivoCod FROM  Produto inner join StorePrices  on produto.cod=StorePrices.cod and StorePrices.fendianid=@fendianid  and item like @item  order by item asc  Limit 56  offset " + countx.ToString() + "   ";
                    }
                    else
                    {
                        cmdstr = "SELECT produto.cod as cod,item,StorePrices.preco as preco,tipo,m2,ifnull(isprecoFix,0) isprecoFix,ifnull(isentoMotivoCod,0) isentoMotivoCod  FROM  Produto inner join StorePrices  on produto.cod=StorePrices.cod and StorePrices.fendianid=@fendianid and tipo=@tipo and item like @item order by item asc  Limit 56  offset " + countx.ToString() + "   ";
                    }
                }
                else
                {
                    if (tipo.ToUpper() == "NO TIPO")
                    {
                        cmdstr = "SELECT cod,item,preco,tipo,m2,ifnull(isprecoFix,0) isprecoFix,ifnull(isentoMotivoCod,0) isentoMotivoCod  FROM  Produto where item like @item   order by item asc  Limit 56  offset " + countx.ToString() + "   ";
                    }
                    else
                    {
                        cmdstr = "SELECT cod,item,preco,tipo,m2,ifnull(isprecoFix,0) isprecoFix,ifnull(isentoMotivoCod,0) isentoMotivoCod  FROM  Produto  where tipo=@tipo and item like @item order by item asc  Limit 56  offset " + countx.ToString() + "   ";
                    }
                }
            }
            else
            {
                if (f1.checkPrecoisDiferente.Checked)//store价格
                {
                    if (tipo.ToUpper() == "NO TIPO")
                    {
                        cmdstr = "SELECT produto.cod as cod,item,StorePrices.preco as preco,tipo,m2,ifnull(isprecoFix,0) isprecoFix,ifnull(isentoMotivoCod,0) isentoMotivoCod FROM  Produto inner join StorePrices  on produto.cod=StorePrices.cod and StorePrices.fendianid=@fendianid  and item like @item  order by item asc  Limit 56  offset " + countx.ToString() + "   ";
                    }
                    else
                    {
                        cmdstr = "SELECT produto.cod as cod,item,StorePrices.preco as preco,tipo,m2,ifnull(isprecoFix,0) isprecoFix,ifnull(isentoMotivoCod,0) isentoMotivoCod FROM  Produto inner join StorePrices  on produto.cod=StorePrices.cod and StorePrices.fendianid=@fendianid and tipo=@tipo and item like @item order by item asc  Limit 56  offset " + countx.ToString() + "   ";
                    }
                }
                else
                {
                    if (tipo.ToUpper() == "NO TIPO")
                    {
                        cmdstr = "SELECT cod,item,preco,tipo,m2,ifnull(isprecoFix,0) isprecoFix,ifnull(isentoMotivoCod,0) isentoMotivoCod FROM  Produto where item like @item   order by item asc  Limit 56  offset " + countx.ToString() + "   ";
                    }
                    else
                    {
                        cmdstr = "SELECT cod,item,preco,tipo,m2,ifnull(isprecoFix,0) isprecoFix, ifnull(isentoMotivoCod,0) isentoMotivoCod FROM  Produto  where tipo=@tipo and item like @item order by item asc  Limit 56  offset " + countx.ToString() + "   ";
                    }
                }
            }


            SQLiteCommand command = new SQLiteCommand(cmdstr, connection);
            // As in countpage, only the parameters that the chosen SQL names are added. The store
            // id comes from Class2.fendianid on both the froml4 path and the f1 path.
            if (cmdstr.Contains("@fendianid"))
            {
                command.Parameters.AddWithValue("@fendianid", Class2.fendianid);
            }
            if (cmdstr.Contains("@tipo"))
            {
                command.Parameters.AddWithValue("@tipo", tipo);
            }
            command.Parameters.AddWithValue("@item", "%" + itemx.Trim() + "%");
            SQLiteDataReader dr = command.ExecuteReader();
            while (dr.Read())
            {
                var tipos = dr["tipo"].ToString();
                var item = dr["item"].ToString();
                var cod = dr["cod"].ToString();
                var precox = dr["preco"].ToString();
                var m2 = dr["m2"].ToString();
                var isprecoFix = dr["isprecoFix"].ToString();
                // int.Parse cannot meet a null here because the query already replaced null with 0
                // through ifnull.
                int isentoMotivoCod = int.Parse(dr["isentoMotivoCod"].ToString());
                Button butx = new Button();
                butx.Text = item;
                butx.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
                butx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                butx.FlatAppearance.BorderSize = 0;
                // Products whose isprecoFix is 0 are drawn in dark red text. The click handler
                // below sends the same products to handleSPU instead of adding them directly.
                if (isprecoFix == "0")
                {
                    butx.ForeColor = Color.DarkRed;
                }
                butx.Location = new System.Drawing.Point(x, y);
                butx.Height = 170;
                butx.Width = 100;
                //查找图片
                try
                {
                    // The picture is looked for as pic\<item>.jpg, then as pic\<item>500.jpg. If
                    // neither file loads, the Bitmap constructor throws and the catch gives the
                    // button a silver background with no picture.
                    String filepng = System.IO.Directory.GetCurrentDirectory() + "\\pic\\" + item + ".jpg";
                    String filepng2 = System.IO.Directory.GetCurrentDirectory() + "\\pic\\" + item + "500.jpg";

                    if (System.IO.File.Exists(filepng) == true)
                    {

                        butx.Image = LoadBitmapUnlocked(filepng);
                    }
                    else
                    {

                        butx.Image = LoadBitmapUnlocked(filepng2);
                    }
                    // Scales whichever picture loaded to 100x100 so that it fits above the text at
                    // the bottom of the 170-pixel button.
                    butx.Image = new Bitmap(butx.Image, new Size(100, 100));




                }
                catch
                {
                    butx.BackColor = Color.Silver;

                }

                butx.ImageAlign = ContentAlignment.TopCenter;
                // Click handler for one product. The variables it uses are this row's copies,
                // captured when the button was built. It puts the item name in the title, then
                // picks one of three routes: handleSPU, the m2 form, or the cart grid.
                butx.Click += new System.EventHandler((sender, e) =>
                {
                    this.Text = item;

                    Random r = new Random();
                    string codt = cod + "-" + r.Next(1000, 9999).ToString();

                    // A price of "1" or an isprecoFix of 0 goes to handleSPU with the product
                    // code. If the barcode search behind it finds nothing, it returns false and
                    // nothing is added to the grid.
                    if (precox == "1" || isprecoFix == "0")
                    {
                        if (handleSPU(cod))
                        {
                        }
                    }
                    else
                    {
                        // Products flagged with m2 = "1" open a new m2 form pre-filled with code,
                        // item and price, with isfromL4 set; this grid is not touched here.
                        if (m2 == "1")
                        {
                            IxneMex.m2 s = new IxneMex.m2();
                            s.Show();
                            s.cod.Text = cod;
                            s.item.Text = item;
                            s.preco.Text = precox;
                            s.BringToFront();
                            s.TopMost = true;
                            s.checkBox1.Checked = true;
                            s.isfromL4 = true;
                        }
                        else
                        {
                            // If the code is already in the grid, checkcodE adds 1 to that row's
                            // quantity; otherwise a new row starts at quantity 1.
                            if (checkcodE(cod, 1))
                            {
                            }
                            else
                            {
                                if (isentoMotivoCod == 0)
                                {
                                    // Only item, cod, preco and quanti are given. The remaining
                                    // cells start null, and addx, triggered through RowsAdded,
                                    // fills discount, exemption and the computed columns.
                                    dataGridView1.Rows.Add(item, cod, precox, 1);
                                }
                                else
                                {
                                    // The tenth value lands in Column10 (index 9). addx leaves
                                    // that cell alone once it is non-null, and copyData later
                                    // reads it to decide the exemption flag.
                                    dataGridView1.Rows.Add(item, cod, precox, 1, null, null, null, null, null, isentoMotivoCod);
                                }

                                // Scrolls to the new last row and makes its price cell current.
                                dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.RowCount - 1;

                                dataGridView1.CurrentCell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[2];
                            }
                        }

                    }

                });

                panel2.Controls.Add(butx);
                xfind++;
                System.Windows.Forms.Label priceL = new System.Windows.Forms.Label();
                priceL.Text = "$" + precox;
                priceL.Location = new System.Drawing.Point(x, y + 170);
                panel2.Controls.Add(priceL);
                // Same wrap rule as the category buttons, checked against panel2.Width. Rows are
                // 175 apart: 170 for the button plus room for the price label placed at y + 170.
                x = x + 101;
                if (x >= panel2.Width - 90)
                {
                    x = 0;
                    y = y + 175;
                }
            }

            connection.Close();

        }
        /// <summary>
        /// Scans the grid for a row whose column 1 text equals cod. The first match gets quanti
        /// added to its quantity as a decimal and stored back as text, e.g. "2" plus 1 becomes "3".
        /// Its price cell is then selected and made current, and the method returns true. It
        /// returns false when no row matches, including on an empty grid.
        /// </summary>
        private bool checkcodE(string cod, decimal quanti)
        {
            int countx = dataGridView1.Rows.Count;
            for (var x = 0; x < countx; x++)
            {
                string v = dataGridView1.Rows[x].Cells[1].Value.ToString();
                if (v == cod)
                {
                    // Writing column 3 fires CellValueChanged, so addx recomputes the row and the
                    // total straight after this assignment.
                    dataGridView1.Rows[x].Cells[3].Value = (decimal.Parse(dataGridView1.Rows[x].Cells[3].Value.ToString()) + quanti).ToString();
                    dataGridView1.ClearSelection();
                    dataGridView1.Rows[x].Cells[2].Selected = true;
                    dataGridView1.CurrentCell = dataGridView1.Rows[x].Cells[2];
                    return true;

                }

            }
            return false;
        }
        /// <summary>
        /// Recomputes every row that has a quantity and then the footer totals. Rows with a null
        /// quantity are skipped entirely and add nothing to either total.
        /// </summary>
        private void addx()
        {
            double x = 0;
            double y = 0;
            double xd;
            int count = dataGridView1.Rows.Count;
            for (int i = 0; i < count; i++) if (dataGridView1.Rows[i].Cells[3].Value != null)
            {
                // Writing 0 into a null column 9 or column 6 fires CellValueChanged, which runs
                // addx again before this pass continues. The nested pass finds those cells filled
                // and does not write them, so the nesting stops after one level per filled cell.
                if (dataGridView1.Rows[i].Cells[9].Value == null)
                {
                    dataGridView1.Rows[i].Cells[9].Value = 0;
                }
                if (dataGridView1.Rows[i].Cells[6].Value == null)
                {
                    xd = 0;
                    dataGridView1.Rows[i].Cells[6].Value = 0;
                }
                else
                {
                    xd = double.Parse(dataGridView1.Rows[i].Cells[6].Value.ToString());
                }
                // Column 7 is the discounted unit price: preco × (100 − discount) / 100, rounded
                // to 5 decimals. For example, preco 10 with discount 15 gives 8.5.
                dataGridView1.Rows[i].Cells[7].Value = Math.Round(double.Parse(dataGridView1.Rows[i].Cells[2].Value.ToString()) * (100 - xd) / 100, 5);
                x = x + double.Parse(dataGridView1.Rows[i].Cells[3].Value.ToString());
                // The total adds the unrounded discounted price times quantity, while column 5 is
                // rounded to one decimal per row. The sum of the shown subtotals can therefore
                // differ slightly from button3.
                y = y + double.Parse(dataGridView1.Rows[i].Cells[7].Value.ToString()) * double.Parse(dataGridView1.Rows[i].Cells[3].Value.ToString());
                // Continuing the example with quantity 3: column 5 becomes 25.5, and since the
                // discount is not 0, column 8 shows "25.5" and "15%" on two lines.
                dataGridView1.Rows[i].Cells[5].Value = Math.Round(double.Parse(dataGridView1.Rows[i].Cells[7].Value.ToString()) * double.Parse(dataGridView1.Rows[i].Cells[3].Value.ToString()), 1);
                dataGridView1.Rows[i].Cells[4].Value = "X";
                if (xd == 0)
                {
                    dataGridView1.Rows[i].Cells[8].Value = dataGridView1.Rows[i].Cells[5].Value;
                }
                else
                {
                    dataGridView1.Rows[i].Cells[8].Value = dataGridView1.Rows[i].Cells[5].Value.ToString() + Environment.NewLine + xd.ToString() + "%";
                }

            }
            // Quantities are summed as doubles, so fractional quantities count as they are; e.g.
            // 1.5 plus 2 shows as 3.5.
            TXTQUANTI.Text = Math.Round(x, 1).ToString();
            xtotal = Math.Round(y, 1);
            button3.Text = xtotal.ToString();
        }
        /// <summary>
        /// Copies the file's image into a new Bitmap and disposes the one read from disk, so the
        /// returned image does not keep the picture file open.
        /// </summary>
        private Bitmap LoadBitmapUnlocked(string file_name)
        {
            using (Bitmap bm_temp = new Bitmap(file_name))
            {
                return new Bitmap(bm_temp);
            }

        }

        /// <summary>
        /// Shows the form that opened this one. On the froml4 path the flag is cleared after Res is
        /// shown, so the next opening starts on the f1 path unless it is set again.
        /// </summary>
        private void L4_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (Class2.froml4)
            {
                Res formres = (Res)Application.OpenForms["Res"];
                formres.Show();
                formres.BringToFront();
                Class2.froml4 = false;
            }
            else
            {
                f1.Show();
                f1.BringToFront();
                f1.textBox1.Focus();
            }
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }
        /// <summary>
        /// A click on the "X" button column removes a row, and RowsRemoved then recomputes the
        /// totals. The row index comes from the current cell, not from e.RowIndex.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            int row = dataGridView1.CurrentCell.RowIndex;
            DataGridView dgv = (DataGridView)sender;
            if (dgv.Columns[e.ColumnIndex] is DataGridViewButtonColumn && e.RowIndex >= 0)
            {

                dataGridView1.Rows.RemoveAt(row);

            }
        }

        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // A change in column 2, 3, 6 or 9 (price, quantity, discount, exemption) recomputes
            // the rows that have a quantity and the total through addx.
            if (e.ColumnIndex == 2 || e.ColumnIndex == 3 || e.ColumnIndex == 6 || e.ColumnIndex == 9) addx();
        }

        /// <summary>
        /// Checkout. A total of 0, which includes an empty grid, does nothing. On the froml4 path a
        /// TalaoOnlineJINJIAN form is opened with the total, and this grid and form stay as they
        /// are.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            // button3's text is written by addx from xtotal, so it parses back as a number.
            if (double.Parse(button3.Text) == 0)
            {
                return;
            }
            if (Class2.froml4)
            {

                TalaoOnlineJINJIAN formjin = new TalaoOnlineJINJIAN();

                formjin.Show();
                formjin.BringToFront();
                formjin.txtTotal.Text = button3.Text;


                return;
            }
            // The rows must be copied into f1's grid before f1.button2_Click runs. The form is
            // then hidden, not closed, so L4_FormClosed does not run on this path.
            copyData();
            f1.button2_Click(sender, e);

            L6.isfromL4 = true;
            this.Hide();



        }
        /// <summary>
        /// Rebuilds f1's grid from this one. Every row must already have values in columns 5, 6, 7
        /// and 9, which addx writes for each row with a quantity, because each of those cells is
        /// read with ToString.
        /// </summary>
        private void copyData()
        {

            int countx = dataGridView1.Rows.Count;
            f1.dataGridView1.Rows.Clear();
            for (int i = 0; i < countx; i++)
            {
                string iten = dataGridView1.Rows[i].Cells[0].Value.ToString();
                string cod = dataGridView1.Rows[i].Cells[1].Value.ToString();
                string quanti = dataGridView1.Rows[i].Cells[3].Value.ToString();
                string precoo = dataGridView1.Rows[i].Cells[2].Value.ToString();
                string subtotal = dataGridView1.Rows[i].Cells[5].Value.ToString();
                // Columns are read here by name. Column10 is index 9, desconto is index 6 and
                // precoc is index 7 in this grid's column order.
                int isentoMotivoCod = int.Parse(dataGridView1.Rows[i].Cells["Column10"].Value.ToString());
                string desconto = dataGridView1.Rows[i].Cells["desconto"].Value.ToString();
                string precoc = dataGridView1.Rows[i].Cells["precoc"].Value.ToString();

                if (isentoMotivoCod == 0)
                {
                    // f1's grid takes its columns in a different order from this grid: cod, item,
                    // quanti, preco, desconto, precoc, subtotal, exemption flag, exemption code.
                    // Flag and code are both 0 when there is none.
                    f1.dataGridView1.Rows.Add(cod, iten, quanti, precoo, desconto, precoc, subtotal, 0, 0);
                }
                else
                {
                    f1.dataGridView1.Rows.Add(cod, iten, quanti, precoo, desconto, precoc, subtotal, 1, isentoMotivoCod);
                }
            }
        }
        /// <summary>
        /// Any added row, whether from a product button, AddToGrid or a merge, refreshes the
        /// computed columns and totals.
        /// </summary>
        private void dataGridView1_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            addx();
        }

        private void dataGridView1_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            addx();
        }

        /// <summary>
        /// The category buttons wrap by panel1's width, so they are laid out again after each
        /// resize.
        /// </summary>
        private void L4_Resize(object sender, EventArgs e)
        {
            tiposhow1();
        }

        /// <summary>
        /// Opens a ChangeQ editor for the clicked row. Column 3 edits quantity, column 2 the price
        /// and column 8 the discount, and any ChangeQ already open is closed first. ri tells the
        /// editor which row to update. The editor also gets the discounted price, e.g. price 10
        /// with discount 15 gives 8.5.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (Class2.checkFormOpen("ChangeQ"))
            {

                ChangeQ formChange2 = (ChangeQ)Application.OpenForms["ChangeQ"];
                formChange2.Close();
            }
            if (dataGridView1.CurrentCell == null)
            {
                return;
            }
            int i = dataGridView1.CurrentCell.RowIndex;
            // These reads happen before the column checks, so every non-empty cell used here,
            // including discount in column 6, must already be filled; addx does that for rows with
            // a quantity.
            var quanti = dataGridView1.Rows[i].Cells[3].Value.ToString();
            var cod = dataGridView1.Rows[i].Cells[1].Value.ToString();
            var name = dataGridView1.Rows[i].Cells[0].Value.ToString();
            var deconto = dataGridView1.Rows[i].Cells[6].Value.ToString();
            var precooriginal = dataGridView1.Rows[i].Cells[2].Value.ToString();
            // e.RowIndex of -1 is the header row, which is excluded.
            if (dataGridView1.CurrentCell.ColumnIndex.Equals(3) && e.RowIndex != -1)//第3列
            {
                ChangeQ formChange2 = new ChangeQ();
                formChange2.Show();
                formChange2.TopMost = true;
                formChange2.txtQuanti.Text = quanti;
                formChange2.txtPrecoOriginal.Text = precooriginal;
                formChange2.txtDesconto.Text = deconto;
                formChange2.txtCod.Text = cod;
                formChange2.txtName.Text = name;
                formChange2.ri = i;
                formChange2.txtQuanti.SelectAll();
                formChange2.txtPrecoC.Text = (double.Parse(precooriginal) * (100 - double.Parse(deconto)) / 100).ToString();
                formChange2.conta();
                formChange2.isfromL4 = true;
                formChange2.txtQuanti.Focus();
                formChange2.fordesconto = false;
                formChange2.forpreco = false;
                try
                {
                    formChange2.pictureBox1.Image = LoadBitmapUnlocked(System.IO.Directory.GetCurrentDirectory() + "\\pic\\" + name + ".jpg");
                }
                catch
                {
                }
            }
            // Without Class2.dazhequanxian, only the quantity editor above is available; price and
            // discount clicks stop here.
            if (!Class2.dazhequanxian) { return; }
            if (dataGridView1.CurrentCell.ColumnIndex.Equals(2) && e.RowIndex != -1)//第2列
            {
                ChangeQ formChange2 = new ChangeQ();
                formChange2.Show();
                formChange2.TopMost = true;
                formChange2.txtQuanti.Text = quanti;
                formChange2.txtPrecoOriginal.Text = precooriginal;
                formChange2.txtDesconto.Text = deconto;
                formChange2.txtCod.Text = cod;
                formChange2.txtName.Text = name;
                formChange2.ri = i;
                formChange2.isfromL4 = true;
                formChange2.txtPrecoC.Focus();
                // forpreco true with fordesconto left unset opens ChangeQ in price mode, with
                // txtPrecoC focused and selected.
                formChange2.forpreco = true;
                formChange2.txtPrecoC.Text = (double.Parse(precooriginal) * (100 - double.Parse(deconto)) / 100).ToString();
                formChange2.txtPrecoC.SelectAll();
                formChange2.conta();
                try
                {
                    formChange2.pictureBox1.Image = LoadBitmapUnlocked(System.IO.Directory.GetCurrentDirectory() + "\\pic\\" + name + ".jpg");
                }
                catch
                {
                }
            }

            // Column 8 is the visible "Show" cell, which holds the subtotal and discount text
            // built by addx; clicking it opens the discount editor.
            if (dataGridView1.CurrentCell.ColumnIndex.Equals(8) && e.RowIndex != -1)//第8列
            {
                ChangeQ formChange2 = new ChangeQ();
                formChange2.Show();
                formChange2.TopMost = true;
                formChange2.txtQuanti.Text = quanti;
                formChange2.txtPrecoOriginal.Text = precooriginal;
                formChange2.txtDesconto.Text = deconto;
                formChange2.txtCod.Text = cod;
                formChange2.txtName.Text = name;
                formChange2.ri = i;
                formChange2.txtDesconto.SelectAll();
                formChange2.txtPrecoC.Text = (double.Parse(precooriginal) * (100 - double.Parse(deconto)) / 100).ToString();
                formChange2.isfromL4 = true;

                formChange2.txtDesconto.Focus();
                formChange2.fordesconto = true;
                formChange2.forpreco = false;
                formChange2.conta();
                try
                {
                    formChange2.pictureBox1.Image = LoadBitmapUnlocked(System.IO.Directory.GetCurrentDirectory() + "\\pic\\" + name + ".jpg");
                }
                catch
                {
                }
            }

        }

        /// <summary>
        /// Moves to the next page of tipox with the current search text, wrapping from the last
        /// page to page 1. For example, with 3 pages, page 3 goes back to 1.
        /// </summary>
        private void button19_Click(object sender, EventArgs e)
        {
            try
            {
                int.Parse(txtPageN.Text);
            }
            catch
            {
                txtPageN.Focus();
                return;
            }
            // With a single page showing 1/1, nothing is reloaded.
            if (int.Parse(txtPageN.Text) == int.Parse(txtPageAll.Text) && int.Parse(txtPageAll.Text) == 1)
            {

            }
            else
            {
                if (int.Parse(txtPageN.Text) > int.Parse(txtPageAll.Text))
                {
                    txtPageN.Text = txtPageAll.Text;
                }
                // Only negative values are corrected. A 0 is left as it is; since 0 is below the
                // page count, the next step then loads page 1.
                if (int.Parse(txtPageN.Text) < 0)
                {
                    txtPageN.Text = "1";
                }

                int txtx2 = int.Parse(txtPageN.Text);
                int allx2 = int.Parse(txtPageAll.Text);

                if (txtx2 < allx2)
                {
                    allwithtipo(tipox, txtx2 + 1, textBox1.Text);

                    txtPageN.Text = (txtx2 + 1).ToString();
                }
                else if (txtx2 == allx2)
                {
                    allwithtipo(tipox, 1, textBox1.Text);
                    txtPageN.Text = "1";
                }
            }
        }

        /// <summary>
        /// Moves to the previous page, wrapping from page 1 to the last page. A 0 in the box
        /// matches neither branch below, so nothing is loaded.
        /// </summary>
        private void button17_Click(object sender, EventArgs e)
        {
            try
            {
                int.Parse(txtPageN.Text);
            }
            catch
            {
                txtPageN.Focus();
                return;
            }
            if (int.Parse(txtPageN.Text) == int.Parse(txtPageAll.Text) && int.Parse(txtPageAll.Text) == 1)
            {

            }
            else
            {
                if (int.Parse(txtPageN.Text) > int.Parse(txtPageAll.Text))
                {
                    txtPageN.Text = txtPageAll.Text;
                }
                if (int.Parse(txtPageN.Text) < 0)
                {
                    txtPageN.Text = "1";
                }


                int txtx2 = int.Parse(txtPageN.Text);
                int allx2 = int.Parse(txtPageAll.Text);

                if (txtx2 > 1)
                {
                    allwithtipo(tipox, txtx2 - 1, textBox1.Text);

                    txtPageN.Text = (txtx2 - 1).ToString();
                }
                else if (txtx2 == 1)
                {
                    allwithtipo(tipox, allx2, textBox1.Text);
                    txtPageN.Text = allx2.ToString();
                }
            }
        }

        /// <summary>
        /// Enter jumps to the typed page. Text that is not a number resets the box to "1" without
        /// loading anything, and a number above the page count is lowered to the count.
        /// </summary>
        private void txtPageN_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                try
                {
                    int.Parse(txtPageN.Text);
                }
                catch
                {
                    txtPageN.Focus();
                    txtPageN.Text = "1";
                    return;
                }
                if (int.Parse(txtPageN.Text) > int.Parse(txtPageAll.Text))
                {
                    txtPageN.Text = txtPageAll.Text;
                }
                if (int.Parse(txtPageN.Text) < 0)
                {
                    txtPageN.Text = "1";
                }
                allwithtipo(tipox, int.Parse(txtPageN.Text), textBox1.Text);
            }
        }

        /// <summary>
        /// Shows page 1 of all categories, still filtered by whatever is typed in textBox1. The
        /// pager is then set the same way as after a category click.
        /// </summary>
        private void allProToolStripMenuItem_Click(object sender, EventArgs e)
        {
            allwithtipo("NO TIPO", 1, textBox1.Text);
            tipox = "NO TIPO";
            if (xfind == 56)
            {
                txtPageAll.Text = countpage("NO TIPO", textBox1.Text).ToString();
                txtPageN.Text = "1";
            }
            else
            {

                txtPageN.Text = "1";
                txtPageAll.Text = "1";
            }
        }

        /// <summary>
        /// A right click inside the category area opens the context menu at the pointer position.
        /// </summary>
        private void panel1_MouseClick(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            { 
                case MouseButtons.Right:
                    contextMenuStrip1.Show(panel1, new Point(e.X, e.Y));
                    break;
            }
        }

        /// <summary>
        /// Clears the search text before loading, so the list is every product with no name filter.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            textBox1.Text = "";
            allwithtipo("NO TIPO", 1, textBox1.Text);
            tipox = "NO TIPO";
            if (xfind == 56)
            {
                txtPageAll.Text = countpage("NO TIPO", textBox1.Text).ToString();
                txtPageN.Text = "1";
            }
            else
            {

                txtPageN.Text = "1";
                txtPageAll.Text = "1";
            }
        }

        /// <summary>
        /// Enter first tries the barcode lookup in handleSPU. Only when that finds nothing does the
        /// text go to HandleSearch.
        /// </summary>
        private void textBox1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                string input = textBox1.Text.Trim();
                if (handleSPU(input))
                {
                    return;
                }
                HandleSearch(input);
            }
        }
         /// <summary>
         /// Returns true whenever the barcode search finds any product, even if the selection
         /// dialog is cancelled and nothing is added. That stops the caller from also running a
         /// name search.
         /// </summary>
         private bool handleSPU(string input)
        {
            var products = SQLiteHelper.SearchProductsByBarcode(input);
            if (products.Count == 0) return false;
            using (var form = new FormSelectProduct(products))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    AddToGrid(form.SelectedProduct);
                }
            }
            return true;
        }
        
        /// <summary>
        /// Blank input is ignored. An exact code match is added at once. Otherwise a name search
        /// runs: one hit is added at once, several open a selection dialog, and none passes the
        /// typed text to SQLiteHelper.goaddPro.
        /// </summary>
        private void HandleSearch(string input)
        {
            if (string.IsNullOrWhiteSpace(input)) return;

            ProductSearchResult exactResult = SQLiteHelper.GetProductByAnyCode(input, Class2.fendianid, Class2.isjiageduli);

            if (exactResult != null)
            {
                // Found a direct match
                AddToGrid(exactResult);
            }
            else
            {
                // Perform fuzzy item name search
                var fuzzyResults = SQLiteHelper.SearchProductsByItem(input, Class2.fendianid, Class2.isjiageduli);

                // A single name match is added without a dialog. AddToGrid clears the text box on
                // that path.
                if (fuzzyResults.Count == 1)
                {
                    AddToGrid(fuzzyResults[0]);
                }
                else if (fuzzyResults.Count > 1)
                {
                    using (var selectForm = new FormProductSelect(fuzzyResults))
                    {
                        if (selectForm.ShowDialog() == DialogResult.OK)
                        {
                            if (selectForm.SelectedProduct != null)
                            {
                                AddToGrid(selectForm.SelectedProduct);
                                textBox1.Clear();
                            }
                        }
                        else
                        {
                            // Cancelling the dialog leaves the typed text selected so it can be
                            // overwritten.
                            textBox1.SelectAll();
                        }
                        textBox1.Focus();
                    }
                }
                else
                {
                    SQLiteHelper.goaddPro(textBox1.Text.Trim());
                }
            }
        }
        /// <summary>
        /// Adds a search result to the cart, merging it with an existing row of the same code by
        /// adding res.quanti. When the result's code differs from what was typed, the title shows
        /// both codes and res.quanti.
        /// </summary>
        private void AddToGrid(ProductSearchResult res)
        {
            if (res.cod != textBox1.Text.Trim())
            {
                if (Class4.isZhongwen)
                {
                    this.Text = res.cod + " 和 " + textBox1.Text + " 是关联条码,对应数量是：" + res.quanti.ToString();
                }
                else
                {
                    this.Text = res.cod + " e " + textBox1.Text + " codigo de barra relativo,quanti relativo:" + res.quanti.ToString();
                }
            }

            if (checkcodE(res.cod, res.quanti))
            {
                textBox1.Clear();
            }
            else
            {
                // A new row starts with res.quanti rather than 1, and Column10 gets the result's
                // isentoMotivoCod.
                dataGridView1.Rows.Add(res.item, res.cod, res.preco, res.quanti, null, null, null, null, null, res.isentoMotivoCod);
                dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.RowCount - 1;
                textBox1.Clear();
            }
        }
        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Looks up one product by code, using store prices when the form that opened L4 has its
        /// checkbox set. The first row found is added to the grid with quantity 1, the form
        /// background turns dim grey, and the method returns true. No match returns false.
        /// </summary>
        private bool GetdataP(string cod)
        {
            SQLiteConnection connection = new SQLiteConnection(SQLiteHelper.ConnectionString);
            connection.Open();
            string cmdstr = "select preco,desconto,item,cod,isento,ifnull(isentoMotivoCod,0) isentoMotivoCod from Produto where cod=@cod  ";
            if (Class2.froml4)
            {
                if (f11.checkPrecoDiferente.Checked)
                {
                    cmdstr = "select StorePrices.preco AS preco,desconto,produto.cod as cod,item,isento,ifnull(isentoMotivoCod,0) isentoMotivoCod from Produto inner join StorePrices on produto.cod=@cod and StorePrices.cod=produto.cod and StorePrices.fendianid=@fendianid ";
                }
            }
            else
            {               
                if (f1.checkPrecoisDiferente.Checked)
                {
                    cmdstr = "select StorePrices.preco AS preco,desconto,produto.cod as cod,item,isento,ifnull(isentoMotivoCod,0) isentoMotivoCod from Produto inner join StorePrices on produto.cod=@cod and StorePrices.cod=produto.cod and StorePrices.fendianid=@fendianid ";
                }
            }

            SQLiteCommand command = new SQLiteCommand(cmdstr, connection);
            // A null code is bound as an empty string.
            command.Parameters.AddWithValue("@cod", cod ?? string.Empty);
            if (cmdstr.Contains("@fendianid"))
            {
                // The store id is read from f1.fendianid.Text here, on the froml4 path as well.
                command.Parameters.AddWithValue("@fendianid", f1.fendianid.Text);
            }
            SQLiteDataReader dr = command.ExecuteReader();
                while (dr.Read())
                {
                    double preco = double.Parse(dr["preco"].ToString());

                    int desconto = int.Parse(dr["desconto"].ToString());
                    double subtotal = preco * (100 - desconto) / 100;


                    dataGridView1.Rows.Add(dr["item"], cod, preco, 1, null, null, null, null, null, dr["isentoMotivoCod"].ToString());
                    // The connection is closed inside the loop because the method returns on the
                    // first row.
                    connection.Close();
                    connection.Dispose();
                    this.BackColor = Color.DimGray;
                    return true;
                }
            connection.Close();
            connection.Dispose();
            SQLiteConnection.ClearAllPools();
            return false;
        }
        /// <summary>
        /// Same as GetdataP, but the code is matched against the barcodes table through produto.id;
        /// the added row keeps the scanned code, not produto.cod.
        /// </summary>
        private bool GetdataPbarcodes(string cod)
        {
            SQLiteConnection connection = new SQLiteConnection(SQLiteHelper.ConnectionString);
            connection.Open();
            string cmdstr = "select preco,desconto,item,cod,isento,ifnull(isentoMotivoCod,0) isentoMotivoCod from Produto inner join barcodes on barcode=@cod and produto.id=barcodes.productID ";

            if (Class2.froml4)
            {
                if (f11.checkPrecoDiferente.Checked)
                {
                    cmdstr = "select StorePrices.preco AS preco,desconto,produto.cod as cod,item,isento,ifnull(isentoMotivoCod,0) isentoMotivoCod from Produto inner join barcodes on produto.id=barcodes.productID and barcode= @cod inner join StorePrices on  StorePrices.cod=produto.cod and StorePrices.fendianid=@fendianid ";
                }
            }
            else
            {
                if (f1.checkPrecoisDiferente.Checked)
                {
                    cmdstr = "select StorePrices.preco AS preco,desconto,produto.cod as cod,item,isento,ifnull(isentoMotivoCod,0) isentoMotivoCod from Produto  inner join barcodes on barcode=@cod and produto.id=barcodes.productID inner join StorePrices on   StorePrices.cod=produto.cod and StorePrices.fendianid=@fendianid ";
                }
            }

            SQLiteCommand command = new SQLiteCommand(cmdstr, connection);
            command.Parameters.AddWithValue("@cod", cod ?? string.Empty);
            if (cmdstr.Contains("@fendianid"))
            {
                command.Parameters.AddWithValue("@fendianid", f1.fendianid.Text);
            }
            SQLiteDataReader dr = command.ExecuteReader();

                while (dr.Read())
                {
                    double preco = double.Parse(dr["preco"].ToString());

                    int desconto = int.Parse(dr["desconto"].ToString());
                    double subtotal = preco * (100 - desconto) / 100;


                    dataGridView1.Rows.Add(dr["item"], cod, preco, 1, null, null, null, null, null, dr["isentoMotivoCod"].ToString());
                    connection.Close();
                    connection.Dispose();
                    this.BackColor = Color.DimGray;
                    return true;
                }
            connection.Close();
            connection.Dispose();
            SQLiteConnection.ClearAllPools();
            return false;
        }
        private void button2_Click_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Deletes the caixaTongbu rows on the SQL Server connection whose pc column equals this
        /// machine's MAC address from Class2.GetMacAddress. It returns false if opening the
        /// connection or running the delete throws, and true otherwise.
        /// </summary>
        private bool ProdutoTongbuDelete()
        {
            var mac = Class2.GetMacAddress();
            SqlConnection connection = new SqlConnection(Class2.connetionString);

            try
            {
                connection.Open();
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = connection;
                cmd.CommandType = CommandType.Text;

                cmd.CommandText = "delete caixaTongbu   where  pc=@pc   ";
                cmd.Parameters.AddWithValue("@pc", mac ?? string.Empty);
                cmd.ExecuteNonQuery();
                connection.Close();
                connection.Dispose();
            }
            catch
            {
                connection.Close();
                connection.Dispose();
                return false;

            }
            return true;
        }

        /// <summary>
        /// When the background worker finishes, the category buttons are rebuilt from the database.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            tiposhow1();
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tiposhow1();
        }

        private void button4_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The product sync only runs when the connectivity check reports a connection, and then
        /// its message is shown. Nothing is shown when offline, and the category buttons are not
        /// rebuilt here; the refresh menu item does that.
        /// </summary>
        private async void downloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Verifica conectividade antes do download
            var conn = await NetworkChecker.CheckConnectivityAsync();
            if (conn.isConnected)
            {
                await forceTongbu.SyncProducts(false);
                MessageBox.Show(forceTongbu.message);
            }
        }

        /// <summary>
        /// Empties the cart grid.
        /// </summary>
        private void button2_Click_2(object sender, EventArgs e)
        {
            dataGridView1.Rows.Clear();
        }

        /// <summary>
        /// Opens the L5 form for an item without a code, reusing an open L5 if there is one.
        /// Random.Next excludes its upper bound, so the code is "semcod" followed by 10000 to
        /// 99998.
        /// </summary>
        private void button4_Click_1(object sender, EventArgs e)
        {
            Random random = new Random();
            string s = "semcod" + random.Next(10000, 99999).ToString();
            if (Class2.checkFormOpen("L5"))
            {
                L5 f = (L5)Application.OpenForms["L5"];
                f.Show();
                f.BringToFront();
                f.textBox1.Text = "SEM COD";
                f.textBox2.Text = "";
                f.textBox2.Focus();
                f.isfrommenu = true;
                f.procod = s;
            }
            else
            {
                L5 f = new L5();
                f.Show();
                f.BringToFront();
                f.textBox1.Text = "SEM COD";
                f.textBox2.Text = "";
                f.textBox2.Focus();
                f.isfrommenu = true;
                f.procod = s;
            }
        }

        /// <summary>
        /// KeyPreview is set on the form, so these keys are seen even while a child control has
        /// focus. F7 runs the no-code button. F1 opens the quantity editor for the last grid row.
        /// </summary>
        private void L4_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F7)
            {
                button4_Click_1(sender, e);
            }
            if (e.KeyData == Keys.F1)
            {
                int count = dataGridView1.Rows.Count;
                if (count == 0)
                {
                    return;
                }
                if (Class2.checkFormOpen("ChangeQ"))
                {

                    ChangeQ formChange2 = (ChangeQ)Application.OpenForms["ChangeQ"];
                    formChange2.Close();
                }


                var quanti = dataGridView1.Rows[count - 1].Cells[3].Value.ToString();
                var cod = dataGridView1.Rows[count - 1].Cells[1].Value.ToString();
                var name = dataGridView1.Rows[count - 1].Cells[0].Value.ToString();
                ChangeQ formChange2a = new ChangeQ();
                formChange2a.Show();
                formChange2a.TopMost = true;
                formChange2a.txtQuanti.Text = quanti;
                formChange2a.txtCod.Text = cod;
                formChange2a.txtName.Text = name;
                // ri points at the last row. Unlike CellClick, this path sets no original price,
                // discount or mode flags on ChangeQ.
                formChange2a.ri = count - 1;
                formChange2a.txtQuanti.SelectAll();
                formChange2a.isfromL4 = true;
                try
                {
                    formChange2a.pictureBox1.Image = LoadBitmapUnlocked(System.IO.Directory.GetCurrentDirectory() + "\\pic\\" + name + ".jpg");
                }
                catch
                {
                }
            }

        }

        private void button26_Click(object sender, EventArgs e)
        {
        }


        private void settingUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// With an empty cart, a new localwaitX form is always opened. Otherwise an already open
        /// localWait form is reused, or a new one is created. fromlocalres is set after Show in
        /// every branch.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0)
            {
                localwait.localwaitX f = new localwait.localwaitX();
                f.Show();
                f.BringToFront();
                f.fromlocalres = true;
            }
            else
            {
                if (Class2.checkFormOpen("localWait"))
                {
                    localwait.localWait f = (localwait.localWait)Application.OpenForms["localWait"];
                    f.Show();
                    f.BringToFront();
                    f.fromlocalres = true;
                }
                else
                {
                    localwait.localWait f = new localwait.localWait();
                    f.Show();
                    f.BringToFront();
                    f.fromlocalres = true;

                }
            }

        }

        /// <summary>
        /// Downloads client data through Class4 and then shows a success message in the chosen
        /// language once downloadKehu returns.
        /// </summary>
        private void downloadClienteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Class4 uuu = new Class4();
            uuu.downloadKehu();
            if (Class4.isZhongwen)
            {
                MessageBox.Show("客户数据同步成功！");
            }
            else
            {
                MessageBox.Show("data de Cliente download sucesso!");
            }
        }
    }
}
