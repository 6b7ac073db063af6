using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace IxneMex
{
    /// <summary>
    /// Checks the PC clock against an NTP server (worker thread; no UI). Offline it gives up
    /// within a few seconds and leaves timeok true.
    /// </summary>
    public class ClassNTP
    {
        public static bool timeok = true;
        public static double diferenca;

        public void getPetimeok()
        {
            try
            {
                Task<IPAddress[]> dns = Dns.GetHostAddressesAsync("pool.ntp.org");
                if (!dns.Wait(2000) || dns.Result.Length == 0) return;
                byte[] msg = new byte[48];
                msg[0] = 0x1B;
                using (UdpClient udp = new UdpClient())
                {
                    udp.Client.ReceiveTimeout = 2000;
                    udp.Connect(new IPEndPoint(dns.Result[0], 123));
                    udp.Send(msg, msg.Length);
                    IPEndPoint ep = null;
                    msg = udp.Receive(ref ep);
                }
                ulong sec = (ulong)msg[40] << 24 | (ulong)msg[41] << 16 | (ulong)msg[42] << 8 | msg[43];
                DateTime ntp = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(sec);
                diferenca = (DateTime.UtcNow - ntp).TotalSeconds;
                timeok = Math.Abs(diferenca) < 300;
            }
            catch (Exception)
            {
            }
        }
    }
}
