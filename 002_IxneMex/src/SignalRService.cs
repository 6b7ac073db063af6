using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR.Client;

namespace IxneMex
{
    /// <summary>
    /// Connection to the SignalR 2 hub "DataHub" at zhu.url. The server method BroadcastDataUpdate(entity, action, version)
    /// tells every till; the hub calls back ReceiveDataUpdate(entity, action, version), and a "PRODUCT" change raises
    /// OnProductVersionChanged(version).
    /// </summary>
    public class SignalRService
    {
        public static SignalRService Instance { get; } = new SignalRService();

        HubConnection connection;
        public IHubProxy _hubProxy;
        public event Action<string> OnProductVersionChanged;

        /// <summary>Connects with the till's ids in the query string, in place of an earlier connection; a hub that cannot be reached is only written to the console.</summary>
        public async Task ConnectAsync(string url, string empresaid, string caixaid, string caixa)
        {
            try
            {
                Stop();
                connection = new HubConnection(url, new Dictionary<string, string> { { "empresaid", (empresaid ?? "").Trim() }, { "caixaid", caixaid ?? "" }, { "caixa", caixa ?? "" } });
                _hubProxy = connection.CreateHubProxy("DataHub");
                _hubProxy.On<string, string, string>("ReceiveDataUpdate", (entity, action, version) =>
                {
                    if (entity == "PRODUCT") OnProductVersionChanged?.Invoke(version);
                });
                await connection.Start();
            }
            catch (Exception ex)
            {
                Console.WriteLine("SignalR: " + ex.Message);
            }
        }

        public void Stop()
        {
            try { connection?.Stop(); } catch { }
        }
    }
}
