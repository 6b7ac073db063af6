using System;
using System.Data.SqlClient;
using System.IO;
using System.Net;

namespace IxneMex
{
    /// <summary>
    /// Picture host (upload/delete of product and customer pictures) and the certificate download.
    /// </summary>
    public class ClassUpload
    {
        public static string user = "";
        public static string password = "";
        public static string server = "http://www.catalog.example";

        // Fetches the certificate kept on the server (efatura.cer) into cer/<cerpath> and cerBytes.
        public void reloadCer(string cerpath)
        {
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("select cer from efatura where cerpath=@cerpath and empresaid=@empresaid and cer is not null", cnn);
                cmd.Parameters.AddWithValue("@cerpath", cerpath);
                cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
                byte[] cer = cmd.ExecuteScalar() as byte[];
                if (cer == null) return;
                Directory.CreateDirectory(Directory.GetCurrentDirectory() + "/cer");
                File.WriteAllBytes(Directory.GetCurrentDirectory() + "/cer/" + cerpath.Trim(), cer);
                ClassEfatura.cerBytes = cer;
            }
        }

        // Removes <server>/<empresaid>/images/<name>500.jpg; failures (offline) are ignored.
        public void deleteiClienteuploadimage500(string name, string empresaid)
        {
            try
            {
                WebRequest req = WebRequest.Create(server + "/" + empresaid + "/images/" + name + "500.jpg");
                req.Method = req is FtpWebRequest ? WebRequestMethods.Ftp.DeleteFile : "DELETE";
                req.Credentials = new NetworkCredential(user, password);
                req.Timeout = 5000;
                req.GetResponse().Close();
            }
            catch (Exception)
            {
            }
        }
    }
}
