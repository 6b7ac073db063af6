/*
 * Runs the main checkout window that builds a sale in dataGridView1 and sends it to printnow. On
 * load it records this PC's MAC address, reads stored settings, and uses them to choose the
 * receipt mode, captions, serial port values and the active discount mode. Adding or removing grid
 * rows calls c1.contazhu. button1_Click checks the customer and NIF rules, then the expiry batches
 * or the stock, before it prints. Product version notices reach HandleProductUpdate, which moves
 * them to the UI thread and syncs in the background. Closing can be held back to upload pending
 * documents, and after the close Form1 is shown again and all other forms except two are closed.
 */
using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Speech.Synthesis;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.IO.Ports;
using System.Diagnostics;

using System.Resources;
using ESC_POS_USB_NET.Printer;
using System.Data.SqlClient;



using Newtonsoft.Json.Linq;

using System.Management; //must add system.management in the reference




using AForge.Video;
using AForge.Video.DirectShow;
using System.Windows.Forms.DataVisualization.Charting;
using File = System.IO.File;

namespace IxneMex
{
    public partial class zhu : Form
    {

        /// <summary>
        /// The load runs in a fixed order: record the PC, load store values, read the receipt mode
        /// and printer settings, set the serial port, set the captions, then set the discount mode.
        /// Later steps overwrite this.Text and BackColor set by earlier ones. Most settings are
        /// read as strings from c6 by key, and countP is checked first so a value is read only when
        /// its key exists.
        /// </summary>
        private void zhu_Load(object sender, EventArgs e)
        {
            timer1.Enabled = true;  //针对计算年收入
            timer2.Start();
            timer1.Enabled = true;
            timer1.Start();

            // This connection is opened only for jiluPC, which runs its command on the connection
            // it is given and does not open one itself.
            cnnx = new SqlConnection(Class2.connetionString);
            cnnx.Open();
            jiluPC(cnnx);
            cnnx.Close();

            // c7.getinfoLoja gets Class2.fendianid only when samenif is false, but c7.jifenbili is
            // read on the next lines in both cases.
            if (!Class2.samenif)
            {
                cnnx = new SqlConnection(Class2.connetionString);
                cnnx.Open();
                c7.getinfoLoja(Class2.fendianid);
                cnnx.Close(); //record the values
                cnnx.Dispose();

            }

            txtjifenbili.Text = c7.jifenbili;

            txtIvabili.Text = Class2.ivaloja.ToString();
           

            // A value is read only when the qianX key exists, and only the exact string "1" sets
            // Class2.openDrawer. Nothing here sets it to false, and the empty catch lets any
            // failure during the read pass without changing the flag.
            try
            {
                if  (c6.countP("qianX") == 1)
                {
                    if(c6.getPrinterPosPath("qianX") == "1")
                    {
                        Class2.openDrawer = true;
                    }

                }
                
            }
            catch
            {

            }

            // The printer path and copy count are kept in static Class2 fields so that other code
            // can read them, so this must run before any printing.
            Class2.pospath = class4.getPrinterPosPath();
            Class2.QuantiPrintPos = class4.getNumprint();

            class4.createPathshuju7();

            // getpiaojuMoshi is called again for each branch. 1 gives "chines", 2 gives "angola",
            // 3 gives "english", and any other value gives "cv". Mode 1 sets a title only when
            // Class4.isZhongwen is true; otherwise the title is left as it was.
            if (class4.getpiaojuMoshi() == 1)
            {

                if (Class4.isZhongwen)
                {
                    this.Text = "票据模式：中国";

                }
                Class2.PiaojuMoshi = "chines";
            }
            else if (class4.getpiaojuMoshi() == 2)
            {
                if (Class4.isZhongwen)
                {
                    this.Text = "票据模式：安哥拉模式";
                }
                else
                {
                    this.Text = "Modo:Angola";
                }
                Class2.PiaojuMoshi = "angola";
            }
            else if (class4.getpiaojuMoshi() == 3)
            {
                if (Class4.isZhongwen)
                {
                    this.Text = "票据模式：英文模式";
                }
                else
                {
                    this.Text = "English Modo";
                }
                Class2.PiaojuMoshi = "english";
            }
            else
            {
               
                Class2.PiaojuMoshi = "cv";

                // backgroundWorker1 is started only in the fallback "cv" mode, so its DoWork
                // handler never runs for modes 1 to 3.
                backgroundWorker1.RunWorkerAsync();




            }

           

            // This runs after the receipt mode block, so it replaces that title and color. The
            // caption block for language "1" and the softType check at the end can overwrite them
            // again.
            if (Class2.outcompany)
            {

                this.BackColor = Color.SteelBlue;
                this.Text = "已经连接外部数据,请输入正确用户名和密码！";
            }

            // The current samenif flag is written back under "sameNif" as "1" or "0" on every
            // load, whichever branch ran above.
            if (Class2.samenif)
            {
                c6.Insertshuju("1", "sameNif", 0);
            }
            else
            {
                c6.Insertshuju("0", "sameNif", 0);
            }
            

            // The baud rate is parsed with int.Parse, so a stored non-numeric value throws here
            // and the rest of the load does not run. The baud rate and port name are only assigned
            // here; the port is not opened in this method.
            if (c6.countP("boteli") == 1)
            {
               
                serialPort1.BaudRate  = int.Parse(c6.getPrinterPosPath("boteli"));
            }
            if (c6.countP("duankou") == 1)
            {
               
                serialPort1.PortName = c6.getPrinterPosPath("duankou");
            }

           
            // Captions depend on class4.getYuyan. "0" gives two-line Portuguese and Chinese button
            // texts, "1" gives Portuguese captions and a title that lists the function keys, "2"
            // gives Chinese and "3" gives English. Any other value keeps the designer captions.
            // The controls covered differ between the branches.
            if (class4.getYuyan() == "0")
            {
                button4.Text = "Produto +\n增加产品";
                button2.Text = "Modifica quanti\n修改数量";
                button3.Text = "Delete\n删除";
            }
            else if (class4.getYuyan() == "1")
            {
                this.Text = "F1:Modifica  F3:Peso  F4:Menu F5:Get Wait";

                button4.Text = "Produto +";
                button2.Text = "Modifica quanti";
                button3.Text = "Delete";
                button11.Text = "Projeto (F7)";
                label10.Text = "Cargo";
                label3.Text = "Quanti:";
                label6.Text = "Empresa";

                // Menu item captions are set one by one. 库存和销量ToolStripMenuItem is set twice in
                // this branch, and the second value is the one that stays.
                账号管理ToolStripMenuItem.Text = "Outra";
                产品管理ToolStripMenuItem.Text = "Dados";
                产品增加修改与删除ToolStripMenuItem.Text = "Gestão de produtos";
                客户数据管理ToolStripMenuItem.Text = "Gestão de Cliente";
                收银员数据管理ToolStripMenuItem.Text = "Gestão de Caixa e Loja";
                库存增加EstoqueAumentaToolStripMenuItem.Text = "Gestão de Estoque";
                收银员密码修改ModificaCodigoDeCaixaToolStripMenuItem.Text = "Modifica Codigo";
                统计ToolStripMenuItem.Text = "Estatisticas";
                销售额统计ToolStripMenuItem.Text = "Conta hoje";
                contaMes月收入ToolStripMenuItem.Text = "Conta mes";
                reToolStripMenuItem.Text = "Reporte";
                库存和销量ToolStripMenuItem.Text = "Analiza";
                retorna退回ToolStripMenuItem.Text = "Retorna";
                develista欠账表ToolStripMenuItem.Text = "Deve lista";
                rePRINT重新打印小票ToolStripMenuItem.Text = "Re-print";
                更新本地数据ToolStripMenuItem.Text = "Update local data";
                setup设置ToolStripMenuItem.Text = "Set up";
                fACTURAToolStripMenuItem.Text = "Imprimir fatura(F6)";
                message技术服务ToolStripMenuItem.Text = "Tec suporte";
                history历史记录ToolStripMenuItem.Text = "History";
                库存和销量ToolStripMenuItem.Text = "Analise";
                最低库存警报与修改ToolStripMenuItem.Text = "Aviso Estoque";
                分店ToolStripMenuItem.Text = "Modifica preço de Loja";



                label14.Text = "Subtotal";
                label16.Text = "Desconto";
                label1.Text = "Total";
                button1.Text = "Ok print\n[keyboard space]";
                label7.Text = "Nome de Cliente";
                label2.Text = "Nivel";
                label9.Text = "NIF";
                label11.Text = "Integrante";
                label15.Text = "Desconto%";
                button13.Text = "Lista Proforma";

                label8.Text = "Empresa:";

                checkVIPpro.Text = "Venda A grosso";
            }
            else if (class4.getYuyan() == "2")
            {
                // The Chinese branch also renames the upload, warehouse and authorization menu
                // items, which the other branches do not rename.
                forceSyncToolStripMenuItem.Text = "强制更新商品列表";
                vipClienteToolStripMenuItem.Text = "VIP客户管理";
                gerenteToolStripMenuItem.Text = "经理界面";
                dataOutsideToolStripMenuItem.Text = "外部数据扫描";
                apiOutsideToolStripMenuItem.Text = "外部数据扫描";
                button10.Text = "挂单";
                button16.Text = "授权";
                efaturaHojeToolStripMenuItem.Text="电子单据统计";
                uploadTudoOfflineToolStripMenuItem.Text="一键上传所有离线电子票据";
                armazeControlToolStripMenuItem.Text="仓库管理";
                historyEmailSendToolStripMenuItem.Text="发送邮件记录";
                efaturaContabilidadeToolStripMenuItem.Text="申明(号码遗失或未上传)";
                registerEfaturaToolStripMenuItem.Text="Efatura授权";
                talaoEnviaToolStripMenuItem.Text="小票上传税务局";
                checkEstoque.Text = "提醒库存";
                button4.Text = "增加产品";
                button2.Text = "修改数量";
                button3.Text = "删除";
                button11.Text = "工程（F7）";
                label10.Text = "职务";
                label3.Text = "总数：";
                checkBox3.Text = "取消空格键";
                label21.Text = "利润预计";
                账号管理ToolStripMenuItem.Text = "其他功能";
                产品管理ToolStripMenuItem.Text = "数据管理";
                产品增加修改与删除ToolStripMenuItem.Text = "商品管理";
                客户数据管理ToolStripMenuItem.Text = "客户管理";
                收银员数据管理ToolStripMenuItem.Text = "收银员和分店管理";
                库存增加EstoqueAumentaToolStripMenuItem.Text = "库存管理";
                收银员密码修改ModificaCodigoDeCaixaToolStripMenuItem.Text = "密码修改";
                统计ToolStripMenuItem.Text = "统计";
                销售额统计ToolStripMenuItem.Text = "分店日统计";
                contaMes月收入ToolStripMenuItem.Text = "月统计";
                reToolStripMenuItem.Text = "账目表";
                库存和销量ToolStripMenuItem.Text = "分析";
                retorna退回ToolStripMenuItem.Text = "退回";
                develista欠账表ToolStripMenuItem.Text = "欠帐表以及电子收据打印";
                rePRINT重新打印小票ToolStripMenuItem.Text = "重新打印小票";
                更新本地数据ToolStripMenuItem.Text = "更新本地数据";
                setup设置ToolStripMenuItem.Text = "设置";
                fACTURAToolStripMenuItem.Text = "发票打印(F6)";
                message技术服务ToolStripMenuItem.Text = "技术支持";
                history历史记录ToolStripMenuItem.Text = "历史记录";
                库存和销量ToolStripMenuItem.Text = "分析";
                最低库存警报与修改ToolStripMenuItem.Text = "库存警报";
                客户消费统计ToolStripMenuItem.Text = "查询中心";
                volorLojaToolStripMenuItem.Text = "商店与库存价值计算";
                contaCaixaToolStripMenuItem.Text = "收银员对账";
                员工管理ToolStripMenuItem.Text = "工资管理";
                分店ToolStripMenuItem.Text = "分店价格修改";
                pointPayToolStripMenuItem.Text = "积分购买";
                restauranteModoToolStripMenuItem.Text = "饭店模式";

                // Headers 0 to 7 are set by index and the batch column by its name "pihao". The
                // grid must have at least eight columns plus one named pihao, or these lines
                // throw.
                dataGridView1.Columns[0].HeaderText = "条形码";
                dataGridView1.Columns[1].HeaderText = "名称";
                dataGridView1.Columns[2].HeaderText = "数量";
                dataGridView1.Columns[3].HeaderText = "价格";
                dataGridView1.Columns[4].HeaderText = "折扣%";
                dataGridView1.Columns[5].HeaderText = "折后价";
                dataGridView1.Columns[6].HeaderText = "小计";
                dataGridView1.Columns[7].HeaderText = "免税?";
                dataGridView1.Columns["pihao"].HeaderText = "入库批号";

                label14.Text = "小计";
                label16.Text = "打折";
                label1.Text = "总计";
                button1.Text = "打印小票[空格键]";
                label7.Text = "客户\n[Click]";
                label2.Text = "等级";
                label9.Text = "税号";
                label11.Text = "积分";
                label15.Text = "折扣%";
                checkBox1.Text = "自动打折";
                checkVIPpro.Text = "产品打折";
                checkjifen.Text = "积分打折";
                button13.Text = "预算列表";
                button17.Text = "解决方案";
                // A new Font with the same family at size 11 replaces the button's font. This
                // constructor uses the regular style, so any bold or italic style is lost.
                button17.Font = new System.Drawing.Font(button17.Font.FontFamily, 11);
                label18.Text = "Tab 切换到扫码状态";
                label17.Text = "Ctrl+P 切换到无码收银";

                button20.Text = "触摸\n模式";

                button19.Text = "创建预算\n[ctrl+z]";

                button22.Text = "TVE\n小票统计与上传";

                expiraProToolStripMenuItem.Text = "会过期商品列表";
            }
            else if (class4.getYuyan() == "3")
            {
                efaturaContabilidadeToolStripMenuItem.Text = "Electronic invoice statistics";
                registerEfaturaToolStripMenuItem.Text = "Efatura Authorization";
                talaoEnviaToolStripMenuItem.Text = "Upload tax office";
                checkEstoque.Text = "Remind inventory";
                button4.Text = "Add produtos";
                button2.Text = "Change quantity";
                button3.Text = "Delete";
                button11.Text = "Project（F7）";
                label10.Text = "Pozition";
                label3.Text = "Total";
                checkBox3.Text = "Disable space bar";
                label21.Text = "Profit forecast";
                账号管理ToolStripMenuItem.Text = "Other functions";
                产品管理ToolStripMenuItem.Text = "data management";
                产品增加修改与删除ToolStripMenuItem.Text = "commodity management";
                客户数据管理ToolStripMenuItem.Text = "customer management";
                收银员数据管理ToolStripMenuItem.Text = "Cashier and branch management";
                库存增加EstoqueAumentaToolStripMenuItem.Text = "inventory management";
                收银员密码修改ModificaCodigoDeCaixaToolStripMenuItem.Text = "change Password";
                统计ToolStripMenuItem.Text = "statistics";
                销售额统计ToolStripMenuItem.Text = "Branch daily statistics";
                contaMes月收入ToolStripMenuItem.Text = "monthly statistics";
                reToolStripMenuItem.Text = "Accounts";
                库存和销量ToolStripMenuItem.Text = "analyze";
                retorna退回ToolStripMenuItem.Text = "return";
                develista欠账表ToolStripMenuItem.Text = "Debt form and electronic receipt";
                rePRINT重新打印小票ToolStripMenuItem.Text = "reprint receipt";
                更新本地数据ToolStripMenuItem.Text = "Update local data";
                setup设置ToolStripMenuItem.Text = "Setting up";
                fACTURAToolStripMenuItem.Text = "Invoice printing (F6)";
                message技术服务ToolStripMenuItem.Text = "Technical Support";
                history历史记录ToolStripMenuItem.Text = "history record";
                库存和销量ToolStripMenuItem.Text = "inventory analysis";
                最低库存警报与修改ToolStripMenuItem.Text = "stock alert";
                客户消费统计ToolStripMenuItem.Text = "Inquiry Center";
                volorLojaToolStripMenuItem.Text = "Store and inventory value calculations";
                contaCaixaToolStripMenuItem.Text = "cashier reconciliation";
                员工管理ToolStripMenuItem.Text = "salary management";
                分店ToolStripMenuItem.Text = "Branch price modification";
                pointPayToolStripMenuItem.Text = "point pay";
                restauranteModoToolStripMenuItem.Text = "restaurant model";




                // The English branch sets headers 0 to 7 but not "pihao", so that column keeps the
                // header it already had.
                dataGridView1.Columns[0].HeaderText = "barcode";
                dataGridView1.Columns[1].HeaderText = "Item";
                dataGridView1.Columns[2].HeaderText = "quantity";
                dataGridView1.Columns[3].HeaderText = "Price";
                dataGridView1.Columns[4].HeaderText = "Discount%";
                dataGridView1.Columns[5].HeaderText = "PriceAD";
                dataGridView1.Columns[6].HeaderText = "Subtotal";
                dataGridView1.Columns[7].HeaderText = "tax-free?";

                label14.Text = "Subtotal";
                label16.Text = "Discount";
                label1.Text = "Total";
                button1.Text = "ok PRINT TVE[Space]";
                label7.Text = "Client\n[Click]";
                label2.Text = "level";
                label9.Text = "Nif";
                label11.Text = "Point";
                label15.Text = "discount%";
                checkBox1.Text = "discount auto";
                checkVIPpro.Text = "pro discount";
                checkjifen.Text = "point discount";
                button13.Text = "Budget";
                button17.Text = "Solution";
                button17.Font = new System.Drawing.Font(button17.Font.FontFamily, 11);
                label18.Text = "[Tab] Switch to scanning status";
                label17.Text = "[Ctrl+P] price input";

                button20.Text = "Touch\nMode";

                button19.Text = "Create a budget\n[ctrl+z]";

                button22.Text = "TVE Upload\n[click]";

            }

            

            //使用折上折的话，黑色星期五只能选一个折扣
            if (c6.countP("desconto") == 0)
            {
                // When no "desconto" key exists, "0" is stored so that later loads take the else
                // branch, and all discount options start off with panel1 hidden.
                c6.Insertshuju("0", "desconto", 0);
                checkVIPpro.Checked = false;
                checkBox1.Checked = false;
                checkjifen.Checked = false;
                panel1.Visible = false;
            }
            else
            {
               
                // The stored value selects at most one discount checkbox. "1" checks checkjifen,
                // "2" checks checkBox1 and "3" checks checkVIPpro, each with panel1 shown. "0"
                // hides the panel and clears all three. Any other value leaves the panel and the
                // checkboxes as the designer set them.
                if (c6.getPrinterPosPath("desconto") == "0")
                {
                    panel1.Visible = false;
                    checkVIPpro.Checked = false;
                    checkBox1.Checked = false;
                    checkjifen.Checked = false;
                }
                else if (c6.getPrinterPosPath("desconto") == "1")
                {
                    panel1.Visible = true;
                    checkjifen.Checked = true;
                    checkBox1.Checked = false;
                    checkVIPpro.Checked = false;
                }
                else if (c6.getPrinterPosPath("desconto") == "2")
                {
                    panel1.Visible = true;
                    checkjifen.Checked = false;
                    checkBox1.Checked = true;
                    checkVIPpro.Checked = false;
                }
                else if (c6.getPrinterPosPath("desconto") == "3")
                {
                    panel1.Visible = true;
                    checkjifen.Checked = false;
                    checkBox1.Checked = false;
                    checkVIPpro.Checked = true;
                }
                
            }
            // This is the last step, so softType 2 sets the final background color even after
            // outcompany set SteelBlue.
            if (class4.softType() == 2)
            {
                this.BackColor = Color.DarkSlateBlue;
            }
        }



        /// <summary>
        /// Called from a non-UI thread, the method calls itself through Invoke with the same
        /// version and returns. Invoke waits until the UI thread has run that call, so the code
        /// after the check only ever runs on the UI thread.
        /// </summary>
        private void HandleProductUpdate(string serverVersion)
        {
            // 检查当前是否在 UI 线程
            if (this.InvokeRequired)
            {
                // 如果不是 UI 线程，则封送回主线程执行
                this.Invoke(new Action<string>(HandleProductUpdate), serverVersion);
                return;
            }

            // --- 以下代码在 UI 线程中执行，是安全的 ---

            this.Text = $"收到更新通知 (v{serverVersion})...";
           
            // 下载在后台线程进行，避免阻塞 UI
            Task.Run(async () => {
                // The task is neither stored nor awaited, so the handler returns at once. Errors
                // are handled only inside SyncProductsFromApi.
                await SyncProductsFromApi(serverVersion);
            });

           
        }

        /// <summary>
        /// This runs on a thread-pool thread, so each title change goes through this.Invoke. The
        /// order is: await cpt.SyncProducts, show ClassProTongbu.message, wait two seconds, then
        /// show the new version. Any exception, including one from Invoke, is only written to the
        /// console, and the title keeps its last value.
        /// </summary>
        private async Task SyncProductsFromApi(string newVersion)
        {
            try
            {
                Console.WriteLine("开始调用 API 下载差异数据...");

                await cpt.SyncProducts();

                this.Invoke((MethodInvoker)delegate {
                    this.Text = ClassProTongbu.message;
                });
                // The delay keeps ClassProTongbu.message on the title bar for two seconds before
                // the version text replaces it.
                await Task.Delay(2000); // 等待 2 秒

                this.Invoke((MethodInvoker)delegate {
                    this.Text = "database Produto local ja renova " + newVersion;
                });

            }
            catch (Exception ex)
            {
                Console.WriteLine("同步失败: " + ex.Message);
            }
        }


        //记录pc
        private void jiluPC(SqlConnection cnn)
        {
            // The INSERT ... SELECT ... WHERE NOT EXISTS adds the MAC only when no row with the
            // same pc and empresaid exists. Example: a second load on the same machine for the
            // same company finds the row and inserts nothing.
            string mac = Class2.GetMacAddress();


            using (SqlCommand cmdx = new SqlCommand())
            {
                cmdx.Connection = cnn;
                cmdx.CommandType = System.Data.CommandType.Text;
                cmdx.CommandText = "INSERT INTO pcLista(pc,empresaid) " +
                     "SELECT @pc ,@empresaid " +
                     "WHERE NOT EXISTS ( " +
                     "SELECT pc from pclista WHERE pc = @pc and empresaid=@empresaid) ";
                // A null MAC is stored as an empty string, so such machines all share one pcLista
                // row per company.
                cmdx.Parameters.AddWithValue("@pc", mac ?? "");
                cmdx.Parameters.AddWithValue("@empresaid", Convert.ToString(Class2.empresaidx) ?? "");

                cmdx.ExecuteNonQuery();
                cmdx.Dispose();
            }

            //同时存为txt
            using (System.IO.StreamWriter file =
            new StreamWriter("pc.txt"))
            {
                // new StreamWriter("pc.txt") creates or overwrites the file in the current working
                // directory, so it holds only the MAC from the latest load.
                file.WriteLine(mac);
            }
        }


        /// <summary>
        /// When uprade2 is set, the SignalR service is stopped and the close goes ahead. When
        /// Class2.loginAnte is set, the handler returns at once. Otherwise pending offline
        /// documents are counted. If any are pending, Yes cancels the close and shows the upload
        /// form, and No stops the service. When the count is zero the close goes ahead without Stop
        /// being called in this handler.
        /// </summary>
        private void zhu_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (uprade2)
            {
                SignalRService.Instance.Stop();
            }
            else
            {
                if (Class2.loginAnte) { return; }
                else
                {
                    //用来看看是否有未上传的发票
                    countNotEnvia();
                    // countNotEnvia resets both counters before it queries, so this sum reflects
                    // only the current database state. Example: 2 receipts and 1 invoice give 3.
                    int quantiNoControl = xtalaoNotUpload + yfapiaoNotUpload;

                    if (quantiNoControl > 0)
                    {
                        string mensage;

                        if (Class4.isZhongwen)
                        {
                            mensage = "温馨提示：有" + quantiNoControl.ToString() + " 离线电子单据未上传至税务局！是否现在上传?! ";
                        }
                        else
                        {
                            mensage = "AVISO：有 " + quantiNoControl.ToString() + " offline DFEs espera upload,quer upload agora? ";
                        }


                        DialogResult rs = MessageBox.Show(mensage, "Aviso", MessageBoxButtons.YesNo);

                        if (rs == DialogResult.Yes)
                        {
                            // An open FREuploadall found in Application.OpenForms is reused, so
                            // only one upload window exists. fromzhuClose is set to true on either
                            // path.
                            if (Class2.checkFormOpen("FREuploadall"))
                            {
                                FREuploadall fREupload = (FREuploadall)Application.OpenForms["FREuploadall"];
                                fREupload.Show();
                                fREupload.BringToFront();
                                fREupload.fromzhuClose = true;

                            }
                            else
                            {
                                FREuploadall fREupload = new FREuploadall();
                                fREupload.Show();
                                fREupload.BringToFront();
                                fREupload.fromzhuClose = true;
                            }
                            // Cancelling the close keeps this form open behind the upload window,
                            // so the user can close it again once the upload is finished.
                            e.Cancel = true;
                        }
                        else
                        {
                            SignalRService.Instance.Stop();

                        }



                    }
                }
            }
            

        }

        /// <summary>
        /// The handler is detached first, so version notices that arrive later no longer reach this
        /// form. When uprade2 is false, Form1 is shown again with textBox2 cleared. Every other
        /// open form is then closed unless its Name is Form1, L1 or DENGLU.
        /// </summary>
        private void zhu_FormClosed(object sender, FormClosedEventArgs e)
        {
            SignalRService.Instance.OnProductVersionChanged -= HandleProductUpdate;
            if (uprade2)
            {

            }
            else
            {
                Form1 fi = (Form1)Application.OpenForms["Form1"];
                fi.Show();
                // 清除登录的密码
                fi.textBox2.Text = "";
                //除了login以外全部关闭
                Form[] documents = Application.OpenForms.Cast<Form>().ToArray();

                // The forms are copied to an array first because closing a form removes it from
                // Application.OpenForms, and that collection cannot change while it is being
                // enumerated.
                foreach (Form doc in documents)
                {
                    if (doc.Name != "Form1" && doc.Name != "L1" && doc.Name != "DENGLU") doc.Close();
                }
            }
        }


        //确定上传的数量
        public void countNotEnvia()
        {
            // Both counters are reset first, and the shared cnnx field then gets a new connection,
            // replacing the one it held before. One batch returns two result sets using the same
            // @empresaid. The first counts talaoEnvia rows with status 0 that are not cancelled.
            // The second counts fapiao rows with jaenvia 0, status 1 and an IUD exactly 45
            // characters long.
            yfapiaoNotUpload = 0;
            xtalaoNotUpload = 0;
            cnnx = new SqlConnection(Class2.connetionString);
            cnnx.Open();

            string strcmd = "SELECT count(id) from dbo.talaoEnvia  where  empresaid=@empresaid   and status=0 and iscancela=0 ;" +
                 "   SELECT count(id) from dbo.fapiao  where  empresaid=@empresaid  and jaenvia=0  and LEN(IUD) =45 and status=1    ";


            SqlCommand cmdx = new SqlCommand(strcmd, cnnx);
            cmdx.Parameters.AddWithValue("@empresaid", Convert.ToString(Class2.empresaidx) ?? "");
            IDataReader rsx = cmdx.ExecuteReader();

            // COUNT always returns exactly one row, so each loop reads a single value, which may
            // be 0.
            while (rsx.Read())
            {
                xtalaoNotUpload = int.Parse(rsx[0].ToString());
            }

            // NextResult moves to the fapiao count. If there is no second result set,
            // yfapiaoNotUpload stays 0 from the reset above.
            if (rsx.NextResult())
            {
                while (rsx.Read())
                {
                    yfapiaoNotUpload = int.Parse(rsx[0].ToString());

                }
            }

            cnnx.Close();
            cnnx.Dispose();

            cmdx.Dispose();
        }


        /// <summary>
        /// Nothing happens when the grid has no rows. Otherwise the code, name and quantity of the
        /// current row are read. Rows whose code contains "semcod" or "projeto" only show "no
        /// info". Stock is shown only when Class2.estoqueRight is true.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.Rows.Count == 0)
            {

            }
            else
            {
                //显示仓库的库存
                Class3 c3 = new Class3();
                int rowindex = dataGridView1.CurrentCell.RowIndex;
                // ToString is called on each cell Value, so an empty cell in columns 0 to 2 throws
                // here.
                string codnum = dataGridView1.Rows[rowindex].Cells[0].Value.ToString();
                string itemname = dataGridView1.Rows[rowindex].Cells[1].Value.ToString();
                string quanti = dataGridView1.Rows[rowindex].Cells[2].Value.ToString();




                //工程
                if (codnum.Contains("semcod") || codnum.Contains("projeto"))
                {
                    this.Text = "no info";
                }
                else if (Class2.estoqueRight)
                {
                    // Both operands are of type object, so == compares references. The stock
                    // lookup runs only when the current cell's Value is the same object as the
                    // name cell's Value.
                    if (dataGridView1.CurrentCell.Value == dataGridView1.Rows[rowindex].Cells[1].Value)
                    {
                        string estoqueBE = c3.estoqueBeforeFendian(codnum, fendianid.Text).ToString();
                        string estoqueA = c3.estoqueA(codnum).ToString();
                        // The store stock is compared with the line quantity. Example: quantity 5
                        // with store stock 3 gives the shortage title in DarkMagenta. Store stock
                        // 5 is not less than 5, so it gives the warehouse and store title in
                        // DarkBlue.
                        if (double.Parse(estoqueBE) < double.Parse(quanti))
                        {
                            this.Text = itemname + " 商店库存仅剩 " + estoqueBE + " 不足，请尽快补货。";
                            // For language "1" the Portuguese title replaces the one just set. The
                            // background color is set either way.
                            if (class4.getYuyan() == "1")
                            {
                                this.Text = itemname + " Loja estoque: " + estoqueBE + " escassez de inventário!";

                               
                            }
                            this.BackColor = Color.DarkMagenta;
                        }
                        else
                        {
                            this.Text = itemname + " 仓库库存为 " + estoqueA + " 商店库存为：" + estoqueBE;
                            if (class4.getYuyan() == "1")
                            {
                                this.Text = itemname + " Estoque de Armazém: " + estoqueA + " Estoque de LOJA：" + estoqueBE;
                            }
                            this.BackColor = Color.DarkBlue;
                        }
                    }
                }
               



            }
        }

        /// <summary>
        /// With no Black Friday discount set, contazhu gets checkBox1.Checked. With a discount set,
        /// it is written into the "descontox" cell of every row, not only the new one, and contazhu
        /// gets false. Example: adding a fourth row with a value of 10 sets descontox to 10 on all
        /// four rows.
        /// </summary>
        private void dataGridView1_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            //计算总金额
            if (Form7globais.blackfridayDesconto == 0)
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
            else
            {
                int rowcont = dataGridView1.Rows.Count;
                for (int i = 0; i < rowcont; i++)
                {
                    dataGridView1.Rows[i].Cells["descontox"].Value = Form7globais.blackfridayDesconto;
                }
                c1.contazhu(false);
            }
            //滚动到底部
            setDisplayRow();
        }

        /// <summary>
        /// Scrolls to the last row and makes its column 2 both selected and current. ClearSelection
        /// runs first so that no other cell stays selected. An empty grid is skipped because
        /// rowcont - 1 would be -1.
        /// </summary>
        public void setDisplayRow()
        {
            int rowcont = dataGridView1.Rows.Count;
            if (rowcont == 0)
            {

            }
            else
            {
                dataGridView1.ClearSelection();
                dataGridView1.FirstDisplayedScrollingRowIndex = rowcont - 1;
                dataGridView1.Rows[rowcont - 1].Cells[2].Selected = true;
                dataGridView1.CurrentCell = dataGridView1.Rows[rowcont - 1].Cells[2];
            }
        }

        /// <summary>
        /// Unlike RowsAdded, removal does not check blackfridayDesconto or scroll. The descontox
        /// values already on the remaining rows stay as they are.
        /// </summary>
        private void dataGridView1_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            //计算总金额
            if (checkBox1.Checked)
            {
                c1.contazhu(true);
            }
            else
            {
                c1.contazhu(false);
            }
        }




        /// <summary>
        /// The checks run in order: customer name and NIF, then the total threshold, then either
        /// expiry batches or stock. Any failed check shows a message and returns before printing.
        /// isnewFRE is set to false just before each printnow call.
        /// </summary>
        public void button1_Click(object sender, EventArgs e)
        {

            //检测名称和nif是否匹配
            if (ClassEfatura.isefatura)
            {
                // The NIF checks run only when efatura and talaoEnvia are both on, the NIF is not
                // blank, and a customer is chosen, meaning id is neither "0" nor "ID" in any case.
                // The name must match the NIF first, and then the NIF must start with "1".
                // Example: a NIF starting with "2" passes the name check but is rejected by the
                // second check.
                if (Class2.talaoEnvia)
                {
                    ClassNifLocal nifLocal = new ClassNifLocal();
                    if (!string.IsNullOrWhiteSpace(nif.Text.Trim()) && id.Text != "0" && id.Text.ToUpper().Trim() != "ID")
                    {
                        if (nifLocal.matchNameAndNif(textBox4.Text.Trim(), nif.Text.Trim()) == false)
                        {
                            if (Class4.isZhongwen)
                            {
                                MessageBox.Show("名称和nif不匹配，请查税务局得到客户名称，并保存");
                            }
                            else
                            {
                                MessageBox.Show("O nome não corresponde ao nif. Verifique na agência fiscal para obter o nome do cliente e salvá-lo.");
                            }
                            return;
                        }


                        //nif需以1开头(个人)
                        if (!nif.Text.Trim().StartsWith("1"))
                        {
                            if (Class4.isZhongwen)
                            {
                                MessageBox.Show("除个人nif(1开头的除外），电子票据如要添加客户信息，请开具fatura/recibo 或则fatura!");
                            }
                            else
                            {
                                MessageBox.Show("NIF de Recetor (" + nif.Text + ") não pode ser indicado como recetor de Talão de Venda porque ele tem registo de Data de Início de Atividades (?).");
                            }
                            return;
                        }
                    }

                }

            }
            // The total is parsed with double.Parse, so a non-numeric total throws. From 20000
            // upward a customer is required. Example: 19999.99 skips this block, and 20000 needs
            // an id. When Class2.fromres is true, the id is read from the Res form's txtid,
            // otherwise from this form's id box.
            if (ClassEfatura.isefatura)
            {
                if (double.Parse(total.Text) >= 20000)
                {
                    // The OpenForms indexer returns null when no form named Res is open, and v is
                    // only used when Class2.fromres is true.
                    Res v = (Res)Application.OpenForms["Res"];
                    if (Class2.fromres)
                    {
                        if (v.txtid.Text == "0" || v.txtid.Text.ToUpper() == "ID")
                        {

                            if (Class4.isZhongwen)
                            {
                                MessageBox.Show("根据佛得角法律，超过或者等于20000，小票也需要填写购买者信息,请再客户一栏输入关键字选择客户，如果客户不在数据库中，点+先加入数据库");
                            }
                            else
                            {
                                MessageBox.Show("No TVE é obrigatório indicar o destinatário se o “Total da Fatura, incluindo imposto” for maior ou igual a 20 000 ECV(vinte mil escudos cabo - verdianos) inclui(REMPE apartir 2022)!");

                            }
                            return;
                        }
                    }
                    else
                    {
                        if (id.Text == "0" || id.Text.ToUpper() == "ID")
                        {
                            if (Class4.isZhongwen)
                            {
                                MessageBox.Show("根据佛得角法律，超过或者等于20000，小票也需要填写购买者信息,请再客户一栏输入关键字选择客户，如果客户不在数据库中，点+先加入数据库");
                            }
                            else
                            {
                                MessageBox.Show("No TVE é obrigatório indicar o destinatário se o “Total da Fatura, incluindo imposto” for maior ou igual a 20 000 ECV(vinte mil escudos cabo - verdianos) inclui(REMPE apartir 2022)!");
                            }
                            return;
                        }
                    }
                }
            }








            //过期产品检查
            if (Class2.checkExpira)
            {
                // The expiry check and the stock check form an if/else-if, so with checkExpira on,
                // stock is not checked before printing. Each row without a batch gets its own
                // expiraProSelectAndAviso, filled through cc.ShowexpiraProWithCod. The window is
                // shown only when cc.find is above 0 and is closed otherwise.
                using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
                {

                    cnn.Open();
                    
                    ClassExpiraPro cc = new ClassExpiraPro();
                    int haveResultExpira = 0;
                   
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        string codnum = dataGridView1.Rows[i].Cells["cod"].Value.ToString();
                        //判断有没有选择批号，如果已经选择批号，则无需弹出
                        if (Convert.ToString(dataGridView1.Rows[i].Cells["pihao"].Value) == "")
                        { 
                        expiraProSelectAndAviso expiraProSelectAndAviso = new expiraProSelectAndAviso();
                        cc.ShowexpiraProWithCod(cnn, expiraProSelectAndAviso.dataGridView1, codnum);
                            if (cc.find > 0)
                            {
                                expiraProSelectAndAviso.Show();
                                haveResultExpira++;
                            }
                            else
                            {
                                expiraProSelectAndAviso.Close();
                            }

                        }

                    }

                    cnn.Close();
                    cnn.Dispose();

                    // One window shown for any row is enough to stop printing. printnow runs only
                    // on a click where no row without a batch found expiring stock.
                    if (haveResultExpira > 0)
                    {
                        return;
                    }
                    else
                    {
                        isnewFRE = false;
                        printnow();
                    }


                }
            }
            else if (Class2.checkEstoque)
            {
                //判断库存是否足够
                using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
                {

                    cnn.Open();

                    bool semEstoque = false;
                    string nomeProSemEstqoue = "";
                    // Every row is checked before a decision is made, so all short rows are marked
                    // and listed together, not just the first one.
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        // Products without a code and project lines have no stock record and are never checked.
                        if (dataGridView1.Rows[i].Cells["cod"].Value.ToString().Contains("semcod") || dataGridView1.Rows[i].Cells["cod"].Value.ToString().Contains("projeto"))
                        {
                            continue;

                        }
                        string codnum = dataGridView1.Rows[i].Cells["cod"].Value.ToString();
                        // double.Parse is used on the quantity cell, so a non-numeric quantity
                        // throws before any message is shown.
                        double quanti = double.Parse(dataGridView1.Rows[i].Cells["quanti"].Value.ToString());
                        // Stock equal to the quantity is enough: stock 5 with quantity 5 sells.
                        if (class3.estoqueBeforeFendian(codnum, cnn) >= quanti)
                        {
                            // Rows with enough stock are reset to white, which clears the gray
                            // left on them by an earlier failed click.
                            dataGridView1.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                        }
                        else
                        {
                           
                            // Each short row adds its code and quantity to the list. Example: code
                            // "123" with quantity 2 adds " 123 |2; ", and the message is shown
                            // once after the loop.
                            nomeProSemEstqoue = nomeProSemEstqoue + " " + codnum + " |"+quanti.ToString()+"; ";
                            semEstoque = true;
                            dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.LightGray;
                        }

                        
                    }

                    if (semEstoque)
                    {
                        if (Class4.isZhongwen)
                        {
                            MessageBox.Show(" pro:" + nomeProSemEstqoue + " 库存不够！");
                        }
                        else
                        {
                            MessageBox.Show(" pro:" + nomeProSemEstqoue + " Estoque insuficiente!");
                        }
                    }
                    else
                    {
                        //结账前对比数据库库存,没问题才会打印
                        isnewFRE = false;
                        printnow();
                    }

                    cnn.Close();
                    cnn.Dispose();
                }
            }
            else
            {

                // With neither the expiry check nor the stock check enabled, the sale prints as
                // soon as the customer checks above pass.
                isnewFRE = false;
                printnow();
                return;
            }
        }


    }
}
