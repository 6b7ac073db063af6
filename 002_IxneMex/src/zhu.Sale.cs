/*
 * Runs the sales screen of the main form: product entry into the sale grid, checkout, customer
 * lookup, keyboard shortcuts and the menu commands that open other forms. Scanned or typed input
 * goes from button9_Click to handleSPU, then checkcod, then HandleSearch, and matches are added by
 * AddToGrid in a fixed column order that other methods read by index (2 quantity, 4 discount, 5
 * price, 7 and 15 from the product's isento fields, 8 cost). printnow checks the total, may hand
 * the sale to another form based on printer settings, and otherwise fills a new recibo_print from
 * this form's totals and customer fields. Most menu handlers check chaoqiTishi, the role text in
 * zhiwei and Class2.softwareQuanxian before opening a form, and reuse an open instance where one
 * exists. Shared state sits in static Class2 flags and in this form's text boxes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Management;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
namespace IxneMex
{
    public partial class zhu : System.Windows.Forms.Form
    {
     
        /// <summary>
        /// Starts checkout for the current grid and hands it to exactly one receipt or ticket form,
        /// hiding this form when it redirects to TVEpdf or TalaoControl.
        /// </summary>
        public void printnow()
        {
           
            // Runs before the zero-total check, so when Class2.isrempe is set the grid rows are
            // rewritten even if the method then returns without printing.
            RempeNA20();

            Class2.fromtiposhow = false;
            // A blank or zero total ends checkout at once. Non-numeric text would throw from
            // double.Parse, since nothing in this method catches it.
            if (string.IsNullOrEmpty(total.Text.Trim())||double.Parse(total.Text.ToString())==0)
            {
                return;
            }
            // An open recibo_print or TalaoControl is closed first, so the form opened below is a
            // fresh one filled with the current totals.
            if (class4.checkFormOpen("recibo_print"))
            {
                recibo_print r = (recibo_print)Application.OpenForms["recibo_print"]; r.Close();
            }


            if (class4.checkFormOpen("TalaoControl"))
            {
                TalaoControl c = (TalaoControl)Application.OpenForms["TalaoControl"]; c.Close();
            }



            // When Class2.froml4 or isnewFRE is set, both printer-setting redirects are skipped
            // and the sale always goes to recibo_print below.
            if (Class2.froml4)
            {

            }
            else
            {
                if (isnewFRE)
                {
                }
                else
                {
                    // A "1" for the a5recibo setting sends the total to a TVEpdf form and returns,
                    // so no recibo_print is created. This setting is checked before talaoOnline
                    // and wins if both are "1".
                    if (c6.getPrinterPosPath("a5recibo")== "1")
                    {
                        TVEpdf t = new TVEpdf();
                        t.Show();
                        t.txtTotal.Text = total.Text.ToString();
                        t.isfromzhu = true;
                        Hide();
                        return;
                    }
                    if( c6.getPrinterPosPath("talaoOnline") == "1")
                    {
                        // Online ticket mode: the TalaoControl is marked online, its second layout
                        // panel is hidden and it receives the total. This form is hidden until
                        // that form takes over.
                        TalaoControl talaoControl = new TalaoControl();
                        talaoControl.Show();
                        talaoControl.istalaoOnline = true;
                        talaoControl.panel2.Visible = true;
                        talaoControl.label1.Text = "Talao de Venda Online";
                        talaoControl.isfromzhu = true;
                        talaoControl.txtTotal.Text = total.Text.ToString();
                        talaoControl.tableLayoutPanel2.Visible = false;
                        Hide();
                        return;
                    }
                }
            }
                

            recibo_print rp = new recibo_print();
            rp.Show();
            rp.BringToFront();

                
            // Invoice-receipt (FRE) mode recolours the receipt form and hides its checkbox. The
            // language check below replaces the label text set just before it.
            if (isnewFRE)
            {
                rp.BackColor = Color.CadetBlue;
                rp.label8.Text = "FATURA/RECIBO";
                rp.label8.Visible = true;
                rp.checkBox1.Visible = false;
                if (Class4.isZhongwen)
                {
                    rp.label8.Text = "发票/收据FRE[收钱后，提醒客户提供nif ,并开具发票FRE]";
                }
                else
                {
                    rp.label8.Text = "FATURA/RECIBO [Paga e emitter fatura]";
                }
            }


            // Optional stock warning: each grid line is compared with the shop's stock, and every
            // short line is appended to txtAviso, so several shortages build up in one message.
            if (checkEstoque.Checked)
            {

                int cont = dataGridView1.Rows.Count;
                // Every line is checked: the grid has no empty new-row placeholder.
                for (int i = 0; i < cont; i++)
                {

                    string cod = dataGridView1.Rows[i].Cells[0].Value.ToString();
                    string name = dataGridView1.Rows[i].Cells[1].Value.ToString();
                    string qty = dataGridView1.Rows[i].Cells[2].Value.ToString();

                    // Codes containing "semcod" or "projeto" are left out of the stock lookup.
                    if (cod.Contains("semcod")|| cod.Contains("projeto"))
                    {

                    }
                    else
                    {
                        // The stock figure from f3.estoqueBeforeFendian for this code and shop id
                        // is compared with the line quantity. For example, stock 2 against
                        // quantity 3 adds a warning for that product name.
                        double shangpinzai = f3.estoqueBeforeFendian(cod, fendianid.Text);

                        if (shangpinzai < double.Parse(qty))
                        {
                            rp.txtAviso.Visible = true;
                            // getYuyan returning "1" picks the Portuguese warning text, and any
                            // other value picks the Chinese text.
                            if (class4.getYuyan() == "1")
                            {

                                rp.txtAviso.Text = rp.txtAviso.Text + name + " Loja estoque:" + shangpinzai.ToString() + " Escassez! / ";
                            }
                            else
                            {
                                rp.txtAviso.Text = rp.txtAviso.Text + name + " 店库存为" + shangpinzai.ToString() + " 不足；";
                            }

                        }

                    }



                }
            }



            // Totals, discount and the customer name in textBox4 (filled by checkvipcodGood) are
            // copied to the receipt form.
            rp.total.Text = total.Text;
            rp.entrega.Focus();
            rp.comboBox1.Text = textBox4.Text;
            rp.totalsemdesconto.Text = totalsemdesconto.Text;
            rp.totaldesconto.Text = desconto.Text;
            // Speaks the total aloud. Any exception switches Class2.yuyin off, so later checkouts
            // skip speech altogether.
            try
            {
                if (Class2.yuyin)
                {
                    if (string.IsNullOrWhiteSpace(Class2.yuyan))
                    {

                    }
                    else
                    {
                        // Nothing is spoken while the synthesizer is still speaking, so totals are
                        // not queued on top of each other.
                        if (speech.State != System.Speech.Synthesis.SynthesizerState.Speaking)
                        {
                            // Voice names containing "Huihui" get a Chinese phrase. Every other
                            // voice gets the Portuguese phrase with the amount in escudos.
                            if (Class2.yuyan.Contains("Huihui"))
                            {
                                speech.SelectVoice(Class2.yuyan);

                                speech.SpeakAsync("共计 " + total.Text);
                            }
                            else
                            {
                                speech.SelectVoice(Class2.yuyan);
                                speech.SpeakAsync("Total " + total.Text + " escudo");
                            }
                        }
                    }
                }
            }
            catch
            {
                Class2.yuyin = false;
            }



        }

       



        /// <summary>
        /// When Class2.isrempe is set, every grid row gets 1 in column 7 and 20 in column 15.
        /// AddToGrid fills those columns from res.isento and res.isentoMotivoCod, so this overrides
        /// both product values for the whole sale.
        /// </summary>
        void RempeNA20()
        {
            if (Class2.isrempe)
            {
                int rowcont = dataGridView1.Rows.Count;
                for (int i = 0; i < rowcont; i++)
                {
                    dataGridView1.Rows[i].Cells[7].Value = 1;
                    dataGridView1.Rows[i].Cells[15].Value = 20;
                }
                

               
            }
        }


        /// <summary>
        /// After any cell edit, the result of c1.contazhu is refreshed with the state of checkBox1.
        /// Exceptions are swallowed, so a bad edit does not break the grid.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (checkBox1.Checked)
                {
                    c1.contazhu(true);
                }
                else
                {
                    c1.contazhu(false);
                }
            }
            catch
            {

            }
        }

        private void 产品分类显示ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void fullScreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void button5_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Toggles between borderless maximized and a fixed 900x670 window at the top-left corner.
        /// button18 is shown only in full screen.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {


            if (isFullScreen)
            {
                // The window leaves the maximized state first, because a new Size and Location do
                // not take visible effect while it is maximized.
                if (this.WindowState == FormWindowState.Maximized)
                {
                    this.WindowState = FormWindowState.Normal;
                }
                this.Size = new Size(900, 670);// 重新设置窗口大小
                this.Location = new Point(0, 0);
                this.FormBorderStyle = FormBorderStyle.Fixed3D;
                this.button18.Visible = false;
                isFullScreen = false;

            }
            else
            {
                this.FormBorderStyle = FormBorderStyle.None;//窗体样式为无边框
                this.WindowState = FormWindowState.Maximized;
                this.button18.Visible = true;
                isFullScreen = true;
            }

        }

        private void 产品分类界面ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void 语言选择ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Keyboard shortcuts for the sale screen. Each key test is independent, and KeyData
        /// includes modifiers, so Ctrl+P and Ctrl+Z match only those exact combinations.
        /// </summary>
        private void zhu_KeyUp(object sender, KeyEventArgs e)
        {
            // While Class2.loginAnte is set, every key is blocked with a message.
            if (Class2.loginAnte)
            {
                MessageBox.Show("login ante ,nao pode faz nada!");
                return;
            }
            // Space acts only when checkBox3 is unchecked. The Operador role goes to the hold/wait
            // flow in button10_Click, and other roles go to button1_Click.
            if (!checkBox3.Checked)
            {
                if (e.KeyData == Keys.Space)
                {
                    if (zhiwei.Text == "Operador")
                    {
                        button10_Click(sender, e);
                    }
                    else
                    {
                        button1_Click(sender, e);
                    }
                }
            }
            if (e.KeyData == Keys.F9)
            {
                compartilhaToolStripMenuItem_Click(sender, e);
            }
            if (e.KeyData == Keys.F7)
            {
                Form4 f = new Form4();
                f.Show();
            }
            // Tab switches input to textBox1, the product entry box that button9_Click reads.
            // Ctrl+P switches to textBox2 and the other label.
            if (e.KeyData == Keys.Tab)
            {
                textBox1.Visible = true;
                textBox2.Visible = false;
                label17.Visible = true;
                label18.Visible = false;
                textBox1.Focus();
            }
            if (e.KeyData == (Keys.Control | Keys.P))
            {
                textBox2.Visible = true;
                textBox1.Visible = false;
                textBox2.Focus();
                label17.Visible = false;
                label18.Visible = true;
            }
            if (e.KeyData == Keys.F3)
            {
                Button15_Click(sender, e);
            }
            if (e.KeyData == Keys.F4)
            {
                button8_Click(sender, e);
            }
            if (e.KeyData == Keys.F5)
            {
                button10_Click(sender, e);
            }
            // F6 opens the invoice menu for every role except Operador.
            if (e.KeyData == Keys.F6)
            {
                if (zhiwei.Text == "Operador")
                {
                    return;
                }
                FACTURAToolStripMenuItem_Click(sender, e);
            }
            if (e.KeyData == Keys.F1)
            {
                button2_Click(sender, e);
            }
            if (e.KeyData == (Keys.Control | Keys.Z))
            {
                button19_Click_2(sender, e);
            }
            if (e.KeyData == Keys.F8)
            {
                销售额统计ToolStripMenuItem_Click(sender, e);
            }
        }
        

        private void 收银员管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Form2 is shown once: an open instance is brought forward instead of creating a second
        /// one.
        /// </summary>
        private void 收银员数据管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (chaoqiTishi())
            {
                return;
            }

            if (Class2.checkFormOpen("Form2"))
            {
                Form2 f14 = (Form2)Application.OpenForms["Form2"]; f14.Show(); f14.BringToFront();
            }
            else
            {
                Form2 c = new Form2();
                c.Show();
                c.BringToFront();
            }
        }

        private void 经理密码修改ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
       
        private void 客户数据管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (chaoqiTishi())
            {
                return;
            }
            // The Caixa role may not open customer management.
            if (zhiwei.Text == "Caixa")
            {
                MessageBox.Show("sorry,Gerente only,you have no right");
                return;
            }

            if (Class2.checkFormOpen("kehu") )
            {
                kehu f14 = (kehu)Application.OpenForms["kehu"]; f14.Show(); f14.BringToFront();
            }
            else
            {
                kehu f = new kehu();
                f.Show();
                f.BringToFront();
            }
        }

        /// <summary>
        /// Toggles the quantity editor: it closes modificaquanti if it is open, and otherwise opens
        /// it focused on quantity. It needs a current row whose quantity cell is not null.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null)
            {
                return;
            }
            int row = dataGridView1.CurrentRow.Index;
            if (dataGridView1.Rows[row].Cells[2].Value == null )
            {
                return;
            }
            if (class4.checkFormOpen("modificaquanti"))
            {
                modificaquanti ff = (modificaquanti)Application.OpenForms["modificaquanti"]; ff.Close();
            }
            else
            {
                modificaquanti f = new modificaquanti();
                f.Show();
                f.BringToFront();
                f.textBox2.Focus();
                f.textBox2_Click(sender, e);
            }
        }

        private void 库存增加EstoqueAumentaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (chaoqiTishi())
            {
                return;
            }

            // Class2.estoqueRight decides access. Without it, a message in the current language is
            // shown instead.
            if (Class2.estoqueRight)
            {
                Estoque pp = new Estoque();
                pp.Show();
                pp.BringToFront();
            }
            else
            {
                if (class4.getYuyan() == "1")
                {
                    System.Windows.Forms.MessageBox.Show("Você não tem a autoridade de gerenciamento de estoque correspondente!");
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("你没有相应的库存管理权限!");
                }
            }
        }

        private void textBox3_MouseHover(object sender, EventArgs e)
        {
            
        }

        private void textBox3_TextChanged(object sender, EventArgs e)
        {

        }

        private void textBox3_KeyUp(object sender, KeyEventArgs e)
        {

        }
        /// <summary>
        /// Looks up a VIP customer by company id and VIP code in KEHU. On the first matching row it
        /// fills the customer fields, sets label4 to "VIP" and returns true.
        /// </summary>
        bool checkvipcodGood(string item)
        {
            // Blank input returns false without opening a connection.
            if (string.IsNullOrWhiteSpace(item))
            {
                return false;
            }
            SqlConnection conn = new SqlConnection(Class2.connetionString);
            SqlCommand command = new SqlCommand("SELECT name,vipcod,id,tel,movel,nif,point,zheke FROM KEHU where empresaid=@empresaid and vipcod=@vipcod", conn);
            conn.Open();
            command.Parameters.AddWithValue("@empresaid", empresaid.Text ?? "");
            command.Parameters.AddWithValue("@vipcod", item);
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // Reader columns follow the SELECT order: 0 name, 2 id, 5 nif, 6 point, 7
                    // zheke. tel and movel are selected but not read here.
                    string field = reader[0].ToString();
                    string filed1 = reader[2].ToString();//id
                    string nif = reader[5].ToString();
                    string point = reader[6].ToString();
                    string zheke = reader[7].ToString();

                    textBox4.Text = field;
                    id.Text = filed1;
                    this.nif.Text = nif;
                    txtPoint.Text = point;
                    txtZheke.Text = zheke;
                    label4.Text = "VIP";

                    // The connection and command are closed inside the loop because the method
                    // returns on the first row. Later matches for the same code are never read.
                    conn.Close();
                    conn.Dispose();
                    command.Dispose();
                    return true;

                }
            }
            // No matching row leaves the customer fields unchanged and returns false.
            conn.Close();
            conn.Dispose();
            command.Dispose();
            return false;

        }

        private void 修改经理密码ToolStripMenuItem_Click(object sender, EventArgs e)
        {
           // Opens a new uploadtoweb form on every click.
           uploadtoweb f=new uploadtoweb();
            f.Show();
            f.BringToFront();
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Clears the selected customer back to defaults: id "0", tel "0", no picture, and txtZheke
        /// "100" (the same field checkvipcodGood fills from the customer's zheke column).
        /// </summary>
        public void button7_Click(object sender, EventArgs e)
        {
            label4.Text = null;
            textBox4.Text = null;
            id.Text = "0";
            nif.Text = null;
            txtZheke.Text = "100";
            txtPoint.Text = null;
            isclientehasPic = false;
            clientepicpath = "";
            txttel.Text = "0";


        }

        private void panel3_Paint(object sender, PaintEventArgs e)
        {

        }

        private void fendianid_Click(object sender, EventArgs e)
        {
            
        }

        private void fendianid_TextChanged(object sender, EventArgs e)
        {

        }

        private void 销售额统计ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (chaoqiTishi())
            {
                return;
            }

            // Form8 is placed at the top of the screen and centred horizontally. For example, a
            // 1920-wide work area and an 800-wide form give x = 960 - 400 = 560.
            if (Class2.checkFormOpen("Form8"))
            {
                Form8 f14 = (Form8)Application.OpenForms["Form8"];
                f14.Show();//屏幕居中
                int width = Screen.PrimaryScreen.WorkingArea.Width;
                int widthX = f14.Width;
                int localX = (width / 2) - (widthX / 2);
                f14.Location = new Point(localX, 0);
            }
            else
            {
                Form8 f = new Form8();

                f.Show();

                //屏幕顶端居中
                int width = Screen.PrimaryScreen.WorkingArea.Width;
                int widthX = f.Width;
                int localX = (width / 2) - (widthX / 2);
                f.Location = new Point(localX, 0);
            }

        }

        private void 产品管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// An open Tiposhow is brought forward with checkCorSize unchecked. A new one is placed
        /// flush with the top-right corner at x = work-area width minus form width.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            if (class4.checkFormOpen("Tiposhow"))
            {
                Tiposhow ff = (Tiposhow)Application.OpenForms["Tiposhow"]; ; ff.BringToFront(); ff.Show();
                ff.checkCorSize.Checked = false;

            }
            else
            {
                Tiposhow f = new Tiposhow();
                f.Show();
                f.BringToFront();

                int width = Screen.PrimaryScreen.WorkingArea.Width;
            int widthX = f.Width;
                f.Location = new Point(width - widthX, 0);
            }
        }

        /// <summary>
        /// Product entry order: first the SPU barcode search, then checkcod with quantity 1, then
        /// the general search. Each earlier step that handles the input stops the later ones.
        /// </summary>
        public void button9_Click(object sender, EventArgs e)
        {
            string input = textBox1.Text.Trim();

            // handleSPU returns true whenever the barcode search found anything, even if the user
            // cancels its dialog, so the input then goes no further.
            if (handleSPU(input))
            {
                return;
            }

            // A true result from checkcod for the trimmed text and quantity 1 only clears the
            // input box.
            if (checkcod(textBox1.Text.Trim(), 1))
            {
                textBox1.Clear();
                return;
            }

            HandleSearch(input);
        }
        /// <summary>
        /// Shows FormSelectProduct for every barcode hit, even a single one. The chosen product
        /// goes through the three-argument AddToGrid with isfix false, which always adds a new row.
        /// </summary>
        bool handleSPU(string input)
        {
            var list = SQLiteHelper.SearchProductsByBarcode(input);
            if (list.Count == 0) return false;

            using (var f = new IxneMex.NewFolder1.FormSelectProduct(list))
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    //  这里的 SelectedProduct 是 ProductSearchResult 类型
                    AddToGrid(f.SelectedProduct, false, false);
                }
            }
            return true;
        }
        /// <summary>
        /// Blank input does nothing. Otherwise an exact code is tried first, then a broader item
        /// search.
        /// </summary>
        private void HandleSearch(string input)
        {
            if (string.IsNullOrWhiteSpace(input)) return;

            // --- 阶段 1: 精确条码/编号命中 ---
            // 用户扫到的就是某个具体的条码，直接加，不弹窗
            var exactMatch = SQLiteHelper.GetProductByAnyCode(input, Class2.fendianid, Class2.isjiageduli);

            // An exact hit is added with isReletivo true, so the window title notes a related
            // barcode when the returned code differs from what was typed.
            if (exactMatch != null)
            {
                AddToGrid(exactMatch, true);
                return;
            }

            // --- 阶段 2: 搜索 ---
            // 上面没搜到，说明用户可能输了名字，或者输入了一个模糊的词

            var list = SQLiteHelper.SearchProductsByItem(input, Class2.fendianid,Class2.isjiageduli);

            // A single search result is added directly, without a dialog.
            if (list.Count == 1)
            {
                AddToGrid(list[0], false);
            }
            else if (list.Count > 1)
            {
                //  弹窗：以此让用户选
                using (var f = new FormProductSelect(list))
                {
                    // Only an OK with a selection adds a row and clears the box. Cancel selects
                    // the typed text so it can be retyped. Focus returns to textBox1 either way.
                    if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        if (f.SelectedProduct != null)
                        {
                            AddToGrid(f.SelectedProduct, false);
                            textBox1.Clear();
                        }
                    }
                    else
                    {
                        textBox1.SelectAll();
                    }
                    textBox1.Focus();
                }
            }
            else
            {
                // No result at all passes the typed text to SQLiteHelper.goaddPro.
                SQLiteHelper.goaddPro(textBox1.Text.Trim());
            }
        }


        //本地   
        void AddToGrid(ProductSearchResult res, bool isReletivo)
        {
            // The title is cleared when the returned code equals the typed text. For a related
            // code with quanti 6, the title instead names both codes and shows 6 as the related
            // quantity.
            if (res.cod == textBox1.Text.Trim())
            {
                Text = "";
            }
            else
            {
                if (isReletivo)
                {
                    if (Class4.isZhongwen)
                    {
                        Text = res.cod + " 和 " + textBox1.Text + " 是关联条码 对应组合数量是：" + res.quanti;
                    }
                    else
                    {
                        Text = res.cod + " e " + textBox1.Text + " codigo de barra relativo, relativo qty:" + res.quanti;
                    }

                }
            }
            // checkcod is given the product code and its quantity first. Only a false result adds
            // a new row.
            if (checkcod(res.cod, res.quanti))
            {
                textBox1.Clear();
            }
            else
            {
                //  加入表格 
                dataGridView1.Rows.Add(res.cod, res.item, res.quanti, res.preco, 0, res.precox, res.total, res.isento, res.jinjia, res.isdesconto, res.desonto, res.isvendegrosso, res.quantigrosso, res.precogrosso, res.precox, res.isentoMotivoCod, "", res.UOMBase);
                // Scrolls so the row just added, the last one, is visible.
                dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.RowCount - 1;
                textBox1.Clear();
            }


        }
        /// <summary>
        /// Same as the two-argument AddToGrid, except that checkcod is consulted only when isfix is
        /// true. With isfix false a new row is always added.
        /// </summary>
        void AddToGrid(ProductSearchResult res, bool isReletivo,bool isfix)
        {
            if (res.cod == textBox1.Text.Trim())
            {
                Text = "";
            }
            else
            {
                if (isReletivo)
                {
                    if (Class4.isZhongwen)
                    {
                        Text = res.cod + " 和 " + textBox1.Text + " 是关联条码 对应组合数量是：" + res.quanti;
                    }
                    else
                    {
                        Text = res.cod + " e " + textBox1.Text + " codigo de barra relativo, relativo qty:" + res.quanti;
                    }

                }
            }
            if (isfix)
            {
                if (checkcod(res.cod, res.quanti))
                {
                    textBox1.Clear();
                    return;
                }
            }

            // 加入表格
            dataGridView1.Rows.Add(res.cod, res.item, res.quanti, res.preco, 0, res.precox, res.total, res.isento, res.jinjia, res.isdesconto, res.desonto, res.isvendegrosso, res.quantigrosso, res.precogrosso, res.precox, res.isentoMotivoCod, "", res.UOMBase);
            dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.RowCount - 1;

            textBox1.Clear();

        }














        /// <summary>
        /// Hold/wait orders. The basic licence (softwareQuanxian 1) uses the local wait forms,
        /// where an empty grid opens a new localwaitX and a non-empty one reuses localWait. It then
        /// returns without reaching the code below.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {




            if (Class2.softwareQuanxian == 1)
            {
                if (dataGridView1.Rows.Count == 0)
                {
                    IxneMex.localwait.localwaitX f = new IxneMex.localwait.localwaitX(); f.Show(); f.BringToFront(); f.isfromzhu = true;
                }
                else
                {
                    if (Class2.checkFormOpen("localWait"))
                    {
                        IxneMex.localwait.localWait f14 = (IxneMex.localwait.localWait)Application.OpenForms["localWait"]; f14.Show(); f14.BringToFront(); f14.isfromzhu = true;
                    }
                    else
                    {
                        IxneMex.localwait.localWait f = new IxneMex.localwait.localWait(); f.Show(); f.BringToFront(); f.isfromzhu = true;
                    }
                    }
                return;
            }
            //挂单就是临时订单了
            if (Class2.isWaitCountEstoque)
            {
                if (double.Parse(total.Text) == 0)
                {
                    MessageBox.Show("Select pro primerio!");
                    return;
                }
                TalaoControl f = new TalaoControl();
                f.Show();
                f.isfromzhu = true;
                f.tableLayoutPanel2.Visible = false;
                f.txtTotal.Text = total.Text;
                f.isfromzhu = true;
                f.panel1.BackColor = Color.CadetBlue;
                if (Class4.isZhongwen)
                {
                    f.label1.Text = "挂单";
                }
                else
                {
                f.label1.Text = "Talao de Control";
                }
                
                this.Hide();
                return;

            }
            label13.Text = "";
            // Otherwise the Wait form opens on tabPage2 when the total is zero and on tabPage1
            // when there is a sale. An empty total would throw in double.Parse.
            if (double.Parse(this.total.Text) == 0)
            {
                if (class4.checkFormOpen("Wait"))
                {
                    Wait f = (Wait)Application.OpenForms["Wait"]; f.Show(); f.BringToFront(); f.tabControl1.SelectedTab = f.tabPage2; f.isfromres = false;
                }
                else
                {
                    Wait w = new Wait();
                    w.Show();
                    w.BringToFront();
                    w.tabControl1.SelectedTab = w.tabPage2;
                    w.isfromres = false;
                }
            }
            else
            {
                if (class4.checkFormOpen("Wait"))
                {
                    Wait f = (Wait)Application.OpenForms["Wait"]; f.Show(); f.BringToFront(); f.tabControl1.SelectedTab = f.tabPage1; f.isfromres = false;
                }
                else
                {
                    Wait w = new Wait();
                    w.Show();
                    w.BringToFront();
                    w.tabControl1.SelectedTab = w.tabPage1;
                    w.isfromres = false;
                }
            }
        }

        /// <summary>
        /// Checks run in this order: licence level, then chaoqiTishi, then the Caixa role. Each one
        /// that fails shows its message and stops.
        /// </summary>
        private void contaMes月收入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //二级管理判断是否解锁，月收入是二级的
            if (Class2.softwareQuanxian == 1)
            {
                if (Class4.isZhongwen)
                {
                    MessageBox.Show("您是基础版本用户，该功能只对普通版本和高级版本用户开放，请联系技术人员升级开通！");
                }
                else
                {
                    MessageBox.Show("Você é um usuário da versão básica, esta função está disponível apenas para usuários da versão normal e da versão avançada, entre em contato com a equipe técnica para atualizar e abri-la!");
                }

                return;
            }
            if (chaoqiTishi())
            {
                return;
            }
            if (zhiwei.Text == "Caixa")
            {
                MessageBox.Show("sorry,Gerente only,you have no right");
                return;
            }
            Form13 f = new Form13();
            f.Show();
            f.BringToFront();
        }

        private void retorna退回ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            Tui f = new Tui();
            f.Show();
            f.BringToFront();
        }

        private void empresaid_Click(object sender, EventArgs e)
        {

        }

        private void empresaid_TextChanged(object sender, EventArgs e)
        {

        }

        private void total_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each total change opens the serial port, writes a control byte followed by the total
        /// text, and closes the port again. Any port error is ignored, so a missing display does
        /// not affect the sale.
        /// </summary>
        private void total_TextChanged(object sender, EventArgs e)
        {

            try
            {
                serialPort1.Open();
                byte[] cleardata = { 0x0C};
                serialPort1.Write(cleardata, 0, 1);//清零
                serialPort1.Write(total.Text);
                serialPort1.Close();
            }

            catch
            {
            }
            try
            {
                // The running profit is computed only when the operator is admin. Parse errors are
                // swallowed and leave txtLirui as it was.
                if (operador.Text == "admin")
                {
                    txtLirui.Text = jisuanlirui().ToString();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Sums (price column 5 minus cost column 8) times quantity column 2 over all rows,
        /// skipping rows with cost 0. For example, qty 2, price 150, cost 100 adds 100.
        /// </summary>
        double jisuanlirui()
        {
            
            int i = dataGridView1.Rows.Count;
            double zong = 0;
            for (int j = 0; j < i; j++)//循环商品
            {

                double shuliang = double.Parse(dataGridView1.Rows[j].Cells[2].Value.ToString());
                double jiage = double.Parse(dataGridView1.Rows[j].Cells[5].Value.ToString());
                double jinjia = double.Parse(dataGridView1.Rows[j].Cells[8].Value.ToString());
                if (jinjia == 0)
                {
                    continue;
                }
                zong = zong + (jiage - jinjia) * shuliang;
            }
            return zong;
        }

        private void button11_Click(object sender, EventArgs e)
        {
            Form4 f = new Form4(); f.Show();
        }

        private void develista欠账表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Class2.checkFormOpen("Form5"))
            {
                Form5 f14 = (Form5)Application.OpenForms["Form5"]; f14.Show(); f14.BringToFront();
            }
            else
            {
                Form5 f = new Form5();
                f.Show();
                f.BringToFront();
            }
            
        }

        private void reToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The clicked column is recognised by comparing the current cell's value object with the
        /// row's column values. == on object values compares references, not numbers.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.Rows.Count == 0)
            {
                return;
            }

            int row = dataGridView1.CurrentRow.Index;
            // The quantity editor opens before the discount permission check, so every role can
            // reach it.
            if (dataGridView1.Rows[row].Cells[2].Value == dataGridView1.CurrentCell.Value )//quantidade
            {
                button2_Click(sender, e);
            }

            //修改折扣鉴权啊
            if (!Class2.dazhequanxian)
            {
                return;
            }
            // A discount click opens modificaquanti focused on its discount box. Operador is
            // refused, and an already open editor is closed instead.
            if (dataGridView1.Rows[row].Cells[4].Value == dataGridView1.CurrentCell.Value)//desconto metade
            {
                if (zhiwei.Text == "Operador")
                {
                    return;
                }
                if (dataGridView1.CurrentRow == null)
                {
                    return;
                }
                int row11 = dataGridView1.CurrentRow.Index;
                if (dataGridView1.Rows[row11].Cells[2].Value == null)
                {
                    return;
                }
                if (class4.checkFormOpen("modificaquanti"))
                {
                    modificaquanti ff = (modificaquanti)Application.OpenForms["modificaquanti"]; ff.Close();
                }
                else
                {
                    modificaquanti f = new modificaquanti();
                    f.Show();
                    f.BringToFront();
                    f.textBox1.Focus();
                    f.textBox1_Click(sender, e);
                }
          
            }
            //更改价格鉴权
            if (dataGridView1.Rows[row].Cells[5].Value == dataGridView1.CurrentCell.Value)//precoc
            {
                if (zhiwei.Text == "Operador")
                {
                    return;
                }
                
                if (class4.checkFormOpen("modificaquanti"))
                {
                    modificaquanti ff = (modificaquanti)Application.OpenForms["modificaquanti"]; ff.Close();
                }
                else
                {
                    modificaquanti f = new modificaquanti();
                    f.Show();
                    f.BringToFront();
                    f.precocX.Focus();
                    f.precocX_Click(sender, e);
                }
            }
        }

        private void 客户消费统计ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Customer spending stats need a licence above basic and then pass chaoqiTishi.
            if(Class2.softwareQuanxian == 1)
            {
                if (Class4.isZhongwen)
                {
                    MessageBox.Show("您是基础版本用户，该功能只对普通版本和高级版本用户开放，请联系技术人员升级开通！");
                }
                else
                {
                    MessageBox.Show("Você é um usuário da versão básica, esta função está disponível apenas para usuários da versão normal e da versão avançada, entre em contato com a equipe técnica para atualizar e abri-la!");
                }

                return;
            }
            if (chaoqiTishi())
            {
                return;
            }
            Kehuxiaofei f = new Kehuxiaofei();
            f.Show();
            f.BringToFront();
        }

        private void 最低库存警报与修改ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (chaoqiTishi())
            {
                return;
            }

            AvisoEstoque f = new AvisoEstoque();
            f.Show();
            f.BringToFront();
        }

        private void label11_Click(object sender, EventArgs e)
        {

        }

        private void button12_Click(object sender, EventArgs e)
        {
            // Closes every open form except zhu, Form1 and DENGLU. ToArray takes a copy first
            // because closing forms changes Application.OpenForms during the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (form.Name != "zhu" && form.Name!="Form1" && form.Name != "DENGLU")
                    form.Close();
            }
        }

        private void rePRINT重新打印小票ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            reprint f = new reprint();
            f.Show();
            f.BringToFront();
        }

        /// <summary>
        /// Rebuilds local data. The admin chooses between deleting both the product and local
        /// cashier databases or only the product one. Every other user deletes only the product
        /// database.
        /// </summary>
        private async void 更新本地数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
           

            if (operador.Text == "admin")
            {
                string mes;
                if (Class4.isZhongwen)
                {
                    mes = "删除产品和本地收银数据，点是，只更新产品数据点 否";
                }
                else
                {
                    mes = "Excluir os dados do produto e do caixa local, click Sim; para atualizar apenas os dados do produto, pressione Não.";
                }
                DialogResult dr = MessageBox.Show(mes, "DELETE", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    Class2.isdownloadProdutoC = true;
                    // Forcing a collection and waiting for finalizers lets unreferenced database
                    // connection objects release their file handles before File.Delete runs.
                    System.GC.Collect(); System.GC.WaitForPendingFinalizers();
                    System.IO.File.Delete(Directory.GetCurrentDirectory() + "/shuju/shuju.db");
                    
                    System.IO.File.Delete(Directory.GetCurrentDirectory() + "/shuju/shujuLocal.db");
                }
                else
                {
                    Class2.isdownloadProdutoC = true;
                    System.GC.Collect(); System.GC.WaitForPendingFinalizers();
                    System.IO.File.Delete(Directory.GetCurrentDirectory() + "/shuju/shuju.db");
                }
                
            }
            else
            {
                Class2.isdownloadProdutoC = true;
                System.GC.Collect(); System.GC.WaitForPendingFinalizers();
                System.IO.File.Delete(Directory.GetCurrentDirectory() + "/shuju/shuju.db");
            }
            if (Class4.isZhongwen)
            {
                MessageBox.Show("本地数据已经删除！现在开始从云端下载，请保持网络畅通！ ");
            }
            else
            {
                MessageBox.Show("Local data have been delete!,agora vai baixar de Server,por favor nao fecha internet ,ate temina!");
            }
            
            // Two progress forms are placed at the top-right corner and kept on top while data
            // downloads.
            JINDU f1 = new JINDU();
            f1.Show();
            f1.TopMost = true;
            int widthtodown = Screen.PrimaryScreen.WorkingArea.Width;
            int widthX1 = f1.Width;
            f1.Location = new Point(widthtodown - widthX1, 0);

            JINDUuploadrecibo f11 = new JINDUuploadrecibo();
            f11.Show();
            f11.TopMost = true;
            int widthtodown1 = Screen.PrimaryScreen.WorkingArea.Width;
            int widthX11 = f11.Width;
            f11.Location = new Point(widthtodown1 - widthX11, 0);

            
            try
            {
                // A failure downloading customers is ignored, so product syncing still runs.
                class4.downloadKehu();
            }
            catch
            {

            }
            // Waits for the product sync, then shows its message in the window title.
            await cpt.SyncProducts();
            Text = ClassProTongbu.message;
        }
        /// <summary>
        /// Deletes the caixaTongbu rows whose pc column equals this machine's MAC address from
        /// Class2.GetMacAddress.
        /// </summary>
        void ProdutoTongbuDelete()
        {
            //clear your table

            //macaddress
            string macAddress = Class2.GetMacAddress();

            SqlConnection conn = new SqlConnection(Class2.connetionString);
            using (SqlCommand cm = new SqlCommand())
            {
                cm.Connection = conn;
                cm.CommandType = CommandType.Text;
                cm.CommandText = "delete caixaTongbu   where  pc=@pc  ";
                cm.Parameters.AddWithValue("@pc", macAddress ?? "");


                conn.Open();
                cm.ExecuteNonQuery();

                conn.Close();
                conn.Dispose();

            }
        }
      
        private void 使用本地数据收银ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The ?? operator reuses an open form registered under the name "L2" and creates one
            // only when none is open, then brings it forward.
            L2 f = (L2)Application.OpenForms["L2"] ?? new L2(); f.Show(); f.BringToFront();
        }

        /// <summary>
        /// Same licence and chaoqiTishi gates as the other statistics menus. FendianTONGJI is then
        /// placed top-centred.
        /// </summary>
        private void 库存和销量ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Class2.softwareQuanxian == 1)
            {
                if (Class4.isZhongwen)
                {
                    MessageBox.Show("您是基础版本用户，该功能只对普通版本和高级版本用户开放，请联系技术人员升级开通！");
                }
                else
                {
                    MessageBox.Show("Você é um usuário da versão básica, esta função está disponível apenas para usuários da versão normal e da versão avançada, entre em contato com a equipe técnica para atualizar e abri-la!");
                }

                return;
            }
            if (chaoqiTishi())
            {
                return;
            }

            FendianTONGJI f = new FendianTONGJI();
            f.Show();

            int width = Screen.PrimaryScreen.WorkingArea.Width;
            int widthX = f.Width;
            int localX = (width / 2) - (widthX / 2);
            f.Location = new Point(localX, 0);
        }

        private void 收银员密码修改ModificaCodigoDeCaixaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens a new Form14 on every click, with no permission check.
            Form14 f1 = new Form14();
            f1.Show();
        }
    }
}
