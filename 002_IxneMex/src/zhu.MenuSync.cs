/*
 * Handles the menu, button, timer and background-worker events of the main form `zhu`. Most
 * handlers open a secondary window: they look up an already-open instance by name in
 * `Application.OpenForms` and reuse it, or create a new one, then bring it to the front. A few
 * handlers first check a permission flag in `Class2` and show a Portuguese or Chinese refusal when
 * it is off. Changes to the customer id show that customer's photo, taken from a local `pic`
 * folder or downloaded. `SyncProducts` pulls product changes newer than the local SQLite version
 * and stores them, guarded by `_isSyncing`, while `timer2` runs a separate periodic sync through
 * `cpt`.
 */
using Newtonsoft.Json.Linq;
using IxneMex.Class_ES;
using IxneMex.Class_ES.Tools;
using RestSharp;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace IxneMex
{
    public partial class zhu : Form
    {
        private void historyEmailSendToolStripMenuItem_Click(object sender, EventArgs e)
        {
            emailHistory f2 = new emailHistory();
            f2.Show();
            f2.BringToFront();
        }

        private void armazeControlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // When `chaoqiTishi` returns true the handler stops before any permission check or
            // window is opened.
            if (chaoqiTishi()) return;
            if (Class2.estoqueRight)

            {

                // Reusing the open instance keeps repeated clicks from stacking duplicate windows;
                // the cast assumes the form registered under this name is an `estoqueArmaze`.
                if (Class2.checkFormOpen("estoqueArmaze"))
                {
                    estoqueArmaze f = (estoqueArmaze)Application.OpenForms["estoqueArmaze"];
                    f.Show();
                    f.BringToFront();
                }
                else
                {
                    estoqueArmaze f2 = new estoqueArmaze();
                    f2.Show();
                    f2.BringToFront();
                }

            }
            else
            {
                // `getYuyan` returning "1" selects the Portuguese message and returns early; any
                // other value falls through to the Chinese one.
                if (class4.getYuyan() == "1")
                {
                    MessageBox.Show("Você não tem a autoridade de gerenciamento de estoque correspondente!");
                    return;

                }


                MessageBox.Show("你没有相应的库存管理权限!请用admin登录后授权");


            }

        }

        private void button26_Click(object sender, EventArgs e)
        {
            // `double.Parse` throws `FormatException` if the total text is not a number, for
            // example when it is empty; a total of exactly zero blocks opening `AutoFatura`.
            if (double.Parse(this.total.Text) == 0)
            {
                MessageBox.Show("Addcional pro que comprar primeiro!");
                return;
            }

            if (class4.checkFormOpen("AutoFatura"))
            {
                AutoFatura f = (AutoFatura)Application.OpenForms["AutoFatura"];
                f.Show();
                f.BringToFront();
            }
            else
            {
                AutoFatura f2 = new AutoFatura();
                f2.Show();
                f2.BringToFront();
            }
            // The main form hides after `AutoFatura` is shown, whether that window was reused or
            // new.
            this.Hide();
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // `RunWorkerCompleted` runs back on the thread that started the worker, so `button16`
            // is coloured directly: dark green when `efatura.iftokenOk` is set, gray otherwise.
            if (efatura.iftokenOk)
            {
                button16.BackColor = System.Drawing.Color.DarkGreen; button16.ForeColor = Color.White;

            }
            else
            {
                button16.BackColor = System.Drawing.Color.Gray; button16.ForeColor = Color.White;
            }

        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // `ReportProgress` throws `InvalidOperationException` unless the worker has
            // `WorkerReportsProgress` enabled; the `ProgressChanged` handler is empty, so the
            // values 1 and 2 trigger nothing.
            backgroundWorker1.ReportProgress(1);

            cn.getPetimeok();

            if (ClassEfatura.isefatura)
            {
                backgroundWorker1.ReportProgress(2);

                // `DoWork` runs off the UI thread, so `getlefttime` is marshalled to the UI thread
                // with `Invoke`, which blocks the worker until it returns.
                this.Invoke(new MethodInvoker(delegate () { getlefttime(); }));
            }
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        private void efaturaHojeToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (Class2.checkFormOpen("efaturaHoje"))
            {
                efaturaHoje f = (efaturaHoje)Application.OpenForms["efaturaHoje"];
                f.Show();
                f.BringToFront();
            }
            else
            {
                efaturaHoje f = new efaturaHoje();
                f.Show();
                f.BringToFront();
            }

        }

        private void desconto_Click(object sender, EventArgs e)
        {

            if (double.Parse(this.total.Text) == 0)
            {
                return;
            }

            // In both branches the subtotal, current discount and total are copied in after
            // `Show`, so a reused `Desconto` window is refreshed with the current sale, and
            // `SelectAll` leaves the discount ready to be typed over.
            if (Class2.dazhequanxian)
            {
                if (class4.checkFormOpen("Desconto"))
                {
                    Desconto f = (Desconto)Application.OpenForms["Desconto"];
                    f.Show();
                    f.BringToFront();
                    f.txtsubtotal.Text = this.totalsemdesconto.Text;
                    f.txtDesconto.Text = this.desconto.Text;
                    f.txttotal.Text = this.total.Text;
                    f.txtDesconto.SelectAll();
                }
                else
                {
                    Desconto f = new Desconto();
                    f.Show();
                    f.BringToFront();
                    f.txtsubtotal.Text = this.totalsemdesconto.Text;
                    f.txtDesconto.Text = this.desconto.Text;
                    f.txttotal.Text = this.total.Text;
                    f.txtDesconto.SelectAll();
                }
            }
            else
            {
                if (Class4.isZhongwen)
                {
                    MessageBox.Show("没有打折权限，请用经理账号登录并授权打折");
                }
                else
                {
                    MessageBox.Show("não tenha permissão de desconto, faça login com uma conta de administrador e autorize os descontos.");
                }
            }

        }

        private void autorizaEfaturaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (class4.checkFormOpen("efatura"))
            {
                efatura f = (efatura)Application.OpenForms["efatura"];
                f.Show();
                f.BringToFront();
                // For a newly created form, `Load` runs inside `Show`, so code there sees
                // `fromzhu` before it is set to true.
                f.fromzhu = true;
            }
            else
            {
                efatura f = new efatura();
                f.Show();
                f.fromzhu = true;
            }
        }

        /// <summary>
        /// Opens the same `efatura` window, in the same way, as the authorize-e-fatura menu item.
        /// </summary>
        private void button16_Click_1(object sender, EventArgs e)
        {
            if (class4.checkFormOpen("efatura"))
            {
                efatura f = (efatura)Application.OpenForms["efatura"];
                f.Show();
                f.BringToFront();
                f.fromzhu = true;
            }
            else
            {
                efatura f = new efatura();
                f.Show();
                f.fromzhu = true;
            }
        }

        private void updateLocalClienteDbToolStripMenuItem_Click(object sender, EventArgs e)
        {


        }

        private void apiOutsideToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // The API item and the data item both open the same `shujuDuijie` window.
            if (class4.checkFormOpen("shujuDuijie"))
            {

                shujuDuijie f = (shujuDuijie)Application.OpenForms["shujuDuijie"];
                f.Show();

                f.BringToFront();

            }
            else
            {
                shujuDuijie f = new shujuDuijie();
                f.Show();

                f.BringToFront();
            }
        }

        private void dataOutsideToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (class4.checkFormOpen("shujuDuijie"))
            {

                shujuDuijie f = (shujuDuijie)Application.OpenForms["shujuDuijie"];
                f.Show();

                f.BringToFront();

            }
            else
            {
                shujuDuijie f = new shujuDuijie();
                f.Show();

                f.BringToFront();
            }
        }

        private void updateDllToolStripMenuItem_Click(object sender, EventArgs e)
        {


        }

        private void emissaoPesquisaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EmissaoWithNif f3 = new EmissaoWithNif();
            f3.Show();
            f3.BringToFront();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // An id of "0", or the placeholder text "id" in any case with spaces trimmed, means no
            // customer is selected, so no detail window opens.
            if (this.id.Text == "0")
            {
                return;
            }

            if (this.id.Text.ToLower().Trim() == "id")
            {
                return;
            }

            kehuX kx = new kehuX();
            kx.Show();
            //取出id上的信息，传递之
            kx.kehuid = this.id.Text;
            kx.Text = "ClienteID:" + this.id.Text;
            kx.showdata();
        }

        private void id_Click(object sender, EventArgs e)
        {
        }

        private void id_TextChanged(object sender, EventArgs e)
        {
            // The same no-customer values, plus blank text, hide the photo box.
            if (this.id.Text == "0" || this.id.Text.ToLower().Trim() == "id" || this.id.Text.Trim() == "")
            {
                pictureBox1.Visible = false;
                return;

            }

            //判断下照片是否存在
            pictureBox1.Visible = true;
            // The path is built from the current working directory. An existing local copy is
            // shown and returned before any network access.
            string img = System.IO.Directory.GetCurrentDirectory() + "\\pic\\" + this.id.Text + "kehu.jpg";
            if (File.Exists(img))
            {
                pictureBox1.Image = Class4.LoadBitmapUnlocked(img);
                return;

            }




            try
            {
                // `PictureBox.Load` downloads synchronously on the UI thread; on failure the image
                // is cleared, and the same URL is then fetched again below regardless.
                pictureBox1.Load("http://www.images-host.example/" + Class2.empresaid() + "/Images/" + this.id.Text + "kehu.jpg");
            }
            catch
            {
                pictureBox1.Image = null;
            }

            string url = "http://www.images-host.example/" + Class2.empresaid() + "/Images/" + this.id.Text + "kehu.jpg";
            try
            {
                // The second download is decoded only to read its size. A width of 0 returns,
                // leaving whatever `Load` displayed.
                byte[] buffer = new WebClient().DownloadData(url);
                System.IO.MemoryStream ms = new MemoryStream(buffer);
                System.Drawing.Image newphoto = System.Drawing.Image.FromStream(ms);

                int Width = newphoto.Width;
                int Height = newphoto.Height;




                if (Width == 0)
                {
                    return;// 图片像素给错或者0的话就不执行
                }
                else
                {
                    Class5 file = new Class5();
                    file.downanpic(this.id.Text + "kehu.jpg", url);
                    // After `Class5.downanpic` is called with the file name and URL, the box is
                    // loaded from the same local path checked at the top of the method. Any
                    // exception in this block, including a network error or undecodable data,
                    // clears the image.
                    pictureBox1.Image = Class4.LoadBitmapUnlocked(System.IO.Directory.GetCurrentDirectory() + "\\pic\\" + this.id.Text + "kehu.jpg");
                }

            }
            catch
            {
                pictureBox1.Image = null;
            }
        }

        private void vipClienteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Class2.checkFormOpen("kehuXX"))
            {
                kehuXX f = (kehuXX)Application.OpenForms["kehuXX"];
                f.Show();
                f.BringToFront();

            }
            else
            {
                kehuXX f = new kehuXX();
                f.Show();
                f.BringToFront();
            }

        }

        //----> 刷新产品表 <----//

        public async System.Threading.Tasks.Task SyncProducts(bool isSilent)
        {
            // The check and the set both happen before the first await, so a second call from the
            // UI thread during a running sync returns at once, with no message.
            if (_isSyncing) return;
            _isSyncing = true;

            try
            {
                string localVersion = SQLiteHelper.GetLocalVersion();
                // The version goes into the query string, so characters such as '+' or ':' are
                // percent-encoded.
                string encodedVersion = Uri.EscapeDataString(localVersion);


                string url = $"/api/produto/changes?empresaid={Class2.empresaidx}&shujuku={Class2.shujuku}&since={encodedVersion}";

              
                // A null result is treated as nothing to apply.
                SyncResult result = await HttpHelper.GetAsync<SyncResult>(url);

                if (result != null)
                {
                 
                    // Null lists count as 0; in the test below, `ProdutoSPUs?.Count > 0` is false
                    // when the list is null, because a lifted comparison with null yields false.
                    int prodCount = result.Products?.Count ?? 0;
                    int priceCount = result.StorePrices?.Count ?? 0;
                    int barcodesCount = result.Barcodes?.Count ?? 0;

                   
                    // The local database and the window title are touched only when at least one
                    // product, store price, barcode or SPU has changed. An empty result leaves both
                    // as they were.
                    if (prodCount > 0 || priceCount > 0 || barcodesCount > 0 || result.ProdutoSPUs?.Count > 0)
                    {
                        SQLiteHelper.UpdateSyncResult(result);

                        // Example: 3 products, 0 store prices and 2 barcodes give a title reading
                        // "更新 3 条数据 + 其他商店不同价格 0条+条码关联2". The SPU count is not shown.
                        string msg = $"自动同步完成: {DateTime.Now:HH:mm:ss} - " +
                                     $" 更新 {prodCount} 条数据 + 其他商店不同价格 {priceCount}条+条码关联{barcodesCount} ";
                        this.Text = msg;
                    }
                }
            }
            catch (Exception ex)
            {
        
                // Interactive callers get a message box; silent callers get the error in the
                // window title and the full exception on the console.
                if (!isSilent)
                    MessageBox.Show("同步失败: " + ex.Message);
                else
                {
                    this.Text = "同步异常: " + ex.Message;
                
                    Console.WriteLine(ex.ToString());
                }
            }
            finally
            {
                // Resetting in `finally` keeps an exception from leaving the guard set, which
                // would block every later sync.
                _isSyncing = false; 
            }
        }


        private async void forceSyncToolStripMenuItem_Click(object sender, EventArgs e)
        {
    

            // `forceSync` runs before `SyncProducts` reads the local version. The success box
            // appears once the await completes, including when the sync was skipped by the guard
            // or caught an exception.
            SQLiteHelper.forceSync();
            await SyncProducts(false);

            MessageBox.Show("Sync SUCESSO!");



        }


        private async void timer2_Tick(object sender, EventArgs e)
        {

            // `xRenova` counts ticks, and the sync runs on the tick where it equals `Rseconds`;
            // with `Rseconds` = 60 that is every 60th tick. Ticks that arrive during the await
            // keep incrementing the counter, and the reset afterwards discards them.
            xRenova++;
            if (xRenova == Rseconds)
            {
                await cpt.SyncProducts();
                // The title shows `ClassProTongbu.message` once the `cpt` sync finishes.
                this.Text = ClassProTongbu.message;
                xRenova = 0;
            }

        }

        //----> 刷新产品表 <----//
        private void codRelativoProToolStripMenuItem_Click(object sender, EventArgs e)
        {

           

        }
        private void button5_Click_1(object sender, EventArgs e)
        {

            // Closing the main form ends its message loop if it is the application's main form.
            Close();
        }

        private void uploadTudoOfflineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Class2.checkFormOpen("FREuploadall"))
            {
                FREuploadall f = (FREuploadall)Application.OpenForms["FREuploadall"];
                f.Show();
                f.BringToFront();
            }
            else
            {
                FREuploadall f = new FREuploadall();
                f.Show();
                f.BringToFront();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // `components` is disposed only on an explicit dispose (`disposing` true);
            // `base.Dispose` always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    
    }

}
