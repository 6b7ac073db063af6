using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using IxneMex.NewFolder1;
using Xunit;
using static IxneMex.Tests.Ui;

namespace IxneMex.Tests
{
    /// <summary>FormAccountantLink against the accountant portal stand-in (HTTPS on 127.0.0.2:443, hosts entry for www.contabil-portal.example).</summary>
    public class AccountantTests : IDisposable
    {
        AccountantPortalStandIn.PortalServer portal;
        string trusted;

        public AccountantTests()
        {
            TestEnv.Enter();
            Class2.shujuku = "PFS"; Class2.empresaidx = "1"; Class2.caixaid = "1"; Class2.nameloja = "Loja Teste";
        }

        public void Dispose()
        {
            portal?.Stop();
            if (trusted != null) File.Delete(trusted);
        }

        static string Openssl(string args)
        {
            var p = Process.Start(new ProcessStartInfo("openssl", args) { UseShellExecute = false, WorkingDirectory = TestEnv.Dir, RedirectStandardOutput = true, RedirectStandardError = true });
            string output = p.StandardOutput.ReadToEnd(), err = p.StandardError.ReadToEnd();
            p.WaitForExit();
            Assert.True(p.ExitCode == 0, "openssl " + args + ": " + err);
            return output.Trim();
        }

        /// <summary>The portal with accountants Ana and Rui, this shop already linked to Ana.</summary>
        void StartPortal()
        {
            Assert.True(Dns.GetHostAddresses("www.contabil-portal.example").SequenceEqual(new[] { IPAddress.Parse("127.0.0.2") }), "www.contabil-portal.example must be mapped to 127.0.0.2 (hosts entry)");
            Openssl("req -x509 -newkey rsa:2048 -nodes -days 30 -subj /CN=www.contabil-portal.example -addext subjectAltName=DNS:www.contabil-portal.example -keyout portal.key -out portal.pem");
            Openssl("pkcs12 -export -legacy -in portal.pem -inkey portal.key -out portal.pfx -passout pass:x");
            // HttpClient on Mono checks only the trust store (no validation callback): the test certificate is put into
            // the user's Mono store as cert-sync --user does (hashed name), and removed when the test ends.
            string store = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ".mono", "new-certs", "Trust");
            Directory.CreateDirectory(store);
            string hash = Openssl("x509 -hash -noout -in portal.pem");
            int n = 0;
            while (File.Exists(Path.Combine(store, hash + "." + n))) n++;
            trusted = Path.Combine(store, hash + "." + n);
            File.Copy(Path.Combine(TestEnv.Dir, "portal.pem"), trusted);
            string data = Path.Combine(TestEnv.Dir, "portal.json");
            File.WriteAllText(data, @"{""accountants"":[
{""Email"":""ana@contab.example"",""Nome"":""Ana Lima"",""EmpresaContabil"":""Lima Contas"",""endereco"":""Praia"",""telefone"":""2601111"",""data_cadastro"":""2026-01-05""},
{""Email"":""rui@contab.example"",""Nome"":""Rui Sousa"",""EmpresaContabil"":""Sousa e Filhos"",""endereco"":""Mindelo"",""telefone"":""2312222"",""data_cadastro"":""2026-02-10""}],
""links"":[{""email"":""ana@contab.example"",""shujuku"":""PFS"",""empresa_id"":""1"",""DataConfirmacao"":""2026-03-01 10:00:00""}]}");
            portal = new AccountantPortalStandIn.PortalServer(data, new X509Certificate2(Path.Combine(TestEnv.Dir, "portal.pfx"), "x"));
            portal.Start(IPAddress.Parse("127.0.0.2"), 443);
        }

        static string[] Emails(DataGridView g) { return g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Email"].Value.ToString()).ToArray(); }

        [Fact]
        public void Accountant_is_found_linked_by_email_listed_and_unbound()
        {
            StartPortal();
            var f = new FormAccountantLink();
            var linked = Field<DataGridView>(f, "dgvCurrentAccountants");
            var found = Field<DataGridView>(f, "dgvAccountants");
            var email = Field<TextBox>(f, "txtEmail");
            Assert.Equal(0, Boxes(() => { f.Show(); Pump(() => linked.Rows.Count == 1); }));
            Assert.Equal(new[] { "ana@contab.example" }, Emails(linked));

            Field<TextBox>(f, "txtitem").Text = " sousa ";
            Click(f, "button1_Click");
            Pump(() => found.Rows.Count > 0);
            Assert.Equal(new[] { "rui@contab.example" }, Emails(found));
            found.CurrentCell = found.Rows[0].Cells[1];
            Call(f, "dgvAccountants_CellClick", found, new DataGridViewCellEventArgs(1, 0));
            Assert.Equal("rui@contab.example", email.Text);
            Assert.Equal(1, Boxes(() => { Click(f, "btnConfirm_Click_1"); Pump(() => linked.Rows.Count == 2); }));
            Assert.Equal(new[] { "ana@contab.example", "rui@contab.example" }, Emails(linked).OrderBy(s => s));
            Assert.Equal("", email.Text);

            // an address already linked is refused before any call
            email.Text = "rui@contab.example";
            Answer(DialogResult.OK, () => Click(f, "btnConfirm_Click_1"));
            Assert.Equal(2, linked.Rows.Count);

            int ana = Array.IndexOf(Emails(linked), "ana@contab.example");
            linked.CurrentCell = linked.Rows[ana].Cells["Email"];
            Assert.Equal(2, Boxes(() => { Click(f, "btndelete_Click"); Pump(() => linked.Rows.Count == 1); }, DialogResult.Yes));
            Assert.Equal(new[] { "rui@contab.example" }, Emails(linked));
            f.Close();
        }
    }
}
