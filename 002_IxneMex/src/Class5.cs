using System.IO;
using System.Net;

namespace IxneMex
{
    /// <summary>
    /// Picture host access: credentials (those of ClassUpload) and downloads into pic/.
    /// </summary>
    public class Class5
    {
        public string user, password, server;

        public void getFTP()
        {
            user = ClassUpload.user;
            password = ClassUpload.password;
            server = ClassUpload.server;
        }

        // Saves url as pic/<fileName>.
        public void downanpic(string fileName, string url)
        {
            Directory.CreateDirectory(Directory.GetCurrentDirectory() + "/pic");
            using (WebClient wc = new WebClient())
            {
                wc.DownloadFile(url, Directory.GetCurrentDirectory() + "/pic/" + fileName);
            }
        }

        // Saves a product-group picture as pic/<item>.jpg.
        public void downanpicTIPO(string item, string url)
        {
            downanpic(item + ".jpg", url);
        }
    }
}
