/*
 * Keeps product data in step between the server and a local SQLite store. sendNewVersion asks the
 * API for the latest product version and announces it to other clients through the SignalR hub.
 * SyncProducts pulls only the changes made since the locally stored version, writes them to SQLite
 * on a background thread and leaves a summary in the static message field.
 */
using ESC_POS_USB_NET.Enums;
using ESC_POS_USB_NET.Printer;
using System;
using System.Data.SqlTypes;
using System.Threading.Tasks;
using System.Windows.Forms;

using System.Data.SqlClient;

using static IxneMex.ClassVBonuSharper;

using Microsoft.AspNet.SignalR.Client;
using System.Data.SQLite;


namespace IxneMex
{
    class ClassProTongbu
    {

        /// <summary>
        /// Holds the outcome text of the last SyncProducts run, or the full exception text when the
        /// run fails.
        /// </summary>
        public static string message = "";

            private readonly ApiService _apiService = new ApiService();
        /// <summary>
        /// Declared async void, so callers cannot await it or observe its exceptions. Only the hub
        /// invocation is inside the try, and failures there are written to the console.
        /// </summary>
        public async void sendNewVersion()
        {
            // 1. 先调服务器接口，拿到最新的 Version
            var serverInfo = await _apiService.GetProductVersionAsync(
                zhu.apiUrl,           // baseUrl
                Class2.empresaid(),   // empresaId
                Class2.shujuku        // shujuku
            );

            try
            {
                // 2. 通过 SignalR invoke 服务器端的 BroadcastDataUpdate 方法
                // 将 PRODUCT / UPDATE 以及 Version 传过去
                await SignalRService.Instance._hubProxy.Invoke(
                    "BroadcastDataUpdate",
                    "PRODUCT",
                    "UPDATE"
                    ,serverInfo.Version

                );
            }
            catch (Exception ex)
            {
                Console.WriteLine("通知发送失败: " + ex.Message);
            }
        }

        public async Task SyncProducts()
        {
            // 1.获取本地最新版本
            string localVersion = SQLiteHelper.GetLocalVersion();
            //  2.调用服务器接口，只拉增量
            // 编码 URL
            string encodedVersion = Uri.EscapeDataString(localVersion);
            // HttpHelper resolves this relative URL; the local version is escaped so that any
            // reserved characters in it survive the query string.
            string url = $"/api/produto/changes?empresaid={Class2.empresaidx}&shujuku={Class2.shujuku}&since={encodedVersion}";
            try
            {
                // A null result leaves message unchanged from the previous run.
                var result = await HttpHelper.GetAsync<SyncResult>(url);
                //   （3）如果有增量数据：
                if (result != null)
                {
                    int prodCount = result.Products?.Count ?? 0;
                    int priceCount = result.StorePrices?.Count ?? 0;
                    int BarcodeCount = result.Barcodes?.Count ?? 0;
                    int spusCount = result.ProdutoSPUs?.Count ?? 0;




                    // A missing list counts as zero, so SQLite is written only when at least one
                    // list has entries. The write runs on a pool thread and is awaited before
                    // message is set.
                    if (prodCount > 0 || priceCount > 0 || BarcodeCount > 0 || spusCount > 0)
                    {
                        //  - 写入本地SQLite（示例使用 await 后台执行，避免阻塞）
                        await Task.Run(() => { SQLiteHelper.UpdateSyncResult(result); });


                        if (Class4.isZhongwen)
                        {
                            message = $"同步成功: 基础商品 {prodCount} 条, 分店价 {priceCount} 条。关联条码{BarcodeCount} 最新版本: {result.LastSyncTime}";

                        }
                        else
                        {
                            message = $"Sincronizado com sucesso: base pro {prodCount}  , outra loja {priceCount}  。last Version pro: {result.LastSyncTime}";
                        }
                    }
                    else
                    {
                        //   （4）如果没有增量数据：不写库
                        message = "no data need update ";
                    }
                }
            }
            catch (Exception ex)
            {
                message = ex.ToString();
            }
        }
    }
}
