using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace IxneMex
{
    /// <summary>GET of the product API (base zhu.apiUrl) with a JSON answer.</summary>
    public static class HttpHelper
    {
        static readonly HttpClient client = new HttpClient();

        public static async Task<T> GetAsync<T>(string relativeUrl)
        {
            var resposta = await client.GetAsync(zhu.apiUrl.TrimEnd('/') + relativeUrl);
            resposta.EnsureSuccessStatusCode();
            string json = await resposta.Content.ReadAsStringAsync();
            return JsonConvert.DeserializeObject<T>(json, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
        }
    }
}
