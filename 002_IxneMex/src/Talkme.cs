using WebSocketSharp;

namespace IxneMex
{
    // chat message sent over the websocket (serialised with Json.NET)
    public class Talkme
    {
        public static WebSocket ws;
        public static string fromemailx = "";

        public string from { get; set; }
        public string to { get; set; }
        public string type { get; set; }
        public string content { get; set; }
        public string status { get; set; }
        public string count { get; set; }
        public string sender { get; set; }
        public string empresaid { get; set; }

        public Talkme(string from, string to, string type, string content, string status, string count, string sender, string empresaid)
        {
            this.from = from;
            this.to = to;
            this.type = type;
            this.content = content;
            this.status = status;
            this.count = count;
            this.sender = sender;
            this.empresaid = empresaid;
        }
    }
}
