/*
 * Records a finished sale from the sale window f1 into SQL Server, then prints it and resets the
 * window. normalprint and kehudeveprint each open the shared field connectionx and call
 * Insertrecibo first, which takes a receipt number from getnum and stores it in the field num.
 * Every later write (detailrecibo, insertdeve, InsertEtalao, updaterecibonaoenvia) is keyed by
 * that num. normalprint also adjusts batch stock, repairs the local detail copy, may register an
 * electronic talão, sends a notice and picks a print routine. kehudeveprint records the unpaid
 * balance through insertdeve and prints two copies.
 */
using System;

using System.Data;
using RestSharp;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data.SqlClient;
using ESC_POS_USB_NET.Printer;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using PdfiumViewer;
using System.Drawing;
using System.Drawing.Drawing2D;
using Newtonsoft.Json;
namespace IxneMex
{
    public partial class recibo_print : System.Windows.Forms.Form
    {
        /// <summary>
        /// Cash sale path. The steps must keep this order: Insertrecibo, then one detail per cart
        /// row, then the talão, then closing connectionx, then printing. The cart grid in f1 is
        /// read several times, so clearing it has to come last.
        /// </summary>
        private void normalprint()
        {
            // The customer defaults to the sale window. When the sale comes from rs
            // (Class2.fromres), rs's customer replaces it, unless rs.txtid still shows the literal
            // "id".
            string kehuname = f1.textBox4.Text;
            string kehunif = f1.nif.Text;
            string kehuid = f1.id.Text;
            if (Class2.fromres)
            {
                if (rs.txtid.Text == "id") { }
                else
                {
                    kehuname = rs.txtKehu.Text.Trim();
                    kehunif = rs.txtnif.Text;
                    kehuid = rs.txtid.Text;
                }
            }
            // These are current-culture parses of on-screen text, and they throw on empty or
            // non-numeric input before anything is written.
            double total = double.Parse(this.total.Text);
            string datatime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // Loyalty points are a percentage of the total. For example, with a total of 50 and
            // txtjifenbili 2, the point value is 50 * 2 / 100 = 1. Insertrecibo adds it to the
            // customer's KEHU row.
            double point = (total * double.Parse(f1.txtjifenbili.Text) / 100);
            connectionx = new SqlConnection(Class2.connetionString);
            connectionx.Open();
            // retorna 0 marks this as an ordinary sale; kehudeveprint passes 1. When the insert
            // fails, no detail, stock or talão is written. The connection is released, a message
            // is shown in the current language, and the form closes.
            if (Insertrecibo(total, datatime, kehuname, kehunif, kehuid, Class2.fendianid, double.Parse(entrega.Text), f1.operador.Text, 0, payway.Text, point) == false)
            {
                connectionx.Close();
                connectionx.Dispose();
                if (Class4.isZhongwen)
                {
                    MessageBox.Show("服务器紧张，请重试,或者切换到断网模式！");
                }
                else
                {
                    MessageBox.Show("O servidor está ocupado, tente novamente ou usa modo off");
                }
                backgroundWorker2.RunWorkerAsync();
                Close();
            }
            else
            {


                // Rows are walked from last to first. countx is kept for the local-copy check
                // after the loop.
                int countx = f1.dataGridView1.Rows.Count;
                for (int i = countx - 1; i >= 0; i--)
                {
                    // Cart columns by index: 0 code, 1 item name, 2 quantity (rounded to 3
                    // decimals), 3 and 5 the two prices, 4 discount, 7 exemption flag, 15
                    // exemption code. A null in any cell except 15 throws here.
                    string cod = f1.dataGridView1.Rows[i].Cells[0].Value.ToString();
                    string item = f1.dataGridView1.Rows[i].Cells[1].Value.ToString();
                    double quanti = System.Math.Round(double.Parse(f1.dataGridView1.Rows[i].Cells[2].Value.ToString()), 3);
                    double yuanjia = double.Parse(f1.dataGridView1.Rows[i].Cells[5].Value.ToString());
                    double preco = double.Parse(f1.dataGridView1.Rows[i].Cells[3].Value.ToString());
                    double desconto = double.Parse(f1.dataGridView1.Rows[i].Cells[4].Value.ToString());
                    int isento = int.Parse(f1.dataGridView1.Rows[i].Cells[7].Value.ToString());
                    // A missing or null exemption-code cell falls back to "0", and a missing, null
                    // or blank unit falls back to "Unidade/Cada".
                    string isentocod = "0"; try { isentocod = f1.dataGridView1.Rows[i].Cells[15].Value.ToString(); } catch { isentocod = "0"; }
                    string unidade = "Unidade/Cada"; try { unidade = f1.dataGridView1.Rows[i].Cells["unidade"].Value.ToString(); } catch { unidade = "Unidade/Cada"; }
                    if (string.IsNullOrWhiteSpace(unidade) == true) { unidade = "Unidade/Cada"; }


                    //insert detail line recibo
                    if (Class2.isrempe)//催PASSOU ---1x1
                    {
                        // yuanjia (cell 5) and preco (cell 3) are passed in the order of
                        // detailrecibo's parameters preco and yuanjia. As a result, cell 5 is
                        // written to the preco column and cell 3 to the yuanjia column. In the
                        // isrempe mode, every line is stored with isento 1 and code "20", whatever
                        // the row holds.
                        detailrecibo(cod, item, quanti, yuanjia, datatime, preco, Class2.fendianid, f1.fendian.Text, desconto, 1, f1.operador.Text, "20", unidade);
                    }
                    else
                    {
                        detailrecibo(cod, item, quanti, yuanjia, datatime, preco, Class2.fendianid, f1.fendian.Text, desconto, isento, f1.operador.Text, isentocod, unidade);
                    }
                    //end insert detail line
                    //update estoque limit

                    if (Class2.checkExpira)
                    {
                        // Convert.ToString turns a null cell into "", so rows with no batch number
                        // skip this step. Rows with a batch number have their batch stock changed
                        // through cp, on the same open connection.
                        if (Convert.ToString(f1.dataGridView1.Rows[i].Cells["pihao"].Value) == "")
                        {
                            //如果产品不应该有碑号，则可以跳过这一部分
                        }
                        else
                        {
                            string pihao = f1.dataGridView1.Rows[i].Cells["pihao"].Value.ToString();
                            cp.ChangeEstoqueWhenSale(pihao, cod, quanti, connectionx);
                        }
                    }

                    //end update estoque limit
                }
                //insert local recibodetail
                //判断在线插入的details和离线local的details数量是否一样，如果不一样则再次插入一次离线库
                if (clr.getdetailTotalrecibo(num) == countx)
                {
                    //如果一致，则都不进行任何操作

                }
                else
                {
                    // detailrecibo swallows failures of its local copy, so the number of local
                    // lines can fall short of the cart. When the count for num differs from
                    // countx, Uploaddetaillocal copies the details again.
                    clr.Uploaddetaillocal(num, connectionx);
                }


                //新开窗口打开挂单
                if (f1.isnewFRE == true)
                {
                    // An open Form17 is reused, otherwise a new one is created. Both branches load
                    // the same single row for this receipt and open its detail panel.
                    if (Class2.checkFormOpen("Form17") == true)
                    {
                        Form17 frm = (Form17)(Application.OpenForms["Form17"]);
                        frm.Show();
                        frm.BringToFront();
                        frm.tabControl1.SelectedTab = frm.tabPage1;
                        frm.dataGridView11.Rows.Clear();
                        // The row holds num, total, time, operator, 0 and the customer id. After
                        // the Clear it is the only row, so the sort by time and the selection of
                        // row 0 both land on it.
                        frm.dataGridView11.Rows.Add(num, total, datatime, f1.operador.Text, 0, f1.id.Text);
                        frm.dataGridView11.Sort(frm.dataGridView11.Columns[2], System.ComponentModel.ListSortDirection.Descending);
                        frm.dataGridView11.Rows[0].Cells[0].Selected = true;
                        // detailShow reads through connectionx, so this call must stay before the
                        // connection is closed further down.
                        frm.detailShow(num, connectionx);
                        frm.cliente.Text = "";
                        frm.nif.Text = "";
                        frm.tel.Text = "";
                        frm.panel5.Visible = true; frm.nrecibo.Text = num; frm.kehuid.Text = f1.id.Text;
                        frm.button1.Enabled = true;
                        frm.cliente.Focus();

                    }
                    else
                    {
                        Form17 frm = new Form17();
                        frm.Show();
                        frm.BringToFront();
                        frm.tabControl1.SelectedTab = frm.tabPage1;
                        frm.dataGridView11.Rows.Clear();

                        frm.dataGridView11.Rows.Add(num, total, datatime, f1.operador.Text, 0, f1.id.Text);
                        frm.dataGridView11.Sort(frm.dataGridView11.Columns[2], System.ComponentModel.ListSortDirection.Descending);
                        frm.dataGridView11.Rows[0].Cells[0].Selected = true;
                        frm.detailShow(num, connectionx);
                        frm.cliente.Text = "";
                        frm.nif.Text = "";
                        frm.tel.Text = "";
                        frm.panel5.Visible = true; frm.nrecibo.Text = num; frm.kehuid.Text = f1.id.Text;
                        frm.button1.Enabled = true;
                        frm.cliente.Focus();
                    }
                }

                //insert talao
                if (checktalaooffline.Checked == true)
                {
                    //E factura tem que inserir no OLD table 不然将odds表内的数字加1用来下次insert

                    if (InsertEtalao(num, double.Parse(this.total.Text), connectionx) == true)
                    {
                        // A successful talão clears findChongfu. On failure, the offline-talão box
                        // is unchecked and the talão number and IUD are emptied, so nothing stale
                        // reaches the print routines.
                        findChongfu = false;
                    }
                    else
                    {
                        checktalaooffline.Checked = false; findChongfu = true; numEtalao = iudtalao = "";
                    }
                    // With Class2.newNumE set, the talão counter is saved after every attempt,
                    // whether or not the talão was inserted.
                    if (Class2.newNumE)
                        ce.UpdateFactorTalao(ClassEfatura.factorTalao, f1.fendianid.Text, connectionx);
                }
                // findChongfu is a field, and it is only assigned inside the talão branch above.
                // When that branch is skipped, its current value decides this step. The counter is
                // advanced and stored with UpdateFactorTalaoOld, the recibo is flagged jaenvia=0,
                // and backgroundWorker1 is started.
                if (findChongfu == true)
                {
                    ClassEfatura.factorTalao++;
                    ce.UpdateFactorTalaoOld(ClassEfatura.factorTalao, f1.fendianid.Text, connectionx);
                    updaterecibonaoenvia(num, connectionx);
                    backgroundWorker1.RunWorkerAsync();
                }
                // The connection is released here. The notice, printing and reset below do not use
                // connectionx.
                connectionx.Close();
                connectionx.Dispose();

                //end insert talao

                //tongzhi
                try
                {
                    // The notice is sent only when Class2.udp is set, the operator is not "admin"
                    // and the socket is alive. It is a JSON-serialised Talkme whose text fields
                    // are separated by "|". Any exception is swallowed so the sale still prints.
                    if (Class2.udp && f1.operador.Text != "admin")
                    {
                        if (Talkme.ws.IsAlive)
                        {
                            Talkme talkme = new Talkme(Talkme.fromemailx, Class2.nameloja + "-admin", "txt", "new incoming|num:" + num + "|Total:" + f1.total.Text + "|  \nfrom loja:|" + f1.fendian.Text + "|" + f1.operador.Text + "|" + datatime, "1", "1", f1.operador.Text, Class2.empresaidx);
                            string s = JsonConvert.SerializeObject(talkme);
                            Talkme.ws.Send(s);
                        }
                    }
                }
                catch
                {

                }


                //打印部分
                if (this.checkNoprint.Checked == false)
                {

                    // The selected receipt is printed Class2.QuantiPrintPos times; 0 prints
                    // nothing.
                    for (int zz = 0; zz < Class2.QuantiPrintPos; zz++)
                    {
                        // The "english" mode prints from the live cart grid and totals.
                        if (Class2.PiaojuMoshi == "english")
                        {
                            ClassPrint cp = new ClassPrint();
                            cp.EnlishPrintTalao(Class2.pospath, num,
                                 f1.dataGridView1, double.Parse(this.total.Text), double.Parse(entrega.Text), f1.textBox4.Text, f1.txttel.Text);

                        }
                        else
                        {
                            //如果是葡萄酒打印机则启动下面程序
                            if (Class2.isrempe)
                            {
                                // In the isrempe mode, checkBox7 chooses between the customer
                                // layout (PrintRempe12) and the company layout (PrintRempe11).
                                if (this.checkBox7.Checked == true)
                                {
                                    //催PASSOU1x1 customer

                                    PrintRempe12(Class2.pospath);
                                }
                                else //催PASSOU1x1 company
                                {
                                    PrintRempe11(Class2.pospath);
                                }
                            }
                            //中文能打印
                            else
                            {
                                // The layouts 9 and 10 are used only when both
                                // ClassEfatura.isefatura and Class2.talaoEnvia are set; checkBox7
                                // chooses between them.
                                if (ClassEfatura.isefatura == true && Class2.talaoEnvia == true)
                                {
                                    if (checkBox7.Checked == true)//1x1纸 不盖章
                                    {
                                        PrintwithPosPath9(Class2.pospath);

                                    }
                                    else
                                    {

                                        PrintwithPosPath10(Class2.pospath);
                                    }
                                }
                                else
                                {

                                    if (checkChina.Checked == true) //硕方ST008 china print
                                    {
                                        // Each pair works the same way. An empty Class2.pospath
                                        // prints the PrintDocument through the Windows spooler,
                                        // and otherwise the matching PrintwithPosPath routine gets
                                        // the path. The 500 ms sleep spaces out successive jobs
                                        // within the loop.
                                        if (Class2.pospath == "")
                                        {
                                            printDocument5.Print();
                                            System.Threading.Thread.Sleep(500);
                                        }
                                        else
                                        {
                                            PrintwithPosPath5(Class2.pospath);
                                            System.Threading.Thread.Sleep(500);
                                        }
                                    }
                                    else
                                    {

                                        // With checkBox7 off, the "58fatura" setting from c6 being
                                        // "1" selects layout 7. Otherwise checkBox6 selects layout
                                        // 3 or layout 1.
                                        if (checkBox7.Checked == false) //是硕方ST008  sales receipt8
                                        {
                                            //1. 如果是sales receipt如果是批发效果更好, 这里只是硕方 
                                            //(硕方机箱都适合A4机， 也可以稍微调整至1X1机/三边切边机) 重点是1x1机子

                                            if (c6.getPrinterPosPath("58fatura") == "1")
                                            {
                                                // This re-checks the same no-print box as the
                                                // enclosing condition.
                                                if (this.checkNoprint.Checked == false)
                                                {
                                                    if (Class2.pospath == "")
                                                    {
                                                        printDocument7.Print();
                                                        System.Threading.Thread.Sleep(500);
                                                    }
                                                    else
                                                    {
                                                        PrintwithPosPath7(Class2.pospath);
                                                        System.Threading.Thread.Sleep(500);
                                                    }
                                                }
                                            }
                                            else //如果不是硕方, 
                                            {
                                                //硕方为只打一张
                                                if (this.checkBox6.Checked == true)//litte size printer normal type
                                                {
                                                    // checkBox6 chooses layout 3; otherwise layout 1 is
                                                    // used.
                                                    if (Class2.pospath == "")
                                                    {
                                                        //硕方
                                                        printDocument3.Print();
                                                        System.Threading.Thread.Sleep(500);
                                                    }
                                                    else
                                                    {
                                                        PrintwithPosPath3(Class2.pospath);
                                                        System.Threading.Thread.Sleep(500);
                                                    }
                                                }
                                                else//unlitte size printer--normal type 
                                                {
                                                    //这是最彩色最常规的打印机
                                                    if (Class2.pospath == "")
                                                    {
                                                        printDocument1.Print();
                                                        System.Threading.Thread.Sleep(500);
                                                    }
                                                    else
                                                    {
                                                        PrintwithPosPath1(Class2.pospath);
                                                        System.Threading.Thread.Sleep(500);
                                                    }
                                                }
                                            }
                                        }
                                        else //还是硕方ST008  sales receipt8
                                        {
                                            // With checkBox7 on, checkBox6 chooses layout 6;
                                            // otherwise layout 4 is used.
                                            if (this.checkBox6.Checked == true)
                                            {
                                                if (Class2.pospath == "")
                                                {
                                                    printDocument6.Print();
                                                    System.Threading.Thread.Sleep(500);
                                                }
                                                else
                                                {
                                                    PrintwithPosPath6(Class2.pospath);
                                                    System.Threading.Thread.Sleep(500);
                                                }
                                            }
                                            else
                                            {
                                                if (Class2.pospath == "")
                                                {
                                                    printDocument4.Print();
                                                    System.Threading.Thread.Sleep(500);
                                                }
                                                else
                                                {
                                                    PrintwithPosPath4(Class2.pospath);
                                                    System.Threading.Thread.Sleep(500);
                                                }
                                            }
                                        }
                                    }

                                }



                            }
                        }


                    }
                }

                // Class6.jiezhangprint opens a tiaomaNaicaiPrint window listing the cart, marked
                // "Pago". It must run before the cart is cleared below.
                if (Class6.jiezhangprint == true)
                {


                    tiaomaNaicaiPrint fprint = new tiaomaNaicaiPrint();
                    fprint.Show();
                    fprint.BringToFront();
                    int flin = f1.dataGridView1.Rows.Count;
                    for (int i = 0; i < flin; i++)
                    {

                        string item = f1.dataGridView1.Rows[i].Cells["item"].Value.ToString();
                        string quanti = f1.dataGridView1.Rows[i].Cells["quanti"].Value.ToString();
                        string cod = f1.dataGridView1.Rows[i].Cells["cod"].Value.ToString();
                        string preco = f1.dataGridView1.Rows[i].Cells["preco"].Value.ToString();
                        string valor = f1.dataGridView1.Rows[i].Cells["valor"].Value.ToString();
                        // A picture is attached only when pic/<trimmed item name>.jpg exists under
                        // the current directory; otherwise the image cell is null.
                        string path = Directory.GetCurrentDirectory() + "/pic/" + item.Trim() + ".jpg";
                        if (File.Exists(path))
                        {
                            fprint.dataGridView1.Rows.Add(item, quanti, preco, valor, cod, Image.FromFile(path), true);
                        }
                        else
                        {
                            fprint.dataGridView1.Rows.Add(item, quanti, preco, valor, cod, null, true);
                        }
                    }
                    fprint.dataGridView1.AutoResizeRows();
                    fprint.txtdata.Text = datatime;
                    fprint.txtNum.Text = num;
                    fprint.status = "Pago";

                }


                // This resets the sale window for the next sale: an empty cart, no customer,
                // customer id "0", txtZheke "100" and no points.
                f1.dataGridView1.Rows.Clear();
                f1.textBox4.Text = null;
                f1.label4.Text = null;
                f1.nif.Text = null;
                f1.id.Text = null;
                f1.textBox1.Focus();
                f1.textBox1.Text = "";
                f1.id.Text = "0";//客户号例子
                f1.txtZheke.Text = "100";
                f1.txtPoint.Text = null;

                if (Class2.openDrawer)//如果需要
                {
                    // The drawer command goes through an ESC/POS Printer on Class2.pospath with
                    // code page "IBM860". OpenDrawer only queues the command, and PrintDocument
                    // sends it.
                    Printer printer = new Printer(Class2.pospath, "IBM860");
                    printer.OpenDrawer();
                    printer.PrintDocument();
                }



                // Only the success path reaches this point; the failure branch closed the form
                // itself.
                Close();
            }

        }

        /// <summary>
        /// Sets jaenvia=0 on the recibo with this num and branch f1.fendianid. The caller must pass
        /// an open connection. A null num or branch becomes "", which updates no matching row.
        /// </summary>
        public void updaterecibonaoenvia(string num, SqlConnection cnn)
        {
            using (var command = new SqlCommand())
            {
                command.Connection = cnn;
                command.CommandType = CommandType.Text;
                command.CommandText = " Update recibo set jaenvia=0 where num=@num and fendianid=@fendianid   ";
                command.Parameters.AddWithValue("@num", num ?? "");
                command.Parameters.AddWithValue("@fendianid", f1.fendianid.Text ?? "");

                command.ExecuteNonQuery();
                command.Dispose();
            }
        }
        /// <summary>
        /// Credit sale path. It inserts the recibo with retorna 1 and, unlike normalprint, ignores
        /// rs. It does no batch-stock step, no local-copy check and no talão, and it prints two
        /// copies of layout 2.
        /// </summary>
        private void kehudeveprint()
        {
            string kehuname = f1.textBox4.Text;
            string kehunif = f1.nif.Text;
            string kehuid = f1.id.Text;
            double total = double.Parse(this.total.Text);
            string datatime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            double point = (total * double.Parse(f1.txtjifenbili.Text) / 100);
            connectionx = new SqlConnection(Class2.connetionString);
            connectionx.Open();
            if (Insertrecibo(total, datatime, kehuname, kehunif, kehuid, Class2.fendianid, double.Parse(entrega.Text), f1.operador.Text, 1, payway.Text, point) == false)
            {
                connectionx.Close();
                connectionx.Dispose();
                if (Class4.isZhongwen)
                {
                    MessageBox.Show("服务器紧张，请重试,或者切换到断网模式！");
                }
                else
                {
                    MessageBox.Show("O servidor está ocupado, tente novamente! or usa modo off");
                }
                backgroundWorker2.RunWorkerAsync();
                Close();
            }
            else
            {

                // This must follow Insertrecibo, because the detail lines and insertdeve use the
                // num it set.
                detailreciboCarrinho(datatime);
                // The debt row takes its customer from comboBox1, textBox2 and ID, not from f1.
                // falta is the absolute change value: with a total of 100, entrega 30 and troco
                // -70, falta is 70. nfatura and the fatura IUD are stored as "0".
                insertdeve(long.Parse(empresaid), Class2.fendianid, num, total, comboBox1.Text, textBox2.Text, ID.Text, double.Parse(entrega.Text), Math.Abs(double.Parse(troco.Text)), datatime, textBox1.Text, f1.operador.Text, "0", "0", payway.Text);
                connectionx.Close();
                connectionx.Dispose();
                // Two copies are printed, 500 ms apart, through the spooler or Class2.pospath,
                // following the same empty-path rule as normalprint.
                if (Class2.pospath == "")
                {
                    printDocument2.Print();
                    System.Threading.Thread.Sleep(500);
                    printDocument2.Print();
                }
                else
                {
                    PrintwithPosPath2(Class2.pospath);
                    System.Threading.Thread.Sleep(500);
                    PrintwithPosPath2(Class2.pospath);
                }

                // Same reset as in normalprint, except the cart search box text is left unchanged.
                f1.dataGridView1.Rows.Clear();
                f1.textBox4.Text = null;
                f1.label4.Text = null;
                f1.nif.Text = null;
                f1.id.Text = null;
                f1.textBox1.Focus();
                f1.id.Text = "0";//客户号例子
                f1.txtZheke.Text = "100";
                f1.txtPoint.Text = null;
                Close();

            }
        }

        // ID holds the debt's customer: the sale's own (as Insertrecibo's kehuid), or the one picked by name in comboBox1.
        private void comboBox1_TextChanged(object sender, EventArgs e)
        {
            // The sale's own customer id stands while the typed name equals f1's customer name.
            ID.Text = f1.id.Text;
            if (comboBox1.Text == f1.textBox4.Text) return;
            // A different name starts at "0". Every local customer whose name equals the text
            // exactly overwrites ID, so with duplicate names the last row returned wins.
            ID.Text = "0";
            foreach (DataRow r in Class4.kehuLocal(comboBox1.Text).Rows) if (r["name"].ToString() == comboBox1.Text) ID.Text = r["id"].ToString();
        }

        /// <summary>
        /// Writes one deve row on connectionx, which the caller must already have opened. yifu is
        /// always inserted as 0, and pago and falta are stored as given.
        /// </summary>
        public void insertdeve(long empresaid, string fendianid, string nrecibo, double total, string cliente, string clientetel, string clienteid, double pago, double falta, string datax, string detail, string caixa, string nfatura, string fIUD, string fangshi)
        {
            SqlCommand command = new SqlCommand();
            command.Connection = connectionx;
            command.CommandType = CommandType.Text;
            command.CommandText = "INSERT into deve(empresaid,fendianid,nrecibo,total,cliente,clientetel,clienteid,pago,falta,data,detail,yifu,caixa,nfatura,faturaIUD,fangshi) VALUES (@empresaid,@fendianid,@nrecibo,@total,@cliente,@clientetel,@clienteid,@pago,@falta,@data,@detail,0,@caixa,@nfatura,@faturaIUD,@fangshi)";
            command.Parameters.AddWithValue("@empresaid", empresaid);
            command.Parameters.AddWithValue("@fendianid", fendianid);
            command.Parameters.AddWithValue("@nrecibo", nrecibo);
            command.Parameters.AddWithValue("@total", total);
            command.Parameters.AddWithValue("@cliente", cliente);
            command.Parameters.AddWithValue("@clientetel", clientetel);
            command.Parameters.AddWithValue("@clienteid", clienteid);
            command.Parameters.AddWithValue("@pago", pago);
            command.Parameters.AddWithValue("@falta", falta);
            command.Parameters.AddWithValue("@data", datax);
            command.Parameters.AddWithValue("@detail", detail);
            command.Parameters.AddWithValue("@caixa", caixa);
            command.Parameters.AddWithValue("@nfatura", nfatura);
            command.Parameters.AddWithValue("@faturaIUD", fIUD);
            command.Parameters.AddWithValue("@fangshi", fangshi);
            command.ExecuteNonQuery();
            command.Dispose();
        }

        /// <summary>Every line of the sale window's cart into the receipt's detail (detailrecibo), last line first.</summary>
        public void detailreciboCarrinho(string datatime)
        {
            // The parsing and fallbacks are the same as in normalprint's loop, with no isrempe
            // override and no batch-stock step. The same crossing of the two prices into
            // detailrecibo's parameters applies.
            int countx = f1.dataGridView1.Rows.Count;
            for (int i = countx - 1; i >= 0; i--)
            {
                string cod = f1.dataGridView1.Rows[i].Cells[0].Value.ToString();
                string item = f1.dataGridView1.Rows[i].Cells[1].Value.ToString();
                double quanti = System.Math.Round(double.Parse(f1.dataGridView1.Rows[i].Cells[2].Value.ToString()), 3);
                double yuanjia = double.Parse(f1.dataGridView1.Rows[i].Cells[5].Value.ToString());
                double preco = double.Parse(f1.dataGridView1.Rows[i].Cells[3].Value.ToString());
                double desconto = double.Parse(f1.dataGridView1.Rows[i].Cells[4].Value.ToString());
                int isento = int.Parse(f1.dataGridView1.Rows[i].Cells[7].Value.ToString());
                string isentocod = "0"; try { isentocod = f1.dataGridView1.Rows[i].Cells[15].Value.ToString(); } catch { isentocod = "0"; }
                string unidade = "Unidade/Cada"; try { unidade = f1.dataGridView1.Rows[i].Cells["unidade"].Value.ToString(); } catch { unidade = "Unidade/Cada"; }
                if (string.IsNullOrWhiteSpace(unidade) == true) { unidade = "Unidade/Cada"; }


                //insert detail line recibo
                detailrecibo(cod, item, quanti, yuanjia, datatime, preco, Class2.fendianid, f1.fendian.Text, desconto, isento, f1.operador.Text, isentocod, unidade);
                //end insert detail line
            }
        }

        /// <summary>
        /// Writes one receipt line for the current num and subtracts its quantity from branch
        /// stock, in the same batch. It then copies the line to the local store through clr.
        /// </summary>
        public void detailrecibo(string cod, string item, double quanti, double preco, string shijian, double yuanjia, string fendianid, string fendian, double desconto, int isento, string caixa, string isentoCod, string unidade)
        {
            // Overlong values are cut before the insert. For example, a 25-character unit keeps
            // its first 19 characters, trimmed, and a branch name over 300 characters keeps 299.
            if (fendian.Length > 300)
            {
                fendian = fendian.Substring(0, 299);
            }
            if (unidade.Length > 20)
            {
                unidade = unidade.Substring(0, 19).Trim();
            }
            using (var command = new SqlCommand())
            {
                command.Connection = connectionx;
                command.CommandType = CommandType.Text;
                // Class2.shujuku picks the table: "PFS1" uses recibodetail, "PFS" uses
                // recibodetail3, and anything else uses recibodetail2. Each batch inserts the
                // line, lowers estoquefendian by quanti for this code and branch, and selects
                // SCOPE_IDENTITY for the new line.
                if (Class2.shujuku == "PFS1")
                {
                    command.CommandText = "INSERT into recibodetail(num,cod,item,quanti,preco,shijian,yuanjia,retorna, fendianid,fendian,desconto,isento,empresaid,caixa,isentoCod,shijianyun,unidade) VALUES  (@num,@cod,@item,@quanti,@preco,@shijian,@yuanjia,@retorna,@fendianid,@fendian,@desconto, @isento,@empresaid,@caixa,@isentoCod,GETDATE(),@unidade) ;  UPDATE estoquefendian set estoque=estoque-@quanti where empresaid=@empresaid"
                       + "  and cod=@cod and fendianid=@fendianid ; SELECT SCOPE_IDENTITY() ";
                }

                else if (Class2.shujuku == "PFS")
                {
                    command.CommandText = "INSERT into recibodetail3(num,cod,item,quanti,preco,shijian,yuanjia,retorna,fendianid,fendian,desconto,isento,empresaid,caixa,isentoCod,shijianyun,unidade) VALUES  (@num,@cod,@item,@quanti,@preco,@shijian,@yuanjia,@retorna,@fendianid,@fendian,@desconto,@isento,@empresaid,@caixa,@isentoCod,GETDATE(),@unidade);   UPDATE estoquefendian set estoque=estoque-@quanti where empresaid=@empresaid and cod=@cod and fendianid=@fendianid ; SELECT SCOPE_IDENTITY()  ";

                }
                else
                {
                    command.CommandText = "INSERT into recibodetail2(num,cod,item,quanti,preco,shijian,yuanjia,retorna,fendianid,fendian,desconto,isento,empresaid,caixa,isentoCod,shijianyun,unidade) VALUES  (@num,@cod,@item,@quanti,@preco,@shijian,@yuanjia,@retorna,@fendianid,@fendian,@desconto,@isento,@empresaid,@caixa,@isentoCod,GETDATE(),@unidade);   UPDATE estoquefendian set estoque=estoque-@quanti where empresaid=@empresaid and cod=@cod and fendianid=@fendianid ; SELECT SCOPE_IDENTITY()  ";

                }

                // num is the field set by Insertrecibo, so this method must only run after a
                // successful Insertrecibo.
                command.Parameters.AddWithValue("@num", num);
                command.Parameters.AddWithValue("@cod", cod);
                command.Parameters.AddWithValue("@item", item);
                command.Parameters.AddWithValue("@quanti", quanti);
                command.Parameters.AddWithValue("@preco", preco);
                command.Parameters.AddWithValue("@shijian", shijian);
                command.Parameters.AddWithValue("@yuanjia", yuanjia);
                command.Parameters.AddWithValue("@retorna", 0);
                command.Parameters.AddWithValue("@fendianid", fendianid);
                command.Parameters.AddWithValue("@fendian", fendian);
                command.Parameters.AddWithValue("@desconto", desconto);
                command.Parameters.AddWithValue("@isento", isento);
                command.Parameters.AddWithValue("@isentoCod", isentoCod);
                // This uses the form's empresaid field, while Insertrecibo uses Class2.empresaidx.
                command.Parameters.AddWithValue("@empresaid", empresaid);
                command.Parameters.AddWithValue("@caixa", caixa);
                command.Parameters.AddWithValue("@unidade", unidade);

                // The new line's id is passed to the local copy. A null result from the batch
                // would throw here, before the local copy.
                long iddetail = long.Parse(command.ExecuteScalar().ToString());
                command.Dispose();
                // Local-copy failures are swallowed, including an isentoCod that int.Parse
                // rejects. normalprint's count check afterwards re-uploads the details.
                try
                {
                    clr.insertRecibo2(num, cod, item, quanti, preco, shijian, Class2.fendianid, fendian, empresaid, caixa, yuanjia,
                        desconto, isento, int.Parse(isentoCod), iddetail,unidade.Trim());
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// num is assigned before the insert, so it holds the attempted number even when this
        /// returns false. One batch inserts the recibo and adds point to the KEHU row whose id is
        /// clienteid.
        /// </summary>
        public bool Insertrecibo(double pago, string shijian, string cliente, string clientenif, string clienteid, string fendianid, double entrega, string caixa, int retorna, string fangshi, double point)
        {

            num = getnum(fendianid);
            using (var command = new SqlCommand())
            {
                command.Connection = connectionx;
                command.CommandType = CommandType.Text;
                command.CommandText = "INSERT into recibo(num,pago,shijian,kehu,kehunif,kehuid,retorna,fendianid,fendian,entrega,empresaid,caixa,fangshi,shijianYun) VALUES (@num,@pago,@shijian,@cliente,@clientenif,@clienteid,@retorna,@fendianid,@fendian,@entrega, @empresaid,@caixa,@fangshi,GETDATE())   UPDATE KEHU SET point =point+@point WHERE id=@clienteid ";
                command.Parameters.AddWithValue("@num", num);
                command.Parameters.AddWithValue("@pago", pago);
                command.Parameters.AddWithValue("@shijian", shijian);
                command.Parameters.AddWithValue("@cliente", cliente);
                command.Parameters.AddWithValue("@clientenif", clientenif);
                command.Parameters.AddWithValue("@clienteid", clienteid);
                command.Parameters.AddWithValue("@retorna", retorna);
                command.Parameters.AddWithValue("@fendianid", fendianid);
                command.Parameters.AddWithValue("@fendian", "");
                command.Parameters.AddWithValue("@entrega", entrega);
                command.Parameters.AddWithValue("@empresaid", Class2.empresaidx);
                command.Parameters.AddWithValue("@caixa", caixa);
                command.Parameters.AddWithValue("@fangshi", fangshi);
                command.Parameters.AddWithValue("@point", point);

                try
                {
                    command.ExecuteNonQuery();
                    command.Dispose();
                    // Success clears Class2.guanglianNumInsert, so the next getnum counts again. A
                    // failure leaves it unchanged, and any insert error is reported as false.
                    Class2.guanglianNumInsert = "";
                    return true;
                }
                catch
                {
                    command.Dispose();
                    return false;
                }

            }
        }

        /// <summary>
        /// Builds and stores an electronic talão for a recibo. The talão number comes from
        /// ClassEfatura.factorTalao and the branch, and the IUD is built from reposi, LED, that
        /// number and the date parts. A QR image pointing at the IUD's view page is saved as
        /// xml/&lt;IUD&gt;.PNG. Finally one batch inserts the talaoEnvia row and marks the recibo
        /// as sent.
        /// </summary>
        public bool InsertEtalao(string numrecibo, double total, SqlConnection cnn)
        {
            //fatura
            string year = System.DateTime.Now.ToString("yyyy");
            string month = System.DateTime.Now.ToString("MM");
            string day = System.DateTime.Now.ToString("dd");

            numEtalao = ce.getnumtalao(ClassEfatura.factorTalao, int.Parse(f1.fendianid.Text), cnn).ToString() ?? "";

            iudtalao = ce.IUDgetTalao(ClassEfatura.reposi, ClassEfatura.LED, numEtalao, year, month, day);
            // An IUD of any length other than 45 stops the method before any file or database
            // write. The reason is shown in the form title and the method returns false.
            if (iudtalao.Length != 45)
            {
                if (Class4.isZhongwen)
                {
                    this.Text = "发现错误，生成的IUD不符合税务局规定,IUD应该为45位";
                }
                else
                {
                    this.Text = "Foi encontrado um erro e o IUD gerado não estava em conformidade com os regulamentos do Departamento de Receita.";
                }
                return false;
            }
            string convertUrl = "https://pe.efatura.cv/dfe/view/" + iudtalao;
            ce.saveQRcod(convertUrl, Directory.GetCurrentDirectory() + "/xml/" + iudtalao + ".PNG");

            try
            {
                // getTableandShijian fills cr's branch and time window for numrecibo. Those values
                // narrow the jaenvia=1 update to that recibo, and null values are sent as DBNull.
                cr.getTableandShijian(numrecibo);
                using (var command = new SqlCommand())
                {
                    command.Connection = cnn;
                    command.CommandType = CommandType.Text;
                    command.CommandText = "INSERT into talaoEnvia(talaoIUD,num,data,caixa,empresaid,fendianid,numrecibo,total,serie,LED,clienteid,nifCliente,nomeCliente,ReasonTypeCode,ReasonDescription) VALUES (@talaoIUD,@num,@data,@caixa,@empresaid,@fendianid,@numrecibo,@total,@serie,@LED,@clienteid,@nifCliente,@nomeCliente,@ReasonTypeCode,@ReasonDescription)  Update recibo set jaenvia=1 where num=@numrecibo and fendianid=@fendianidget and shijian>=@shijian1 and shijian<@shijian2  ";
                    command.Parameters.AddWithValue("@fendianidget", (object)cr.fendianidget ?? DBNull.Value);
                    command.Parameters.AddWithValue("@shijian1", (object)cr.shijian1 ?? DBNull.Value);
                    command.Parameters.AddWithValue("@shijian2", (object)cr.shijian2 ?? DBNull.Value);
                    // When no offline reason code is set (0), the free-text description is stored.
                    // Otherwise the code is stored with an empty description.
                    if (offLineMotivo.ReasonTypeCode == 0) //断网没代码但有注释
                    {
                        command.Parameters.AddWithValue("@ReasonTypeCode", 0);
                        command.Parameters.AddWithValue("@ReasonDescription", offLineMotivo.motivoDescrip);
                    }
                    else //断网有代码则调用，但依然调用注释
                    {
                        command.Parameters.AddWithValue("@ReasonTypeCode", offLineMotivo.ReasonTypeCode);
                        command.Parameters.AddWithValue("@ReasonDescription", "");
                    }
                    command.Parameters.AddWithValue("@talaoIUD", iudtalao);
                    command.Parameters.AddWithValue("@num", numEtalao);
                    command.Parameters.AddWithValue("@data", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    command.Parameters.AddWithValue("@caixa", Class2.caixa);
                    command.Parameters.AddWithValue("@empresaid", Class2.empresaidx);
                    command.Parameters.AddWithValue("@fendianid", Class2.fendianid);
                    command.Parameters.AddWithValue("@numrecibo", numrecibo);
                    command.Parameters.AddWithValue("@total", total);
                    command.Parameters.AddWithValue("@serie", ClassEfatura.serie);
                    command.Parameters.AddWithValue("@LED", ClassEfatura.LED);
                    // The customer source follows normalprint's rule, but here the "ID"
                    // placeholder is matched case-insensitively. A placeholder stores client id 0
                    // and empty NIF and name.
                    if (Class2.fromres)
                    {
                        if (rs.txtid.Text.ToUpper() == "ID")
                        {
                            command.Parameters.AddWithValue("@clienteid", 0); command.Parameters.AddWithValue("@nifCliente", "");
                            command.Parameters.AddWithValue("@nomeCliente", "");
                        }
                        else
                        {
                            command.Parameters.AddWithValue("@clienteid", rs.txtid.Text.Trim()); command.Parameters.AddWithValue("@nifCliente", rs.txtnif.Text.Trim());
                            command.Parameters.AddWithValue("@nomeCliente", rs.txtKehu.Text.Trim());
                        }
                    }
                    else
                    {
                        if (f1.id.Text.ToUpper() == "ID")
                        {
                            command.Parameters.AddWithValue("@clienteid", 0); command.Parameters.AddWithValue("@nifCliente", "");
                            command.Parameters.AddWithValue("@nomeCliente", "");
                        }
                        else
                        {
                            command.Parameters.AddWithValue("@clienteid", f1.id.Text.Trim()); command.Parameters.AddWithValue("@nifCliente", f1.nif.Text);
                            command.Parameters.AddWithValue("@nomeCliente", f1.textBox4.Text.Trim());
                        }
                    }
                    command.ExecuteNonQuery();
                    command.Dispose();

                }

                return true;
            }
            catch
            {
                // Any failure in the lookup or the insert returns false. In normalprint this
                // clears the talão number and IUD and takes the findChongfu path.
                return false;
            }
        }
        /// <summary>
        /// Returns the next receipt number for a branch, or Class2.guanglianNumInsert whenever it
        /// is non-empty.
        /// </summary>
        private string getnum(string fendianid)
        {
            //now get num
            if (Class2.guanglianNumInsert == "")
            {
                // Today's recibos are selected by comparing shijian with the "yyyy-MM-dd" strings
                // of today and tomorrow.
                string today = DateTime.Now.ToString("yyyy-MM-dd");
                string tomorrow = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");
                // The count is not locked, so two tills counting at the same moment get the same
                // number, and a deleted recibo from today lowers the count and repeats one. The
                // server refuses the second insert of a number and backgroundWorker2 finds a free one.
                string query = "SELECT count(id) FROM recibo where   fendianid=@fendianid and shijian>=@today and shijian<@tomorrow ";
                SqlCommand command = new SqlCommand(query, connectionx);
                command.Parameters.AddWithValue("@fendianid", fendianid ?? "");
                command.Parameters.AddWithValue("@today", today);
                command.Parameters.AddWithValue("@tomorrow", tomorrow);
                // The number is today's count plus one. For example, with 7 recibos already today
                // for branch 5, id is 8.
                int id = Convert.ToInt32(command.ExecuteScalar()) + 1;
                command.Dispose();
                string numx;
                // The prefix depends on Class2.shujuku. With the example above, "PFS1" gives
                // 5-<yyyyMMdd>-8, "PFS" gives 3-2-A-5-<yyyyMMdd>-8, and any other value gives
                // 2-A-5-<yyyyMMdd>-8.
                if (Class2.shujuku == "PFS1")
                {
                    numx = fendianid + "-" + DateTime.Now.ToString("yyyyMMdd-") + id;
                }
                else if (Class2.shujuku == "PFS")
                {
                    numx = "3-2-A-" + fendianid + "-" + DateTime.Now.ToString("yyyyMMdd-") + id;
                }
                else
                {
                    numx = "2-A-" + fendianid + "-" + DateTime.Now.ToString("yyyyMMdd-") + id;
                }
                return numx;
            }
            else
            {
                return Class2.guanglianNumInsert;
            }
        }
    }
}
