using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace IxneMex
{
    /// <summary>Whether the product API (zhu.apiUrl) answers.</summary>
    public static class NetworkChecker
    {
        public class Estado
        {
            public bool isConnected;
        }

        public static async Task<Estado> CheckConnectivityAsync()
        {
            try
            {
                using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) })
                {
                    await client.GetAsync(zhu.apiUrl);
                    return new Estado { isConnected = true };
                }
            }
            catch
            {
                return new Estado { isConnected = false };
            }
        }
    }
}
