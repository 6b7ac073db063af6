namespace IxneMex
{
    public partial class zhu
    {
        /// <summary>Base address of the product API: the local setting "apiUrl" (ClassLocalKeydata), else Class2.Apishiyun.</summary>
        public static string apiUrl;
        /// <summary>SignalR hub address (the client adds /signalr).</summary>
        public string url = apiUrl;
        /// <summary>Set when the window closes for a program upgrade.</summary>
        public bool uprade2 = false;

        static zhu()
        {
            string v = new ClassLocalKeydata().getKeydataZHI("apiUrl");
            apiUrl = v == "" ? Class2.Apishiyun : v;
        }
    }
}
