// Stand-in for the SignalR 2 hub "DataHub" (long polling only, the part of the protocol the 2.4.2 client uses):
// a till's BroadcastDataUpdate(entity, action, version) is sent to every connected till as ReceiveDataUpdate(entity, action, version).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace ProductCloudStandIn
{
    public partial class ProductCloudServer
    {
        readonly Dictionary<string, List<object>> clients = new Dictionary<string, List<object>>();
        int messageId;

        void Hub(HttpListenerContext ctx, string action)
        {
            string token = ctx.Request.QueryString["connectionToken"];
            switch (action)
            {
                case "/negotiate":
                    string id = Guid.NewGuid().ToString();
                    lock (clients) clients[id] = new List<object>();
                    Reply(ctx, 200, new { Url = "/signalr", ConnectionToken = id, ConnectionId = id, KeepAliveTimeout = 20.0, DisconnectTimeout = 30.0,
                        ConnectionTimeout = 110.0, TryWebSockets = false, ProtocolVersion = "1.5", TransportConnectTimeout = 5.0, LongPollDelay = 0.0 });
                    break;
                case "/connect":
                    if (ctx.Request.QueryString["transport"] != "longPolling") { Reply(ctx, 400, new { message = "long polling only" }); break; }
                    Reply(ctx, 200, new { C = "s-0," + messageId, S = 1, M = new object[0] });
                    break;
                case "/start":
                    Reply(ctx, 200, new { Response = "started" });
                    break;
                case "/ping":
                    Reply(ctx, 200, new { Response = "pong" });
                    break;
                case "/poll":
                case "/reconnect":
                    object[] pending;
                    lock (clients)
                    {
                        if (!clients.ContainsKey(token ?? "")) { Reply(ctx, 404, new { message = "unknown connection" }); return; }
                        if (clients[token].Count == 0 && listener.IsListening) Monitor.Wait(clients, 5000);
                        pending = clients.ContainsKey(token) ? clients[token].ToArray() : new object[0];
                        if (clients.ContainsKey(token)) clients[token].Clear();
                    }
                    Reply(ctx, 200, new { C = "s-0," + messageId, M = pending });
                    break;
                case "/send":
                    string form = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                    JObject call = JObject.Parse(Uri.UnescapeDataString(form.Substring(form.IndexOf("data=") + 5).Split('&')[0].Replace('+', ' ')));
                    if ((string)call["M"] == "BroadcastDataUpdate")
                    {
                        var a = (JArray)call["A"];
                        lock (clients)
                        {
                            messageId++;
                            foreach (var q in clients.Values) q.Add(new { H = "DataHub", M = "ReceiveDataUpdate", A = new[] { (string)a[0], (string)a[1], (string)a[2] } });
                            Monitor.PulseAll(clients);
                        }
                    }
                    Reply(ctx, 200, new { I = (string)call["I"] });
                    break;
                case "/abort":
                    lock (clients) { clients.Remove(token ?? ""); Monitor.PulseAll(clients); }
                    Reply(ctx, 200, new { });
                    break;
                default:
                    Reply(ctx, 404, new { message = "not found" });
                    break;
            }
        }
    }
}
