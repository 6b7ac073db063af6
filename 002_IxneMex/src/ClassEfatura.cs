using System;
using System.Data.SqlClient;
using System.IO;
using QRCoder;

namespace IxneMex
{
    /// <summary>
    /// E-fatura (Cabo Verde) settings of this shop (server tables efatura and fendian), document
    /// numbers, IUDs with their Luhn digit, the QR picture and the signing certificate.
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
                    serie = dr["serie"].ToString();
                    isefatura = dr["isefatura"].ToString() == "1";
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
            string digits = repositorio + year.Substring(2, 2) + month + day + Class2.nifloja + LEDx.PadLeft(5, '0') + "03" + num.PadLeft(9, '0') + RandomDigits(10);
            return "CV" + digits + GetLuhn(digits);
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
