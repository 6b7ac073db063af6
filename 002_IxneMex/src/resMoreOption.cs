/*
 * Rebuilds the product grid in panel4 of the open Res form from a SQL query on dbo.produto. The
 * query filters by the category text in rs.comboBox1 plus a cor, size or label value picked in
 * this form's combo boxes. Each combo box handler calls one of allwithCor, allwithSize or
 * allwithLabel, and all three follow one pattern: clear panel4, choose a query according to
 * f1.checkPrecoDiferente (and, for labels, checkGlobal), then lay out one button and one price
 * label per row in a wrapping grid. Clicks add items to rs.dataGridView1 or open price-entry
 * forms, admins get a right-click picture and item menu, and a trailing "+" button opens the
 * produto form.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Drawing;
using System.Threading;


namespace IxneMex
{
    public partial class resMoreOption : Form
    {

        /// <summary>
        /// rs is the open form named "Res", looked up once when this form is constructed. Every
        /// listing method draws into its panel4 and writes to its grid, counters and title panel.
        /// If no form of that name is open at construction time, the lookup yields null and every
        /// later access through rs fails, so Res must be open before this form is created.
        /// </summary>
        Res rs = (Res)Application.OpenForms["Res"];
        /// <summary>
        /// f1 is the open form named "zhu", captured at construction like rs and never looked up
        /// again. Its controls supply empresaid, fendianid, the operator name, the role text in
        /// zhiwei and the checkPrecoDiferente switch used by every query and permission test below.
        /// </summary>
        zhu f1 = (zhu)Application.OpenForms["zhu"];

        public resMoreOption()
        {
            InitializeComponent();
        }

        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            allwithCor(rs.comboBox1.Text, comboBox3.Text);
        }

        /// <summary>
        /// Replaces everything in rs.panel4 with one button and one price label per product of
        /// category tipo whose cor equals cor, sorted by item, optionally followed by a "+" button.
        /// Locals such as item, cod and precox are declared inside the loop body, so each iteration
        /// gets fresh variables and every lambda attached to a button acts on its own row's values
        /// long after this method has returned.
        /// </summary>
        public void allwithCor(string tipo, string cor)
        {

            // Clearing first keeps products from an earlier filter out of the new list. xfind
            // restarts at 0 so that after the loop it equals the number of rows read, and finditem
            // is emptied.
            rs.panel4.Controls.Clear();
            rs.xfind = 0;
            rs.finditem = "";
            // One connection serves the whole call: it stays open through the reader loop and the
            // "+" button step and is closed only at the end of the method.
            SqlConnection con = new SqlConnection(Class2.connetionString);
            con.Open();

            // Top-left corner of the next grid cell. It moves 101 pixels right per product and
            // wraps to a new row 175 pixels lower.
            int locationX = 0;      //集合X坐标
            int locationY = 0;      //集合Y坐标

            SqlCommand cmd;
            // When checkPrecoDiferente is ticked, the price comes from produtoc for the shop in
            // f1.fendianid through an inner join on empresaid and cod, so products with no
            // produtoc row for that shop drop out of the list. Otherwise the preco column of
            // dbo.produto itself is used.
            if (f1.checkPrecoDiferente.Checked)//对应门市preco
            {
                // cod and preco are qualified so that the join reads the code from produto and the
                // price from produtoc. The column order must match the other query, because the
                // loop reads columns 0 to 12 by position.
                cmd = new SqlCommand(" SELECT  tipo,item,produto.cod,produtoc.preco,m2,jinjia,produto.id,isprecoFix,isentoMotivoCod,isdesconto,desonto,detailweb,isnull(title2,'') as title2, isnull(UOMbase,'') as unidade from dbo.produto inner join produtoc on produto.empresaid=@empresaid and produto.empresaid=produtoc.empresaid and fendianid=@fendianid and produto.cod=produtoc.cod  and tipo=@tipo and cor=@cor order by item asc    ", con);
            }
            else
            {
                cmd = new SqlCommand("SELECT  tipo,item,cod,preco,m2,jinjia,produto.id,isprecoFix,isentoMotivoCod,isdesconto,desonto,detailweb,isnull(title2,'') as title2, isnull(UOMbase,'') as unidade from dbo.produto where empresaid=@empresaid  and tipo=@tipo and cor=@cor  order by item asc ", con);
            }
            // All four parameters are added whichever query was chosen; only the join form refers
            // to @fendianid.
            cmd.Parameters.AddWithValue("@empresaid", f1.empresaid.Text);
            cmd.Parameters.AddWithValue("@fendianid", f1.fendianid.Text);
            // A null argument is sent as an empty string, so it matches only products whose tipo
            // or cor is empty instead of leaving a parameter without a value.
            cmd.Parameters.AddWithValue("@tipo", tipo ?? "");
            cmd.Parameters.AddWithValue("@cor", cor ?? "");
            // The reader is disposed when this block ends, before the "+" button is built; the
            // connection itself stays open until the last lines of the method.
            using (IDataReader rd1 = cmd.ExecuteReader())
            {
                while (rd1.Read())
                {
                    // Incremented before any control is built, so xfind counts every row the query
                    // returned.
                    rs.xfind++;
                    // Columns are read by position in SELECT order: 0 tipo, 1 item, 2 cod, 3
                    // price, 4 m2, 5 jinjia, 6 id, 7 isprecoFix, 8 isentoMotivoCod, 9 isdesconto,
                    // 10 desonto, 11 detailweb, 12 title2. The last column, unidade, is read by
                    // name instead.
                    string type = rd1[0].ToString();
                    string item = rd1[1].ToString();
                    string cod = rd1[2].ToString();
                    string precox = rd1[3].ToString();
                    string m2 = rd1[4].ToString();
                    string jinjia = rd1[5].ToString();
                    string idp = rd1[6].ToString();
                    // Both flags go through int.Parse on their text form. A database NULL turns
                    // into an empty string, which int.Parse rejects, and the exception ends the
                    // whole listing part-way through the rows.
                    int isprecofix = int.Parse(rd1[7].ToString());
                    int isentoCod = int.Parse(rd1[8].ToString());
                    string isdesconto = rd1[9].ToString();
                    string desconto = rd1[10].ToString();
                    string detaiweb = rd1[11].ToString();
                    string title2 = rd1[12].ToString();
                    // title2 and unidade are wrapped in isnull in the SQL, so they arrive as empty
                    // strings rather than as DBNull.
                    string unit = rd1["unidade"].ToString();

                    // Each product gets a flat, borderless 100x170 button with its picture at the
                    // top and the item name at the bottom. The price label goes directly below, at
                    // locationY + 170.
                    Button xiangxibutton = new Button();

                    xiangxibutton.ImageAlign = ContentAlignment.TopCenter;
                    xiangxibutton.Location = new Point(locationX, locationY);
                    xiangxibutton.Height = 170;
                    xiangxibutton.Width = 100;
                    xiangxibutton.Text = item;
                    xiangxibutton.TextAlign = ContentAlignment.BottomCenter;
                    xiangxibutton.FlatStyle = FlatStyle.Flat;
                    xiangxibutton.FlatAppearance.BorderSize = 0;

                    // An isprecoFix of 0 draws the caption in dark red. The click handler applies
                    // the same test and sends such products to Form4 instead of adding them
                    // straight to the grid.
                    if (isprecofix == 0)
                    {
                        xiangxibutton.ForeColor = Color.DarkRed;

                    }

                    // The right-click menu is built only when f1.operador reads exactly "admin"
                    // (an ordinal, case-sensitive comparison). Buttons for every other operator
                    // carry no context menu.
                    if (f1.operador.Text == "admin")
                    {
                    //context menu - 右键
                    ContextMenu cm = new ContextMenu();
                    string pic = "";
                    string refreshzhCn = "";
                    string updateitem = "";
                    string addtosunrise7 = "";
                    // Class4.isZhongwen chooses between the Chinese and English captions; the four
                    // actions behind them stay the same either way.
                    if (Class4.isZhongwen)
                    {
                        pic = "设置图片";
                        refreshzhCn = "刷新";
                        updateitem = "更新产品信息";
                        addtosunrise7 = "增加到二手交易平台";

                    }
                    else
                    {
                        pic = "Set pic";
                        refreshzhCn = "Refresh";
                        updateitem = "Update produto";
                        addtosunrise7 = "addtoCV1688";
                    }
                    // Lets the admin pick an image file and shows it on the button at once. It
                    // then writes two resized copies into the local pic folder and uploads both to
                    // the server.
                    cm.MenuItems.Add(new MenuItem(pic, (sender, e) =>
                    {
                        OpenFileDialog openFileDialog1 = new OpenFileDialog();

                        openFileDialog1.Filter = "ALL Files|*.*|JPEGS|*.JPG|Bitmaps|*.bmp|Gifs|*.gif";
                        // FilterIndex is 1-based, so 2 preselects the JPEGS entry rather than all
                        // files.
                        openFileDialog1.FilterIndex = 2;

                        if (openFileDialog1.ShowDialog() == DialogResult.OK)
                        {
                            // The picture is loaded and then redrawn into a new 100x100 bitmap,
                            // which is what the button keeps. The aspect ratio is not preserved,
                            // so a 400x200 picture appears squeezed into a square.
                            xiangxibutton.Image = Image.FromFile(openFileDialog1.FileName);

                            //let图片变小
                            xiangxibutton.Image = new Bitmap(xiangxibutton.Image, new Size(100, 100));
                            xiangxibutton.BackColor = Color.Transparent;

                            // Form3.Image_resize runs twice on the same source file: once writing
                            // pic\<item>500.jpg with 500 and once writing pic\<item>.jpg with
                            // 1000. These are the file names that the listing reads and that
                            // Refresh fetches.
                            Form3 f = new Form3();
                            f.Image_resize(openFileDialog1.FileName, Directory.GetCurrentDirectory() + "\\pic\\" + item + "500.jpg", 500);
                            f.Image_resize(openFileDialog1.FileName, Directory.GetCurrentDirectory() + "\\pic\\" + item + ".jpg", 1000);

                            //upload picture
                            string user = ClassUpload.user;
                            // The upload credentials and server come from ClassUpload, not from
                            // this form.
                            string password = ClassUpload.password;
                            string server = ClassUpload.server;

                            // Each file keeps its local name under the server's images folder for
                            // Class2.empresaid(). Downloads elsewhere in this file build their
                            // folder from f1.empresaid.Text instead.
                            WebClient client = new WebClient();
                            client.Credentials = new NetworkCredential(user, password);

                                // Upload failures are swallowed, so the button already shows the
                                // new picture even if the server never received it. If the first
                                // upload throws, the second one is not attempted.
                                try
                                {
                                    client.UploadFile(server + "/" + Class2.empresaid() + "/images/" + item + ".jpg", Directory.GetCurrentDirectory() + "\\pic\\" + item + ".jpg");

                                    client.UploadFile(server + "/" + Class2.empresaid() + "/images/" + item + "500.jpg", Directory.GetCurrentDirectory() + "\\pic\\" + item + "500.jpg");
                                }
                                catch { }
                        }
                    }));

                    // Replaces the local full-size picture with one rebuilt from the web copy.
                    cm.MenuItems.Add(new MenuItem(refreshzhCn, (sender, e) =>
                    {
                        //删除原来的，从网上下载.
                        string fileLocalPic = Directory.GetCurrentDirectory() + "\\pic\\" + item + ".jpg";

                        // The old file is deleted first so that the load at the end cannot pick it
                        // up.
                        if (File.Exists(fileLocalPic))
                        {
                            File.Delete(fileLocalPic);
                        }
                        // Silver marks the button as waiting for a picture until a new image is
                        // set on it.
                        xiangxibutton.BackColor = Color.Silver;
                        // The web copy fetched is the 500 variant, stored under the catalog site's
                        // folder for f1.empresaid.Text.
                        string locationFileOnWeb = "http://www.catalog.example/" + f1.empresaid.Text + "/images/" + item + "500.jpg";
                        try
                        {
                            // The downloaded bytes are decoded only to check that they form an
                            // image with a nonzero width. Any failure here falls to the empty
                            // catch, leaving the button silver and the local file already deleted.
                            byte[] mybyte = new WebClient().DownloadData(locationFileOnWeb);

                            MemoryStream memory = new MemoryStream(mybyte);
                            System.Drawing.Image img1 = System.Drawing.Image.FromStream(memory);

                            int width = img1.Width;
                            int height = img1.Height;
                            if (width == 0)
                            {
                                //NO picture
                            }
                            else
                            {

                                // Class5.downanpicTIPO receives the item and the web address. The
                                // code then waits one second and reads pic\<item>.jpg from disk,
                                // so the button's picture comes from that local file, not from the
                                // bytes downloaded above.
                                Class5 c = new Class5();
                                c.downanpicTIPO(item, locationFileOnWeb);
                                Thread.Sleep(1000);
                                // LoadBitmapUnlocked belongs to the Res form. Its result is shrunk
                                // to 100x100 here as well.
                                xiangxibutton.Image = (Image)rs.LoadBitmapUnlocked(Directory.GetCurrentDirectory() + "\\pic\\" + item + ".jpg");
                                xiangxibutton.Image = new Bitmap(xiangxibutton.Image, new Size(100, 100));

                            }
                        }
                        catch { }


                    }));
                    // Opens a new produto form and passes the row's produto.id to getinfopro; idp
                    // is the text of column 6 and must parse as a long.
                    cm.MenuItems.Add(new MenuItem(updateitem, (sender, e) =>
                    {
                        produto f = new produto();
                        f.getinfopro(long.Parse(idp), false);
                    }));
                    // Copies the row's item, detailweb, cod and price into a new Seminovo form,
                    // together with the method's tipo argument rather than the row's own tipo
                    // column. It points pathfromres at the local picture and shows that path as
                    // the form's caption.
                    cm.MenuItems.Add(new MenuItem(addtosunrise7, (sender, e) =>
                    {
                       Seminovo f = new Seminovo();
                        f.txtItemp.Text = item;
                        f.txtdescripP.Text = detaiweb;
                        f.txtCodigo.Text = cod;
                        f.tipoP.Text = tipo;
                        f.txtPreco.Text = precox;

                        f.pathfromres = Directory.GetCurrentDirectory() + "\\pic\\" + item + ".jpg";//文件路径
                        f.Show();
                        f.BringToFront();
                        f.Text = f.pathfromres;
                    }));
                    // Attached inside the admin block, so only admin sessions ever get this menu.
                    xiangxibutton.ContextMenu = cm;

                    }

                    // The normal picture source is pic\<item>.jpg under the working directory,
                    // shrunk to 100x100 like the other pictures.
                    try
                    {
                        xiangxibutton.Image = (Image)rs.LoadBitmapUnlocked(Directory.GetCurrentDirectory() + "\\pic\\" + item + ".jpg");
                        xiangxibutton.Image = new Bitmap(xiangxibutton.Image, new Size(100, 100));
                    }
                    catch
                    {

                        // Any failure above, such as a missing file, ends up here. The button
                        // turns silver and the 500 web copy is fetched.
                        xiangxibutton.BackColor = Color.Silver;
                        string locationFileOnWeb = "http://www.catalog.example/" + f1.empresaid.Text + "/images/" + item + "500.jpg";
                        try
                        {
                            byte[] mybyte = new WebClient().DownloadData(locationFileOnWeb);

                            MemoryStream memory = new MemoryStream(mybyte);
                            System.Drawing.Image img1 = System.Drawing.Image.FromStream(memory);

                            int width = img1.Width;
                            int height = img1.Height;
                            // Only a decodable image with nonzero width reaches
                            // Class5.downanpicTIPO. In this pass the button itself is given no
                            // image and stays silver.
                            if (width == 0)
                            {

                                //NO picture

                            }
                            else
                            {
                                //down pic and store pic
                                Class5 c = new Class5();
                                c.downanpicTIPO(item, locationFileOnWeb);
                            }
                        }
                        catch { }
                    }


                    // The button joins panel4 only after its picture and optional menu are set;
                    // its click and hover handlers are attached afterwards.
                    rs.panel4.Controls.Add(xiangxibutton);

                    //label
                    Label l0 = new Label();
                    // The price is shown as a dollar sign followed by the raw text of the price
                    // column, with no number formatting applied.
                    l0.Text = "$" + precox;
                    l0.Font = new Font("Arial", 9, FontStyle.Regular);
                    l0.ForeColor = Color.DarkRed;
                    // The label sits in the same column as its button, starting at the button's
                    // bottom edge.
                    l0.Location = new Point(locationX, locationY + 170);
                    rs.panel4.Controls.Add(l0);

                    //click
                    xiangxibutton.Click += delegate
                    {
                        // A row whose m2 column reads "1" opens a new IxneMex.m2 form, kept on top
                        // and marked isfromres, filled with that row's cod, item, price and
                        // jinjia. This handler never adds such products to the grid.
                        if (m2 == "1")//newm2
                        {
                            IxneMex.m2 f = new IxneMex.m2();
                            f.Show();
                            f.cod.Text = cod;
                            f.item.Text = item;
                            f.preco.Text = precox;
                            f.BringToFront();
                            f.TopMost = true;
                            f.jinjia.Text = jinjia;
                            f.isfromres = true;
                        }
                        else
                        {
                            // A price that parses to exactly 1, or an isprecoFix of 0, opens
                            // Form4. For example, "1.00" takes this path, while "2.50" with
                            // isprecoFix 1 is added directly. The price text must parse as a
                            // double under the current culture, or the click throws.
                            if (Double.Parse(precox) == 1 || isprecofix == 0)//price change，输入价钱
                            {

                                // Class2.checkFormOpen decides whether to reuse the open Form4 or
                                // create a new one. Both branches fill it the same way with item,
                                // price, cod, unit and isfromres, and hide its checkBox1.
                                if (Class2.checkFormOpen("Form4"))
                                {
                                    Form4 f = (Form4)Application.OpenForms["Form4"];
                                    f.Show();
                                    f.BringToFront();
                                    f.checkBox1.Visible = false;
                                    f.textBox2.Text = precox ?? "";
                                    f.textBox1.Text = item;
                                    f.cod = cod;//用来判断空格扫描条码，promotion时插入
                                    f.isfromres = true;

                                    // Focus moves to textBox2, the box that received the price, so
                                    // the operator starts there.
                                    f.textBox2.Focus();

                                    f.txtUOMBase.Text = unit;

                                }
                                else
                                {
                                    Form4 f = new Form4();
                                    f.Show();
                                    f.BringToFront();
                                    f.checkBox1.Visible = false;
                                    f.textBox2.Text = precox ?? "";
                                    f.textBox1.Text = item;
                                    f.cod = cod;//用来判断空格扫描条码，promotion时插入
                                    f.isfromres = true;


                                    f.textBox2.Focus();

                                    f.txtUOMBase.Text = unit;

                                }



                            }
                            else//一般按按钮价钱
                            {
                                //判断是否灰色
                                if (rs.checkcodE(cod, (decimal)1))//是灰色的.不参加
                                {

                                }
                                else
                                {

                                    //回转添加
                                    rs.dataGridView1.Rows.Add(item, cod, //0简称 1 编码
                                                precox, 1,
                                                null, null,
                                                null, null,
                                                null, isentoCod,
                                                unit);


                                    //自动滚行
                                    rs.dataGridView1.FirstDisplayedScrollingRowIndex = rs.dataGridView1.RowCount - 1;
                                    // When rs.checkcodE(cod, 1) is false, the row is appended with
                                    // item, cod, the price, 1, five empty cells, isentoMotivoCod
                                    // and the unit. The grid then scrolls to the last row and cell
                                    // 2, which holds the price, becomes current. When checkcodE is
                                    // true, nothing is added.
                                    rs.dataGridView1.CurrentCell = rs.dataGridView1.Rows[rs.dataGridView1.RowCount - 1].Cells[2];
                                }
                            }
                        }
                    };

                    // Hovering shows rs.panel7 with title2 only when title2 is not blank; a blank
                    // title leaves the panel as it was.
                    xiangxibutton.MouseHover += delegate
                    {


                        if (string.IsNullOrWhiteSpace(title2))
                        {

                        }
                        else
                        {

                            rs.panel7.Visible = true;

                            rs.txttitle.Text = title2;

                        }
                    };

                    //鼠标离开时
                    xiangxibutton.MouseLeave += delegate
                    {
                        // Leaving the button hides panel7 whether or not it was shown, and writes
                        // this product's title2 into txttitle once more.
                        rs.panel7.Visible = false;

                        rs.txttitle.Text = title2;

                    };


                    //设置XY文件
                    locationX += 101;
                    // The next cell must start before panel4.Width - 99. With a 520-pixel panel
                    // the limit is 421, so buttons start at 0, 101, 202, 303 and 404; the next X
                    // would be 505, so X resets to 0 and Y moves down 175.
                    if (locationX >= (rs.panel4.Width - 99))
                    {
                        locationX = 0;
                        locationY += 175;
                    }
                }
            }

            //add buton with just one
            if (f1.zhiwei.Text == "Caixa" || f1.zhiwei.Text == "Operador")
            {
            }
            else
            {

                // Unless f1.zhiwei reads "Caixa" or "Operador", a "+" button goes into the next
                // free cell, which is (0, 0) when the query returned no rows. It is 200 pixels
                // tall against 170 for product buttons and is not counted in xfind.
                Button cbu = new Button();

                cbu.Text = "+";
                cbu.Font = new Font("Verdana", 40, FontStyle.Regular);
                cbu.ForeColor = Color.White;

                cbu.Location = new Point(locationX, locationY);
                cbu.Height = 200;
                cbu.Width = 100;
                cbu.FlatStyle = FlatStyle.Flat;
                cbu.FlatAppearance.BorderSize = 0;


                //click
                cbu.Click += delegate (object sender, EventArgs e)
                {
                    // An already open produto form is reused, and its button13_Click runs with
                    // this click's sender and args. Otherwise a fresh produto form is shown
                    // without that call.
                    if (Class2.checkFormOpen("produto"))
                    {

                        produto f = (produto)Application.OpenForms["produto"];
                        f.Show();

                        //double click to add
                        f.button13_Click(sender, e);

                        // tipo receives this form's own caption (this.Text), not the category text
                        // from rs.comboBox1.
                        f.tipo.Text = this.Text;
                        f.BringToFront();
                    }
                    else
                    {
                        produto f = new produto();
                        f.Show();
                        f.BringToFront();

                        f.tipo.Text = this.Text;

                    }

                };


                rs.panel4.Controls.Add(cbu);

            }
            // Releases the single connection opened at the start, after the reader has already
            // been disposed.
            con.Close();
            con.Dispose();
        }





        /// <summary>
        /// Same listing as allwithCor, but it filters on the size column instead of cor;
        /// comboBox4's handler passes both texts trimmed. Button layout, picture loading, the admin
        /// menu, click routing and the "+" button work the same way.
        /// </summary>
        public void allwithSize(string tipo, string size)
        {

            // As in allwithCor, the panel is emptied and the counter restarted before the query
            // runs, so a query with no rows leaves panel4 holding at most the "+" button.
            rs.panel4.Controls.Clear();
            rs.xfind = 0;
            rs.finditem = "";

            // Opened here and closed only after the "+" button step at the end of the method.
            SqlConnection con = new SqlConnection(Class2.connetionString);
            con.Open();

            int locationX = 0;      //集合X坐标
            int locationY = 0;      //集合Y坐标

            SqlCommand cmd;
            // Same price-source switch: the produtoc join gives the price for f1.fendianid and
            // leaves out products with no produtoc row for that shop.
            if (f1.checkPrecoDiferente.Checked)//对应门市preco
            {
                cmd = new SqlCommand(" SELECT  tipo,item,produto.cod,produtoc.preco,m2,jinjia,produto.id,isprecoFix,isentoMotivoCod,isdesconto,desonto,detailweb,isnull(title2,'') as title2,isnull(UOMbase,'') as unidade  from dbo.produto inner join produtoc on produto.empresaid=@empresaid and produto.empresaid=produtoc.empresaid and fendianid=@fendianid and produto.cod=produtoc.cod  and tipo=@tipo and size=@size order by item asc    ", con);
            }
            else
            {
                // Both size queries return the same columns in the same order as the cor queries,
                // which the positional reads below depend on.
                cmd = new SqlCommand("SELECT  tipo,item,cod,preco,m2,jinjia,produto.id,isprecoFix,isentoMotivoCod,isdesconto,desonto,detailweb,isnull(title2,'') as title2,isnull(UOMbase,'') as unidade from dbo.produto  where empresaid=@empresaid  and tipo=@tipo and size=@size  order by item asc ", con);
            }
            cmd.Parameters.AddWithValue("@empresaid", f1.empresaid.Text);
            cmd.Parameters.AddWithValue("@fendianid", f1.fendianid.Text);
            cmd.Parameters.AddWithValue("@tipo", tipo ?? "");
            // Receives comboBox4's trimmed text; a null is sent as an empty string.
            cmd.Parameters.AddWithValue("@size", size ?? "");
            using (IDataReader rd1 = cmd.ExecuteReader())
            {
                while (rd1.Read())
                {
                    // After the loop, xfind equals the number of rows the size query returned.
                    rs.xfind++;
                    string type = rd1[0].ToString();
                    string item = rd1[1].ToString();
                    string cod = rd1[2].ToString();
                    string precox = rd1[3].ToString();
                    string m2 = rd1[4].ToString();
                    string jinjia = rd1[5].ToString();
                    string idp = rd1[6].ToString();
                    // Same int.Parse requirement as in allwithCor: a NULL in either flag column
                    // stops the listing with an exception.
                    int isprecofix = int.Parse(rd1[7].ToString());
                    int isentoCod = int.Parse(rd1[8].ToString());
                    string isdesconto = rd1[9].ToString();
                    string desconto = rd1[10].ToString();
                    string detaiweb = rd1[11].ToString();
                    string title2 = rd1[12].ToString();
                    string unit = rd1["unidade"].ToString();

                    // Per-row button with the same geometry as allwithCor, so the wrap arithmetic
                    // below is unchanged.
                    Button xiangxibutton = new Button();
                    xiangxibutton.ImageAlign = ContentAlignment.TopCenter;
                    xiangxibutton.Location = new Point(locationX, locationY);
                    xiangxibutton.Height = 170;
                    xiangxibutton.Width = 100;
                    xiangxibutton.Text = item;
                    xiangxibutton.TextAlign = ContentAlignment.BottomCenter;
                    xiangxibutton.FlatStyle = FlatStyle.Flat;
                    xiangxibutton.FlatAppearance.BorderSize = 0;
                    if (isprecofix == 0)
                    {
                        xiangxibutton.ForeColor = Color.DarkRed;

                    }

                    // Only the exact operator text "admin" gets the context menu.
                    if (f1.operador.Text == "admin")
                    {

                    ContextMenu cm = new ContextMenu();
                    string pic = "";
                    string refreshzhCn = "";
                    string updateitem = "";
                    string addtosunrise7 = "";
                    if (Class4.isZhongwen)
                    {
                        pic = "设置图片";
                        refreshzhCn = "刷新";
                        updateitem = "更新产品信息";
                        addtosunrise7 = "增加到二手交易平台";

                    }
                    else
                    {
                        pic = "Set pic";
                        refreshzhCn = "Refresh";
                        updateitem = "Update produto";
                        addtosunrise7 = "addtoCV1688";
                    }
                    // Set pic: shows the chosen file at 100x100, writes the 500 and 1000 copies to
                    // pic, then uploads both.
                    cm.MenuItems.Add(new MenuItem(pic, (sender, e) =>
                    {
                        OpenFileDialog openFileDialog1 = new OpenFileDialog();

                        openFileDialog1.Filter = "ALL Files|*.*|JPEGS|*.JPG|Bitmaps|*.bmp|Gifs|*.gif";
                        openFileDialog1.FilterIndex = 2;

                        // Cancelling the dialog leaves the button and files untouched.
                        if (openFileDialog1.ShowDialog() == DialogResult.OK)
                        {
                            xiangxibutton.Image = Image.FromFile(openFileDialog1.FileName);

                            //let图片变小
                            xiangxibutton.Image = new Bitmap(xiangxibutton.Image, new Size(100, 100));
                            xiangxibutton.BackColor = Color.Transparent;

                            Form3 f = new Form3();
                            f.Image_resize(openFileDialog1.FileName, Directory.GetCurrentDirectory() + "\\pic\\" + item + "500.jpg", 500);
                            f.Image_resize(openFileDialog1.FileName, Directory.GetCurrentDirectory() + "\\pic\\" + item + ".jpg", 1000);

                            //upload picture
                            string user = ClassUpload.user;
                            string password = ClassUpload.password;
                            string server = ClassUpload.server;

                            WebClient client = new WebClient();
                            client.Credentials = new NetworkCredential(user, password);

                                try
                                {
                                    // The remote file names mirror the local ones, so Refresh can
                                    // later fetch <item>500.jpg.
                                    client.UploadFile(server + "/" + Class2.empresaid() + "/images/" + item + ".jpg", Directory.GetCurrentDirectory() + "\\pic\\" + item + ".jpg");

                                    client.UploadFile(server + "/" + Class2.empresaid() + "/images/" + item + "500.jpg", Directory.GetCurrentDirectory() + "\\pic\\" + item + "500.jpg");

                                }
                                catch { }
                        }
                    }));

                    // Refresh deletes pic\<item>.jpg and rebuilds the button picture from the 500
                    // web copy.
                    cm.MenuItems.Add(new MenuItem(refreshzhCn, (sender, e) =>
                    {
                        //删除原来的，从网上下载.
                        string fileLocalPic = Directory.GetCurrentDirectory() + "\\pic\\" + item + ".jpg";

                        if (File.Exists(fileLocalPic))
                        {
                            File.Delete(fileLocalPic);
                        }
                        xiangxibutton.BackColor = Color.Silver;
                        string locationFileOnWeb = "http://www.catalog.example/" + f1.empresaid.Text + "/images/" + item + "500.jpg";
                        try
                        {
                            byte[] mybyte = new WebClient().DownloadData(locationFileOnWeb);

                            MemoryStream memory = new MemoryStream(mybyte);
                            System.Drawing.Image img1 = System.Drawing.Image.FromStream(memory);

                            int width = img1.Width;
                            int height = img1.Height;
                            if (width == 0)
                            {
                                    //NO picture
                            }
                            else
                            {

                                Class5 c = new Class5();
                                // Waits one second after downanpicTIPO before reading the local
                                // file back into the button.
                                c.downanpicTIPO(item, locationFileOnWeb);
                                Thread.Sleep(1000);
                                xiangxibutton.Image = (Image)rs.LoadBitmapUnlocked(Directory.GetCurrentDirectory() + "\\pic\\" + item + ".jpg");
                                xiangxibutton.Image = new Bitmap(xiangxibutton.Image, new Size(100, 100));

                            }
                        }
                        catch { }


                    }));
                    // Opens a new produto form on the row's id.
                    cm.MenuItems.Add(new MenuItem(updateitem, (sender, e) =>
                    {
                    produto f = new produto();
                        f.getinfopro(long.Parse(idp), false);
                    }));
                    // Fills Seminovo with this row's values and the local picture path.
                    cm.MenuItems.Add(new MenuItem(addtosunrise7, (sender, e) =>
                    {
                    Seminovo f = new Seminovo();
                        f.txtItemp.Text = item;
                        f.txtdescripP.Text = detaiweb;
                        f.txtCodigo.Text = cod;
                        f.tipoP.Text = tipo;
                        f.txtPreco.Text = precox;

                        f.pathfromres = Directory.GetCurrentDirectory() + "\\pic\\" + item + ".jpg";//文件路径
                        f.Show();
                        f.BringToFront();
                        f.Text = f.pathfromres;
                    }));
                    xiangxibutton.ContextMenu = cm;

                    }
                    // Local picture first; any failure here leads to the silver fallback and a web
                    // fetch.
                    try
                    {
                        xiangxibutton.Image = (Image)rs.LoadBitmapUnlocked(Directory.GetCurrentDirectory() + "\\pic\\" + item + ".jpg");
                        xiangxibutton.Image = new Bitmap(xiangxibutton.Image, new Size(100, 100));
                    }
                    catch
                    {

                        // Fallback: silver background plus an attempt to fetch the 500 web copy.
                        xiangxibutton.BackColor = Color.Silver;
                        string locationFileOnWeb = "http://www.catalog.example/" + f1.empresaid.Text + "/images/" + item + "500.jpg";
                        try
                        {
                            byte[] mybyte = new WebClient().DownloadData(locationFileOnWeb);

                            MemoryStream memory = new MemoryStream(mybyte);
                            System.Drawing.Image img1 = System.Drawing.Image.FromStream(memory);

                            int width = img1.Width;
                            int height = img1.Height;
                            // A zero-width result skips downanpicTIPO; either way the button gets
                            // no image in this pass.
                            if (width == 0)
                            {

                                //NO picture

                            }
                            else
                            {
                                //down pic and store pic
                                Class5 c = new Class5();
                                c.downanpicTIPO(item, locationFileOnWeb);
                            }
                        }
                        catch { }
                    }

                    // The button enters panel4 in the current cell.
                    rs.panel4.Controls.Add(xiangxibutton);

                    //label
                    Label l0 = new Label();
                    l0.Text = "$" + precox;
                    l0.Font = new Font("Arial", 9, FontStyle.Regular);
                    l0.ForeColor = Color.DarkRed;
                    l0.Location = new Point(locationX, locationY + 170);
                    // The price label goes into the same column as its button.
                    rs.panel4.Controls.Add(l0);

                    //click
                    xiangxibutton.Click += delegate
                    {
                        // m2 equal to "1" opens the IxneMex.m2 form instead of adding to the grid.
                        if (m2 == "1")//newm2
                        {
                            IxneMex.m2 f = new IxneMex.m2();
                            f.Show();
                            f.cod.Text = cod;
                            f.item.Text = item;
                            f.preco.Text = precox;
                            f.BringToFront();
                            f.TopMost = true;
                            f.jinjia.Text = jinjia;
                            f.isfromres = true;
                        }
                        else
                        {
                            // A price of exactly 1 or an isprecoFix of 0 goes to Form4; every
                            // other product goes straight to the grid unless checkcodE blocks it.
                            if (Double.Parse(precox) == 1 || isprecofix == 0)//price change，输入价钱
                            {

                                if (Class2.checkFormOpen("Form4"))
                                {
                                    Form4 f = (Form4)Application.OpenForms["Form4"];
                                    f.Show();
                                    f.BringToFront();
                                    f.checkBox1.Visible = false;
                                    f.textBox2.Text = precox ?? "";
                                    f.textBox1.Text = item;
                                    f.cod = cod;//用来判断空格扫描条码，promotion时插入
                                    f.isfromres = true;

                                    f.textBox2.Focus();

                                    f.txtUOMBase.Text = unit;

                                }
                                else
                                {
                                    Form4 f = new Form4();
                                    f.Show();
                                    f.BringToFront();
                                    f.checkBox1.Visible = false;
                                    f.textBox2.Text = precox ?? "";
                                    f.textBox1.Text = item;
                                    f.cod = cod;//用来判断空格扫描条码，promotion时插入
                                    f.isfromres = true;


                                    f.textBox2.Focus();

                                    f.txtUOMBase.Text = unit;

                                }

                            }
                            else//一般按按钮价钱
                            {
                                //判断是否灰色
                                if (rs.checkcodE(cod, (decimal)1))//是灰色的.不参加
                                {

                                }
                                else
                                {

                                    //回转添加
                                    rs.dataGridView1.Rows.Add(item, cod, //0简称 1 编码
                                                precox, 1,
                                                null, null,
                                                null, null,
                                                null, isentoCod,
                                                unit);


                                    //自动滚行
                                    rs.dataGridView1.FirstDisplayedScrollingRowIndex = rs.dataGridView1.RowCount - 1;
                                    // Makes the price cell of the row just added the current cell,
                                    // after scrolling the grid to that row.
                                    rs.dataGridView1.CurrentCell = rs.dataGridView1.Rows[rs.dataGridView1.RowCount - 1].Cells[2];
                                }
                            }
                        }
                    };

                    // Same hover behaviour: the title panel appears only for a non-blank title2.
                    xiangxibutton.MouseHover += delegate
                    {


                        if (string.IsNullOrWhiteSpace(title2))
                        {

                        }
                        else
                        {

                            rs.panel7.Visible = true;

                            rs.txttitle.Text = title2;

                        }
                    };

                    //鼠标离开时
                    xiangxibutton.MouseLeave += delegate
                    {
                        // Hides the title panel on leave.
                        rs.panel7.Visible = false;

                        rs.txttitle.Text = title2;

                    };


                    //设置XY文件
                    locationX += 101;
                    // Same wrap rule as allwithCor: a new row starts once X reaches panel4.Width -
                    // 99.
                    if (locationX >= (rs.panel4.Width - 99))
                    {
                        locationX = 0;
                        locationY += 175;
                    }
                }
            }

            //add buton with just one
            if (f1.zhiwei.Text == "Caixa" || f1.zhiwei.Text == "Operador")
            {
            }
            else
            {
                // Shown unless the role is "Caixa" or "Operador"; it sits in the cell after the
                // last product.
                Button cbu = new Button();

                cbu.Text = "+";
                cbu.Font = new Font("Verdana", 40, FontStyle.Regular);
                cbu.ForeColor = Color.White;

                cbu.Location = new Point(locationX, locationY);
                cbu.Height = 200;
                cbu.Width = 100;
                cbu.FlatStyle = FlatStyle.Flat;
                cbu.FlatAppearance.BorderSize = 0;


                //click
                cbu.Click += delegate (object sender, EventArgs e)
                {
                    // Reuses an open produto form and runs its button13_Click; otherwise it opens
                    // a new one.
                    if (Class2.checkFormOpen("produto"))
                    {

                        produto f = (produto)Application.OpenForms["produto"];
                        f.Show();

                        //double click to add
                        f.button13_Click(sender, e);

                        // Passes this form's caption as the tipo text.
                        f.tipo.Text = this.Text;
                        f.BringToFront();
                    }
                    else
                    {
                        produto f = new produto();
                        f.Show();
                        f.BringToFront();

                        f.tipo.Text = this.Text;

                    }

                };


                rs.panel4.Controls.Add(cbu);

            }
            // Closes the connection only once the "+" button step is done.
            con.Close();
            con.Dispose();
        }

        /// <summary>
        /// Same listing again, filtered on the label column, with one extra switch: when
        /// checkGlobal is ticked, the category filter is dropped and the label alone selects
        /// products from every tipo. comboBox2's handler passes trimmed texts.
        /// </summary>
        public void allwithLabel(string tipo, string label)
        {
            // Empties panel4 and restarts xfind and finditem, as the other two methods do.
            rs.panel4.Controls.Clear();
            rs.xfind = 0;
            rs.finditem = "";

            SqlConnection con = new SqlConnection(Class2.connetionString);
            con.Open();

            // Grid cursor for this listing, starting at the panel's top-left corner.
            int locationX = 0;      //集合X坐标
            int locationY = 0;      //集合Y坐标

            SqlCommand cmd;
            // Four queries result from two switches: checkPrecoDiferente chooses the produtoc
            // price join, and checkGlobal chooses whether tipo takes part in the filter.
            if (f1.checkPrecoDiferente.Checked)//对应门市preco
            {
                // checkGlobal unticked keeps tipo=@tipo, giving the same shape as the cor and size
                // queries.
                if (!checkGlobal.Checked)//no global
                {
                    cmd = new SqlCommand(" SELECT  tipo,item,produto.cod,produtoc.preco,m2,jinjia,produto.id,isprecoFix,isentoMotivoCod,isdesconto,desonto,detailweb,isnull(title2,'') as title2 , isnull(UOMbase,'') as unidade from dbo.produto inner join produtoc on produto.empresaid=@empresaid and produto.empresaid=produtoc.empresaid and fendianid=@fendianid and produto.cod=produtoc.cod  and tipo=@tipo and label=@label order by item asc    ", con);
                }
                else
                {
                    // Join query without the tipo condition: every product carrying the label that
                    // has a produtoc row for the shop in f1.fendianid.
                    cmd = new SqlCommand(" SELECT  tipo,item,produto.cod,produtoc.preco,m2,jinjia,produto.id,isprecoFix,isentoMotivoCod,isdesconto,desonto,detailweb,isnull(title2,'') as title2, isnull(UOMbase,'') as unidade from dbo.produto inner join produtoc on produto.empresaid=@empresaid and produto.empresaid=produtoc.empresaid and fendianid=@fendianid and produto.cod=produtoc.cod   and label=@label order by item asc    ", con);
                }
            }
            else
            {
                // The same checkGlobal test for the query without the produtoc join.
                if (!checkGlobal.Checked)//no globa
                {
                    cmd = new SqlCommand("SELECT  tipo,item,cod,preco,m2,jinjia,produto.id,isprecoFix,isentoMotivoCod,isdesconto,desonto,detailweb,isnull(title2,'') as title2, isnull(UOMbase,'') as unidade from dbo.produto  where empresaid=@empresaid  and tipo=@tipo and label=@label  order by item asc ", con);
                }
                else
                {
                    // Plain produto query without the tipo condition; @tipo is still supplied but
                    // not referenced.
                    cmd = new SqlCommand("SELECT  tipo,item,cod,preco,m2,jinjia,produto.id,isprecoFix,isentoMotivoCod,isdesconto,desonto,detailweb,isnull(title2,'') as title2, isnull(UOMbase,'') as unidade from dbo.produto  where empresaid=@empresaid   and label=@label  order by item asc ", con);
                }
            }
            cmd.Parameters.AddWithValue("@empresaid", f1.empresaid.Text);
            cmd.Parameters.AddWithValue("@fendianid", f1.fendianid.Text);
            cmd.Parameters.AddWithValue("@tipo", tipo ?? "");
            // Receives comboBox2's trimmed text; a null becomes an empty string.
            cmd.Parameters.AddWithValue("@label", label ?? "");
            using (IDataReader rd1 = cmd.ExecuteReader())
            {
                while (rd1.Read())
                {
                    // Under checkGlobal, xfind can count products from several categories.
                    rs.xfind++;
                    string type = rd1[0].ToString();
                    string item = rd1[1].ToString();
                    string cod = rd1[2].ToString();
                    string precox = rd1[3].ToString();
                    string m2 = rd1[4].ToString();
                    string jinjia = rd1[5].ToString();
                    string idp = rd1[6].ToString();
                    int isprecofix = int.Parse(rd1[7].ToString());
                    int isentoCod = int.Parse(rd1[8].ToString());
                    string isdesconto = rd1[9].ToString();
                    string desconto = rd1[10].ToString();
                    string detaiweb = rd1[11].ToString();
                    string title2 = rd1[12].ToString();
                    string unit = rd1["unidade"].ToString();

                    // The button is built exactly as in the other listings, so mixed-category
                    // results under checkGlobal share one grid.
                    Button xiangxibutton = new Button();
                    xiangxibutton.ImageAlign = ContentAlignment.TopCenter;
                    xiangxibutton.Location = new Point(locationX, locationY);
                    xiangxibutton.Height = 170;
                    xiangxibutton.Width = 100;
                    xiangxibutton.Text = item;
                    xiangxibutton.TextAlign = ContentAlignment.BottomCenter;
                    xiangxibutton.FlatStyle = FlatStyle.Flat;
                    xiangxibutton.FlatAppearance.BorderSize = 0;

                    if (isprecofix == 0)
                    {
                        xiangxibutton.ForeColor = Color.DarkRed;

                    }

                    // The admin menu again depends only on f1.operador.
                    if (f1.operador.Text == "admin")
                    {

                    ContextMenu cm = new ContextMenu();
                    string pic = "";
                    string refreshzhCn = "";
                    string updateitem = "";
                    string addtosunrise7 = "";
                    if (Class4.isZhongwen)
                    {
                        pic = "设置图片";
                        refreshzhCn = "刷新";
                        updateitem = "更新产品信息";
                        addtosunrise7 = "增加到二手交易平台";

                    }
                    else
                    {
                        pic = "Set pic";
                        refreshzhCn = "Refresh";
                        updateitem = "Update produto";
                        addtosunrise7 = "addtoCV1688";
                    }
                    // Set pic: same flow of display, two resized copies and two swallowed-error
                    // uploads.
                    cm.MenuItems.Add(new MenuItem(pic, (sender, e) =>
                    {
                        OpenFileDialog openFileDialog1 = new OpenFileDialog();

                        openFileDialog1.Filter = "ALL Files|*.*|JPEGS|*.JPG|Bitmaps|*.bmp|Gifs|*.gif";
                        openFileDialog1.FilterIndex = 2;

                        if (openFileDialog1.ShowDialog() == DialogResult.OK)
                        {
                            xiangxibutton.Image = Image.FromFile(openFileDialog1.FileName);

                            //let图片变小
                            xiangxibutton.Image = new Bitmap(xiangxibutton.Image, new Size(100, 100));
                            xiangxibutton.BackColor = Color.Transparent;

                            Form3 f = new Form3();
                            f.Image_resize(openFileDialog1.FileName, Directory.GetCurrentDirectory() + "\\pic\\" + item + "500.jpg", 500);
                            f.Image_resize(openFileDialog1.FileName, Directory.GetCurrentDirectory() + "\\pic\\" + item + ".jpg", 1000);

                            //upload picture
                            string user = ClassUpload.user;
                            string password = ClassUpload.password;
                            string server = ClassUpload.server;

                            WebClient client = new WebClient();
                            client.Credentials = new NetworkCredential(user, password);

                                try
                                {
                                    client.UploadFile(server + "/" + Class2.empresaid() + "/images/" + item + ".jpg", Directory.GetCurrentDirectory() + "\\pic\\" + item + ".jpg");

                                    client.UploadFile(server + "/" + Class2.empresaid() + "/images/" + item + "500.jpg", Directory.GetCurrentDirectory() + "\\pic\\" + item + "500.jpg");
                                }
                                catch { }
                        }
                    }));

                    // Refresh: delete the local file, mark the button silver, fetch and check the
                    // web copy, wait one second, reload from disk.
                    cm.MenuItems.Add(new MenuItem(refreshzhCn, (sender, e) =>
                    {
                        //删除原来的，从网上下载.
                        string fileLocalPic = Directory.GetCurrentDirectory() + "\\pic\\" + item + ".jpg";

                        if (File.Exists(fileLocalPic))
                        {
                            File.Delete(fileLocalPic);
                        }
                        xiangxibutton.BackColor = Color.Silver;
                        string locationFileOnWeb = "http://www.catalog.example/" + f1.empresaid.Text + "/images/" + item + "500.jpg";
                        try
                        {
                            byte[] mybyte = new WebClient().DownloadData(locationFileOnWeb);

                            MemoryStream memory = new MemoryStream(mybyte);
                            System.Drawing.Image img1 = System.Drawing.Image.FromStream(memory);

                            int width = img1.Width;
                            int height = img1.Height;
                            if (width == 0)
                            {
                                    //NO picture
                            }
                            else
                            {

                                Class5 c = new Class5();
                                c.downanpicTIPO(item, locationFileOnWeb);
                                Thread.Sleep(1000);
                                xiangxibutton.Image = (Image)rs.LoadBitmapUnlocked(Directory.GetCurrentDirectory() + "\\pic\\" + item + ".jpg");
                                xiangxibutton.Image = new Bitmap(xiangxibutton.Image, new Size(100, 100));

                            }
                        }
                        catch { }


                    }));
                    cm.MenuItems.Add(new MenuItem(updateitem, (sender, e) =>
                    {
                        produto f = new produto();
                        // idp is this row's produto.id text, parsed as a long.
                        f.getinfopro(long.Parse(idp), false);
                    }));
                    cm.MenuItems.Add(new MenuItem(addtosunrise7, (sender, e) =>
                    {
                        Seminovo f = new Seminovo();
                        f.txtItemp.Text = item;
                        f.txtdescripP.Text = detaiweb;
                        f.txtCodigo.Text = cod;
                        // tipoP receives the method's tipo argument, which under checkGlobal need
                        // not match this row's own tipo column.
                        f.tipoP.Text = tipo;
                        f.txtPreco.Text = precox;

                        f.pathfromres = Directory.GetCurrentDirectory() + "\\pic\\" + item + ".jpg";//文件路径
                        f.Show();
                        f.BringToFront();
                        f.Text = f.pathfromres;
                    }));
                    xiangxibutton.ContextMenu = cm;

                    }
                    // Local picture first; the catch turns the button silver and tries the web
                    // copy.
                    try
                    {
                        xiangxibutton.Image = (Image)rs.LoadBitmapUnlocked(Directory.GetCurrentDirectory() + "\\pic\\" + item + ".jpg");
                        xiangxibutton.Image = new Bitmap(xiangxibutton.Image, new Size(100, 100));
                    }
                    catch
                    {

                        xiangxibutton.BackColor = Color.Silver;
                        string locationFileOnWeb = "http://www.catalog.example/" + f1.empresaid.Text + "/images/" + item + "500.jpg";
                        try
                        {
                            byte[] mybyte = new WebClient().DownloadData(locationFileOnWeb);

                            MemoryStream memory = new MemoryStream(mybyte);
                            System.Drawing.Image img1 = System.Drawing.Image.FromStream(memory);

                            int width = img1.Width;
                            int height = img1.Height;
                            if (width == 0)
                            {

                                //NO picture

                            }
                            else
                            {
                                //down pic and store pic
                                Class5 c = new Class5();
                                // Called only when the downloaded image has a nonzero width; the
                                // button keeps its silver background and gets no picture in this
                                // pass.
                                c.downanpicTIPO(item, locationFileOnWeb);
                            }
                        }
                        catch { }
                    }


                    // Adds the button to panel4 in the current cell.
                    rs.panel4.Controls.Add(xiangxibutton);

                    //label
                    Label l0 = new Label();
                    // Price label text, built the same way as in the other listings.
                    l0.Text = "$" + precox;
                    l0.Font = new Font("Arial", 9, FontStyle.Regular);
                    l0.ForeColor = Color.DarkRed;
                    l0.Location = new Point(locationX, locationY + 170);
                    rs.panel4.Controls.Add(l0);

                    //click
                    xiangxibutton.Click += delegate
                    {
                        // m2 rows open the IxneMex.m2 form with this row's values.
                        if (m2 == "1")//newm2
                        {
                            IxneMex.m2 f = new IxneMex.m2();
                            f.Show();
                            f.cod.Text = cod;
                            f.item.Text = item;
                            f.preco.Text = precox;
                            f.BringToFront();
                            f.TopMost = true;
                            f.jinjia.Text = jinjia;
                            f.isfromres = true;
                        }
                        else
                        {
                            // The same price test decides between Form4 and a direct grid add.
                            if (Double.Parse(precox) == 1 || isprecofix == 0)//price change，输入价钱
                            {

                                if (Class2.checkFormOpen("Form4"))
                                {
                                    Form4 f = (Form4)Application.OpenForms["Form4"];
                                    f.Show();
                                    f.BringToFront();
                                    f.checkBox1.Visible = false;
                                    f.textBox2.Text = precox ?? "";
                                    f.textBox1.Text = item;
                                    f.cod = cod;//用来判断空格扫描条码，promotion时插入
                                    f.isfromres = true;

                                    f.textBox2.Focus();

                                    f.txtUOMBase.Text = unit;

                                }
                                else
                                {
                                    Form4 f = new Form4();
                                    f.Show();
                                    f.BringToFront();
                                    f.checkBox1.Visible = false;
                                    f.textBox2.Text = precox ?? "";
                                    f.textBox1.Text = item;
                                    f.cod = cod;//用来判断空格扫描条码，promotion时插入
                                    f.isfromres = true;


                                    f.textBox2.Focus();

                                    f.txtUOMBase.Text = unit;

                                }

                            }
                            else//一般按按钮价钱
                            {
                                //判断是否灰色
                                if (rs.checkcodE(cod, (decimal)1))//是灰色的.不参加
                                {

                                }
                                else
                                {

                                    //回转添加
                                    rs.dataGridView1.Rows.Add(item, cod, //0简称 1 编码
                                                precox, 1,
                                                null, null,
                                                null, null,
                                                null, isentoCod,
                                                unit);


                                    //自动滚行
                                    rs.dataGridView1.FirstDisplayedScrollingRowIndex = rs.dataGridView1.RowCount - 1;
                                    // Selects the price cell of the newly added last row.
                                    rs.dataGridView1.CurrentCell = rs.dataGridView1.Rows[rs.dataGridView1.RowCount - 1].Cells[2];
                                }
                            }
                        }
                    };

                    // Hover shows the title panel when title2 is not blank.
                    xiangxibutton.MouseHover += delegate
                    {


                        if (string.IsNullOrWhiteSpace(title2))
                        {

                        }
                        else
                        {

                            rs.panel7.Visible = true;

                            rs.txttitle.Text = title2;

                        }
                    };

                    //鼠标离开时
                    xiangxibutton.MouseLeave += delegate
                    {
                        // Leave hides it again.
                        rs.panel7.Visible = false;

                        rs.txttitle.Text = title2;

                    };


                    //设置XY文件
                    locationX += 101;
                    // Example: in a 300-pixel panel the limit is 201, so buttons start at 0 and
                    // 101; the next X would be 202, so the third button wraps to a new row.
                    if (locationX >= (rs.panel4.Width - 99))
                    {
                        locationX = 0;
                        locationY += 175;
                    }
                }
            }

            //add buton with just one
            if (f1.zhiwei.Text == "Caixa" || f1.zhiwei.Text == "Operador")
            {
            }
            else
            {
                // Same "+" button rule: it is skipped for the Caixa and Operador roles.
                Button cbu = new Button();

                cbu.Text = "+";
                cbu.Font = new Font("Verdana", 40, FontStyle.Regular);
                cbu.ForeColor = Color.White;

                cbu.Location = new Point(locationX, locationY);
                cbu.Height = 200;
                cbu.Width = 100;
                cbu.FlatStyle = FlatStyle.Flat;
                cbu.FlatAppearance.BorderSize = 0;


                //click
                cbu.Click += delegate (object sender, EventArgs e)
                {
                    // Reuses or opens the produto form, as in the other listings.
                    if (Class2.checkFormOpen("produto"))
                    {
                        produto f = (produto)Application.OpenForms["produto"];
                        f.Show();

                        //double click to add
                        f.button13_Click(sender, e);

                        // Receives this form's caption, even when checkGlobal has mixed several
                        // categories into the list.
                        f.tipo.Text = this.Text;
                        f.BringToFront();
                    }
                    else
                    {
                        produto f = new produto();
                        f.Show();
                        f.BringToFront();

                        f.tipo.Text = this.Text;

                    }

                };


                rs.panel4.Controls.Add(cbu);

            }
            // Closes the connection opened at the start of the method.
            con.Close();
            con.Dispose();
        }



        /// <summary>
        /// Lists the current category's products with the chosen size, with both texts trimmed
        /// before the query.
        /// </summary>
        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            allwithSize(rs.comboBox1.Text.Trim(), comboBox4.Text.Trim());
        }

        /// <summary>
        /// Lists products by the chosen label; whether the category also applies depends on
        /// checkGlobal.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            allwithLabel(rs.comboBox1.Text.Trim(), comboBox2.Text.Trim());
        }

        /// <summary>
        /// Swaps the three captions for Chinese text when Class4.isZhongwen is true; otherwise the
        /// designer captions "Cor", "Size" and "label" stay.
        /// </summary>
        private void resMoreOption_Load(object sender, EventArgs e)
        {
            if (Class4.isZhongwen)
            {
                label3.Text = "颜色";
                label6.Text = "尺寸";

                label1.Text = "标签";
            }
        }
    }
}
