using System;
using System.IO;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>E-mail window: to (textBox1), attachment (textBox2), subject, body, as its openers fill them.</summary>
    public partial class EmailSend : Form
    {
        public string clienteid;
        public bool fromcontador;

        public EmailSend()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sends through the SMTP server of the local settings "smtpHost"/"smtpPort" (default 127.0.0.1:25), from
        /// "smtpFrom" if set, otherwise from the given sender. A body starting with a tag goes as HTML.
        /// </summary>
        internal static void Envia(string from, string to, string subject, string body, string anexo)
        {
            ClassLocalKeydata kd = new ClassLocalKeydata();
            string host = kd.getKeydataZHI("smtpHost"), port = kd.getKeydataZHI("smtpPort"), smtpFrom = kd.getKeydataZHI("smtpFrom");
            using (MailMessage m = new MailMessage(smtpFrom != "" ? smtpFrom : from, to, subject, body))
            {
                m.SubjectEncoding = Encoding.UTF8;
                m.BodyEncoding = new UTF8Encoding(false);
                m.IsBodyHtml = body.TrimStart().StartsWith("<");
                if (!string.IsNullOrWhiteSpace(anexo))
                    m.Attachments.Add(new Attachment(anexo) { Name = Path.GetFileName(anexo.Replace('\\', '/')) });
                using (SmtpClient c = new SmtpClient(host != "" ? host : "127.0.0.1", port != "" ? int.Parse(port) : 25))
                    c.Send(m);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                Envia(Class2.emailloja, textBox1.Text.Trim(), txtSubject.Text, txtBody.Text, textBox2.Text.Trim());
            }
            catch (Exception ex)
            {
                MessageBox.Show((Class4.isZhongwen ? "邮件发送失败: " : "Email não enviado: ") + ex.Message);
                return;
            }
            MessageBox.Show(Class4.isZhongwen ? "邮件已发送" : "Email enviado!");
            this.Close();
        }
    }
}
