using System;
using System.Data.SqlClient;
using System.IO;
using System.IO.Compression;
using System.Xml;
using QRCoder;
using RestSharp;

namespace IxneMex
{
    /// <summary>
    /// E-fatura (Cabo Verde) settings of this shop (server tables efatura and fendian), document
    /// numbers, IUDs with their Luhn digit, the QR picture, the signing certificate and the sending of
    /// e-documents (enviaDfe).
    /// </summary>
    public class ClassEfatura
    {
        public static bool isefatura;
        public static string LED = "";
        public static string serie = "";
        public static string reposi = "";
        public static string cerpath = "";
        public static string cerpassword = "";
        public static byte[] cerBytes;
        public static string tokenA = "";
        public static int factorTalao;
        public static int factorRecibo;
        private static readonly Random rnd = new Random();

        // Loads the shop's e-fatura settings into the statics; a shop without a row keeps them.
        public void getclienID(string fendianid)
        {
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("select isnull(f.LED,'') as LED,isnull(f.serie,'') as serie,isnull(e.isefatura,0) as isefatura,isnull(e.reposi,'') as reposi,isnull(e.cerpath,'') as cerpath,isnull(e.cerpassword,'') as cerpassword,isnull(e.tokenA,'') as tokenA,isnull(e.factorTalao,0) as factorTalao,isnull(e.factorRecibo,0) as factorRecibo from fendian f inner join efatura e on e.fendianid=f.fendianid and e.empresaid=f.empresaid where f.fendianid=@fendianid and f.empresaid=@empresaid", cnn);
                cmd.Parameters.AddWithValue("@fendianid", fendianid);
                cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    if (!dr.Read()) return;
                    LED = dr["LED"].ToString();
                    serie = Class2.LojaSerie = dr["serie"].ToString();
                    isefatura = dr["isefatura"].ToString() == "1";
                    Class2.talaoEnvia = isefatura;
                    reposi = dr["reposi"].ToString();
                    cerpath = dr["cerpath"].ToString();
                    cerpassword = dr["cerpassword"].ToString();
                    tokenA = dr["tokenA"].ToString();
                    factorTalao = int.Parse(dr["factorTalao"].ToString());
                    factorRecibo = int.Parse(dr["factorRecibo"].ToString());
                }
            }
        }

        // Certificate cer/<cerpath> into cerBytes; "" when it is not on this machine.
        public static string LoadCertificate()
        {
            if (cerBytes != null) return cerpath;
            string p = Directory.GetCurrentDirectory() + "/cer/" + (cerpath ?? "").Trim();
            if (string.IsNullOrWhiteSpace(cerpath) || !File.Exists(p)) return "";
            cerBytes = File.ReadAllBytes(p);
            return cerpath;
        }

        private int scalar(string sql, string fendianid, SqlConnection cnn)
        {
            SqlCommand cmd = new SqlCommand(sql, cnn);
            cmd.Parameters.AddWithValue("@fendianid", fendianid);
            cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
            object o = cmd.ExecuteScalar();
            return o == null || o == DBNull.Value ? 0 : int.Parse(o.ToString());
        }

        // Next sales-slip (TVE) number of the shop: slips sent so far + 1, moved on by the factor.
        public int getnumtalao(int factor, int fendianid, SqlConnection cnn)
        {
            return scalar("select count(*) from talaoEnvia where fendianid=@fendianid and empresaid=@empresaid", fendianid.ToString(), cnn) + 1 + factor;
        }

        // Next receipt (RCE) number: with new numbering the shop's counter, else receipts so far; + 1 + factor.
        public int getnumErecibo(int factor, string fendianid, SqlConnection cnn)
        {
            if (Class2.newNumE)
                return scalar("select isnull(numRCE,0) from efatura where fendianid=@fendianid and empresaid=@empresaid", fendianid, cnn) + 1 + factor;
            return scalar("select count(*) from reciboFapiao where fendianid=@fendianid and empresaid=@empresaid", fendianid, cnn) + 1 + factor;
        }

        private void update(string set, object value, string fendianid, SqlConnection cnn)
        {
            SqlCommand cmd = new SqlCommand("update efatura set " + set + " where fendianid=@fendianid and empresaid=@empresaid", cnn);
            cmd.Parameters.AddWithValue("@v", value);
            cmd.Parameters.AddWithValue("@fendianid", fendianid);
            cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
            cmd.ExecuteNonQuery();
        }

        public void UpdateFactorTalao(int factor, string fendianid, SqlConnection cnn) { update("factorTalao=@v", factor, fendianid, cnn); }

        public void UpdateFactorTalaoOld(int factor, string fendianid, SqlConnection cnn) { UpdateFactorTalao(factor, fendianid, cnn); }

        public void UpdateFactorEfaturaRecibo(int factor, string fendianid, SqlConnection cnn) { update("factorRecibo=@v", factor, fendianid, cnn); }

        // Moves the RCE counter of the shops with this LED on by one.
        public void UpdateRCENumz(string led, SqlConnection cnn)
        {
            SqlCommand cmd = new SqlCommand("update efatura set numRCE=isnull(numRCE,0)+1 where empresaid=@empresaid and fendianid in (select fendianid from fendian where LED=@led and empresaid=@empresaid)", cnn);
            cmd.Parameters.AddWithValue("@led", led);
            cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
            cmd.ExecuteNonQuery();
        }

        // IUD of a sales slip (document type 03), 45 characters with a 9-digit shop NIF.
        public string IUDgetTalao(string repositorio, string LEDx, string num, string year, string month, string day)
        {
            return IUDget("03", repositorio, LEDx, num, year, month, day);
        }

        // IUD of an e-document of type tipo ("02" invoice-receipt, "03" sales slip): CV + digits + Luhn digit.
        public string IUDget(string tipo, string repositorio, string LEDx, string num, string year, string month, string day)
        {
            string digits = repositorio + year.Substring(2, 2) + month + day + Class2.nifloja + LEDx.PadLeft(5, '0') + tipo + num.PadLeft(9, '0') + RandomDigits(10);
            return "CV" + digits + GetLuhn(digits);
        }

        // A talão (TVE) of talaoEnvia: built from its sale's lines as Form17 builds e-documents, signed, sent.
        public string enviaTalao(string talaoIUD, string num, string numrecibo, string nifCliente, string nomeCliente, string serie, string led)
        {
            Form17 f = new Form17();
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                f.detailShow(numrecibo, cnn);
            }
            f.createXMLFATURATEST(talaoIUD, num, Class2.nifloja, Class2.nameloja.Trim(), Class2.localloja.Trim(), Class2.movelloja.Trim(), Class2.emailloja.Trim(), nifCliente, nomeCliente, "CV", "", serie, led);
            f.Dispose();
            new ClassJiaMi().jiamiXML(cerpassword, cerpath, Directory.GetCurrentDirectory() + "/xml/" + talaoIUD + "/" + talaoIUD + ".xml", talaoIUD);
            return enviaDfe(talaoIUD);
        }

        // Zips xml/<IUD> (the signed document) and posts it as Erecibo.xmlsaveAndSend does. Accepted: the
        // talão or invoice of this IUD is marked sent and goes into the emission register, and "" is
        // returned; otherwise the service's message ("sem resposta" when it can't be reached).
        public string enviaDfe(string IUD)
        {
            string pt2 = Directory.GetCurrentDirectory() + "/zip/file.zip";
            Directory.CreateDirectory(Directory.GetCurrentDirectory() + "/zip");
            if (File.Exists(pt2)) File.Delete(pt2);
            ZipFile.CreateFromDirectory(Directory.GetCurrentDirectory() + "/xml/" + IUD, pt2);
            var client = new RestClient("https://services.efatura.cv/v1/dfe");
            client.Timeout = -1;
            var request = new RestRequest(Method.POST);
            request.AddHeader("cv-ef-repository-code", reposi);
            request.AddHeader("Accept", "application/xml");
            request.AddHeader("Authorization", "Bearer " + tokenA);
            request.AddFile("file", pt2);
            IRestResponse response = client.Execute(request);
            if (response.Content == "") return "sem resposta";
            XmlDocument xd = new XmlDocument();
            try
            {
                xd.LoadXml(response.Content);
                if (xd.SelectSingleNode("Responses/Response").Attributes.GetNamedItem("Succeeded").Value != "true")
                    return xd.SelectSingleNode("Responses/Response/Messages/Message/Description").InnerText;
            }
            catch
            {
                return response.Content;
            }
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("update talaoEnvia set status=1 where talaoIUD=@IUD  update fapiao set jaenvia=1 where IUD=@IUD", cnn);
                cmd.Parameters.AddWithValue("@IUD", IUD);
                cmd.ExecuteNonQuery();
            }
            registaEmissao(IUD);
            return "";
        }

        // The accepted document xml/<IUD>/<IUD>.xml into the emission register (ClassRecessao); a receipt
        // (Erecibo) has no Totals, its total is the amount paid.
        public void registaEmissao(string IUD)
        {
            XmlDocument d = new XmlDocument();
            d.Load(Directory.GetCurrentDirectory() + "/xml/" + IUD + "/" + IUD + ".xml");
            XmlNamespaceManager ns = new XmlNamespaceManager(d.NameTable);
            ns.AddNamespace("cv", "urn:cv:efatura:xsd:v1.0");
            XmlNode doc = d.DocumentElement.SelectSingleNode("*[1]");
            Func<string, string> v = x => doc.SelectSingleNode(x, ns)?.InnerText ?? "0";
            ClassRecessao cr = new ClassRecessao();
            cr.creatEmissaotable();
            cr.insertEmissao(doc.LocalName, d.DocumentElement.GetAttribute("DocumentTypeCode"), v("cv:DocumentNumber"), v("cv:Totals/cv:PayableAmount|cv:Payments/cv:Payment/cv:PaymentAmount"),
                v("cv:Totals/cv:TaxTotalAmount"), IUD, v("cv:IssueDate"), v("cv:ReceiverParty/cv:Name"), v("cv:ReceiverParty/cv:TaxId"));
        }

        public string RandomDigits(int n)
        {
            char[] c = new char[n];
            lock (rnd) for (int i = 0; i < n; i++) c[i] = (char)('0' + rnd.Next(10));
            return new string(c);
        }

        // Luhn check digit of a digit string.
        public int GetLuhn(string digits)
        {
            int sum = 0;
            bool dbl = true;
            for (int i = digits.Length - 1; i >= 0; i--)
            {
                int d = digits[i] - '0';
                if (dbl) { d *= 2; if (d > 9) d -= 9; }
                sum += d;
                dbl = !dbl;
            }
            return (10 - sum % 10) % 10;
        }

        public void saveQRcod(string text, string pngPath)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(pngPath));
            using (QRCodeGenerator g = new QRCodeGenerator())
            using (QRCodeData d = g.CreateQrCode(text, QRCodeGenerator.ECCLevel.Q))
            {
                File.WriteAllBytes(pngPath, new PngByteQRCode(d).GetGraphic(10));
            }
        }
    }
}
