using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using RestSharp;

namespace IxneMex
{
    /// <summary>
    /// E-fatura authorisation window. refreshToken renews ClassEfatura.tokenA with the refresh
    /// token kept from the last authorisation; without one, or offline, it fails quietly.
    /// </summary>
    public class efatura : Form
    {
        public static bool iftokenOk = false;

        // Refresh token of the last authorisation and the identity service (Keycloak realm "taxpayers").
        static string refreshTokenA = "";
        static string clientId = "";
        const string tokenUrl = "https://iam.efatura.cv/auth/realms/taxpayers/protocol/openid-connect/token";

        public bool fromzhu = false;
        public bool isfromErecibo = false;
        public bool isfromFaturaProforma = false;
        public bool ifgetrefreshtoken = false;

        public efatura()
        {
            this.Name = "efatura";
            this.Text = "Efatura";
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        public void refreshToken()
        {
            ifgetrefreshtoken = false;
            if (string.IsNullOrEmpty(refreshTokenA))
            {
                return;
            }
            try
            {
                RestClient client = new RestClient(tokenUrl);
                client.Timeout = 10000;
                RestRequest request = new RestRequest(Method.POST);
                request.AddParameter("grant_type", "refresh_token");
                request.AddParameter("client_id", clientId);
                request.AddParameter("refresh_token", refreshTokenA);
                IRestResponse response = client.Execute(request);
                if (!response.IsSuccessful)
                {
                    return;
                }
                JObject j = JObject.Parse(response.Content);
                ClassEfatura.tokenA = (string)j["access_token"];
                refreshTokenA = (string)j["refresh_token"] ?? refreshTokenA;
                ifgetrefreshtoken = !string.IsNullOrEmpty(ClassEfatura.tokenA);
            }
            catch
            {
                ifgetrefreshtoken = false;
            }
        }
    }
}
