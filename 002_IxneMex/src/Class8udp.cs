using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace IxneMex
{
    class Class8udp
    {
        private UdpClient udpClient;
        public void sendMessage(string xiaoxi)
        {
            xiaoxi = ClassjiamiAes.jiami(xiaoxi);
            // Port 0 lets the system pick a free local port for each send.
            IPEndPoint brocast = new IPEndPoint(IPAddress.Any, 0); //Send using any local port that is available.
            // A new UdpClient is created on every call and the previous one is dropped without
            // closing.
            udpClient = new UdpClient(brocast);
            // The encrypted text is sent as GBK bytes to port 6000 at the address from
            // Class2.pathip1().
            byte[] sendBytes = Encoding.GetEncoding("GBK").GetBytes(xiaoxi);

            IPEndPoint ip = new IPEndPoint(IPAddress.Parse(Class2.pathip1()), 6000);
            udpClient.Send(sendBytes, sendBytes.Length, ip);
        }
        /// <summary>
        /// Starts a background download of pathhttp into the startup folder under the name item;
        /// nothing happens when the link is blank. Completion and errors are not reported back.
        /// </summary>
        public void XiazaiFile(string item, string pathhttp)
        {

            var cliente = new WebClient();
            if (!string.IsNullOrWhiteSpace(pathhttp))
            {

                Thread trd = new Thread(() =>
                {

                    var arquivo = new Uri(pathhttp);
                    cliente.DownloadFileAsync(arquivo, Application.StartupPath + "/" + item);

                });
                trd.Start();
            }
        }
    }
}
