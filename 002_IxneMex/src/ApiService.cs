using System;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace IxneMex
{
    /// <summary>Calls of the product API that take their base address.</summary>
    public class ApiService
    {
        static readonly HttpClient client = new HttpClient();

        public class ProductVersion
        {
            public string Version { get; set; }
        }

        /// <summary>Current product version of the company on the server; null when the server cannot be reached.</summary>
        public async Task<ProductVersion> GetProductVersionAsync(string baseUrl, string empresaId, string shujuku)
        {
            try
            {
                string url = baseUrl.TrimEnd('/') + "/api/produto/version?empresaid=" + Uri.EscapeDataString(empresaId.Trim()) + "&shujuku=" + Uri.EscapeDataString(shujuku ?? "");
                string json = await client.GetStringAsync(url);
                return JsonConvert.DeserializeObject<ProductVersion>(json);
            }
            catch (Exception ex)
            {
                Console.WriteLine("version: " + ex.Message);
                return null;
            }
        }
    }
}
