/*
 * Holds application-wide settings in static fields and offers small helpers for window layout,
 * text cleanup, machine identity and small config files. The static constructor runs on first use
 * of the class and calls pathip1 to build three SQL Server connection strings, then sets defaults
 * for the flags and options. pathip1, MACaddress, version and empresaid each return the first line
 * of a text file in the process working directory; pathip1 and empresaid keep that value in a
 * static field for later calls. pcLista is a shared list: Recordpc adds to it, cleapc empties it
 * and displayOndatagridview copies it into a grid.
 */
using Microsoft.AspNet.SignalR.Client;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;
using WebSocketSharp;

namespace IxneMex
{
    internal static class Class2
    {
        /// <summary>
        /// Placed after the server address and a comma in each connection string built by the
        /// static constructor, which is where SQL Server reads a port.
        /// </summary>
        public static int duankou;

        /// <summary>
        /// Inserted as the User ID in the connection strings built by the static constructor.
        /// </summary>
        public static string yonghuming;

        /// <summary>
        /// Inserted as the Password in the connection strings built by the static constructor.
        /// </summary>
        public static string mima;

        public static string token;

        /// <summary>
        /// Built once in the static constructor with Initial Catalog PFSP; later changes to the
        /// server, port or login fields do not rebuild it.
        /// </summary>
        public static string connetionStringPFSP;

        public static string connetionString;

        public static string connetionStringAnte;

        public static bool loginAnte;

        public static string lastConectString;

        public static string lastempresaid;

        public static string lastshujuku;

        public static string connetionStringPFSK;

        public static string connetionStringZhuCe;

        public static bool outcompany;

        public static string outuser;

        public static string outpassword;

        public static string yumin;

        public static string yuyan;

        public static string company;

        public static string anquanCod;

        public static string shujuku;

        public static bool fapiaoda;

        public static bool estoqueRight;

        public static bool dazhequanxian;

        public static bool proaddQuanxian;

        public static int daypass;

        public static bool fromres;

        public static bool froml4;

        public static string empresaidx;

        public static string caixa;

        public static string caixaid;

        public static bool showImage;

        public static bool isfaturaso;

        public static bool talaoEnvia;

        public static bool udp;

        public static string guanglianNumInsert;

        public static bool isjiageduli;

        public static bool samenif;

        public static bool isrempe;

        public static bool iscountNumWithLed;

        public static bool isWaitCountEstoque;

        public static bool openDrawer;

        public static bool CardUse;

        public static string Apishiyun;

        public static string pospath;

        public static string pdfprinter;

        public static string PiaojuMoshi;

        public static string previsual;

        public static int QuantiPrintPos;

        public static string verificaEmail;

        public static bool precocomiva;

        public static string nameloja;

        public static string city;

        public static string postalcode;

        public static string region;

        public static string nifloja;

        public static double ivaloja;

        public static string telloja;

        public static string movelloja;

        public static string localloja;

        public static string emailloja;

        public static string jieshao;

        public static string fapiaogeshi;

        public static string nib;

        public static string contanome;

        public static string online;

        public static string LojaSerie;

        public static string namelojax;

        public static string niflojax;

        public static string ivalojax;

        public static string tellojax;

        public static string movellojax;

        public static string locallojax;

        public static string descripx;

        public static string fapiaotoux;

        public static int softwareQuanxian;

        public static bool newNumE;

        public static bool checkExpira;

        public static bool checkEstoque;

        public static bool yuyin;

        public static bool findNumEjishu;

        public static int linec;

        public static int faturaOne;

        /// <summary>
        /// Cache for pathip1; only a non-empty value counts as cached.
        /// </summary>
        private static string pathip;

        public static string fendianid;

        public static bool isdownloadProdutoC;

        public static bool isScanProdutoC;

        public static bool fromtiposhow;

        /// <summary>
        /// Shared list that Recordpc appends to, cleapc empties and displayOndatagridview reads;
        /// duplicates are kept.
        /// </summary>
        public static List<string> pcLista;

        internal static string basicoUser;

        internal static string normaluser;

        //方法简介：ShowFormsSideBySide
        //该方法的作用：两个窗体左右排列
        public static void ShowFormsSideBySide(Form formLeft, Form formRight)
        {
            // 获取主屏幕的工作区域
            Rectangle r = Screen.PrimaryScreen.WorkingArea;
            // Integer halving below means an odd width leaves one pixel unused: 1367 gives two
            // forms 683 wide, the right one starting at Left + 683.
            int w = r.Width;
            int h = r.Height;

            // 设置两个窗体的大小（各占屏幕的一半宽度）
            formLeft.Width = w / 2;
            formLeft.Height = h;
            formRight.Width = w / 2;
            formRight.Height = h;

            // 设置窗体初始位置（左上角）
            formLeft.Location = new Point(r.Left, r.Top); // 左侧窗体从左上角开始
            formRight.Location = new Point(r.Left + w / 2, r.Top); // 右侧窗体从中间开始
            
            // 显示窗体
            formLeft.Show();
            formRight.Show();
        }
        //方法简介：RemoveInvalidXmlChars
        //该方法的作用：去除无效的字符
        public static string RemoveInvalidXmlChars(string text)
        {
            //字符\t，\r， 换行，都会与打印交互， 应该去除。
           text = Regex.Replace(text, @"\s+", " ").Replace("\n", " ").Replace("\r", " ");
           // Drops C0 control characters other than tab, line feed and carriage return, plus every
           // UTF-16 surrogate code unit, so characters outside the Basic Multilingual Plane are
           // removed too.
           string re = @"[\x00-\x08\x0B\x0C\x0E-\x1F\uD800-\uDFFF]";
            return Regex.Replace(text, re, "");
        }

        //方法简介：GetMacAddress
        //该方法的作用：read MAC address
        public static string GetMacAddress()
        {
            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
            string mac_dress = String.Empty;
            foreach (NetworkInterface adapter in nics)
            {
                // The address is taken from the first adapter whose ToString gives non-empty text,
                // so an adapter with an empty address is skipped; the result is bare hex digits
                // with no separators, or empty if no adapter has one.
                if (mac_dress == String.Empty)// only return MAC Address from first card
                {
                    mac_dress = adapter.GetPhysicalAddress().ToString();
                }
            }
            return mac_dress;
        }
        //方法简介：checkFormOpen
        //该方法的作用：Check form if open
        public static bool checkFormOpen(string formItem)
        {
            FormCollection fs = Application.OpenForms;
            foreach (Form f in fs)
            {
                // Matches Form.Name, not the window caption, with a case-sensitive compare over
                // forms that are open now.
                if (f.Name == formItem)
                {
                    return true;
                }
            }
            return false;
        }
        //方法简介：pathip1
        //该方法的作用：read pathip from disk
        public static String pathip1()
        {
            // An empty string is not treated as cached, so an empty first line makes every call
            // read the file again.
            if (!string.IsNullOrEmpty(pathip))
            {
                return pathip;
            }
            // Resolved against the current working directory, not the executable's folder; a
            // missing file makes File.OpenText throw.
            var fullFilePath = Path.GetFullPath(Directory.GetCurrentDirectory() + "\\" + "path.txt");
            using (StreamReader str = File.OpenText(fullFilePath))
            {
                string line = "";
                // The loop body returns on the first line, so only that line is used; an empty
                // file falls through to null.
                while ((line = str.ReadLine()) != null)
                {
                    pathip = line.Trim();
                    return line.Trim();
                }
            }

            return null;
        }
        //方法简介：MACaddress
        //该方法的作用：read MACaddress
        public static String MACaddress()
        {
            // Unlike the other readers, the line is returned without trimming and is not cached,
            // so each call reopens pc.txt.
            var fullFilePath = Path.GetFullPath(Directory.GetCurrentDirectory() + "\\" + "pc.txt");
            using (StreamReader str = File.OpenText(fullFilePath))
            {
                string line = "";
                while ((line = str.ReadLine()) != null)
                {
                    return line;
                }
            }
            return null;
        }
        //方法简介：version
        //该方法的作用：read version
        public static String version()
        {
            var fullFilePath = Path.GetFullPath(Directory.GetCurrentDirectory() + "\\" + "version.txt");
            using (StreamReader str = File.OpenText(fullFilePath))
            {
                string line = "";
                while ((line = str.ReadLine()) != null)
                {
                    return line.Trim();
                }
            }

            return null;
        }
        //方法简介：empresaid
        //该方法的作用：read empresaidx
        public static String empresaid()
        {
            if (!string.IsNullOrEmpty(empresaidx))
            {
                return empresaidx;
            }
            // The first call returns the line as read, while later calls return the trimmed copy
            // stored in empresaidx.
            var fullFilePath = Path.GetFullPath(Directory.GetCurrentDirectory() + "\\" + "empresaid.txt");
            using (StreamReader str = File.OpenText(fullFilePath))
            {
                string line = "";
                while ((line = str.ReadLine()) != null)
                {
                    empresaidx = line.Trim();
                    return line;
                }
            }
            return null;
        }
        /// <summary>
        /// Runs once, before the first use of any member; if path.txt cannot be read, the exception
        /// surfaces as a TypeInitializationException and the class cannot be used.
        /// </summary>
        static Class2()
        {
            // Fields with no initializer still hold their defaults here (0 for duankou, null for
            // the login fields), and string.Concat turns null parts into empty text; pathip1 reads
            // the file on this first call and serves the next two from its cache.
            Class2.connetionStringPFSP = string.Concat(new string[]
            {
       "Data Source =",
       Class2.pathip1(),
       ",",
       Class2.duankou.ToString(),
       "; Initial Catalog=PFSP;User ID=",
       Class2.yonghuming,
       ";Password=",
       Class2.mima,
       " "
            });
            Class2.loginAnte = false;
            // Same pattern as the PFSP string but with Initial Catalog PFS and no trailing space.
            Class2.connetionStringPFSK = string.Concat(new string[]
            {
       "Data Source =",
       Class2.pathip1(),
       ",",
       Class2.duankou.ToString(),
       "; Initial Catalog=PFS;User ID=",
       Class2.yonghuming,
       ";Password=",
       Class2.mima
            });
            // Same pattern again for Initial Catalog PFS3.
            Class2.connetionStringZhuCe = string.Concat(new string[]
            {
       "Data Source =",
       Class2.pathip1(),
       ",",
       Class2.duankou.ToString(),
       "; Initial Catalog=PFS3;User ID=",
       Class2.yonghuming,
       ";Password=",
       Class2.mima
            });
            Class2.outcompany = false;
            Class2.outuser = "";
            Class2.outpassword = "";
            Class2.yumin = "";
            Class2.yuyan = "";
            Class2.company = "";
            Class2.anquanCod = "YOUR_SECURITY_CODE";
            Class2.shujuku = "PFS";
            Class2.fapiaoda = false;
            Class2.estoqueRight = true;
            Class2.dazhequanxian = true;
            Class2.proaddQuanxian = true;
            Class2.fromres = false;
            Class2.froml4 = false;
            Class2.showImage = false;
            Class2.isfaturaso = false;
            Class2.talaoEnvia = false;
            Class2.udp = false;
            Class2.guanglianNumInsert = "";
            Class2.isjiageduli = false;
            Class2.samenif = true;
            Class2.isrempe = false;
            Class2.iscountNumWithLed = false;
            Class2.isWaitCountEstoque = false;
            Class2.openDrawer = false;
            Class2.CardUse = false;
            Class2.Apishiyun = "https://www.api-server.example";
            Class2.pdfprinter = "";
            Class2.previsual = "1";
            Class2.QuantiPrintPos = 1;
            Class2.verificaEmail = "verify@mail.example";
            Class2.precocomiva = false;
            Class2.softwareQuanxian = 2;
            Class2.newNumE = false;
            Class2.checkExpira = false;
            Class2.checkEstoque = false;
            Class2.yuyin = false;
            Class2.findNumEjishu = false;
            Class2.linec = 1;
            Class2.faturaOne = 0;
            Class2.isdownloadProdutoC = false;
            Class2.isScanProdutoC = true;
            Class2.fromtiposhow = false;
            Class2.pcLista = new List<string>();
        }
        //方法简介：Recordpc
        //该方法的作用：记录PC
        public static void Recordpc(string value)
        {
            pcLista.Add(value);
        }
        //方法简介：cleapc
        //该方法的作用：清除PC
        public static void cleapc()
        {
            pcLista.Clear();
        }
        //方法简介：displayOndatagridview
        //该方法的作用：显示pc
        public static void displayOndatagridview(DataGridView d1)
        {
            // Rows are appended without clearing the grid, so calling this twice shows each entry
            // twice; each item goes into the first column of its row.
            foreach (var item in pcLista)
            {
                d1.Rows.Add(item);
            }
        }
        //方法简介：GetIPAddress
        //该方法的作用：read Ip address
        public static string GetIPAddress()
        {
            string externalip = "";
            try
            {
                // Makes a blocking HTTP request to a public IP-echo service and takes the text
                // between "Address: " and "</body>" in the reply.
                WebRequest request = WebRequest.Create("http://checkip.dyndns.org/");
                using (WebResponse response = request.GetResponse())
                using (StreamReader stream = new StreamReader(response.GetResponseStream()))
                {
                    externalip = stream.ReadToEnd();
                }
                // If "Address: " is absent, IndexOf gives -1 and first becomes 8; a bad range then
                // makes Substring throw, which the catch turns into an empty string.
                int first = externalip.IndexOf("Address: ") + 9;
                int last = externalip.LastIndexOf("</body>");
                externalip = externalip.Substring(first, last - first);
                return externalip;
            }
            catch
            {
                // Network failures, timeouts and parse errors all end here, so callers get an
                // empty string and never an exception.
                return "";
            }
        }
    }
}
