using System;
using System.IdentityModel.Tokens.Jwt;
using System.IO;
using System.Security.Claims;
using System.Text;
using Xunit;

namespace IxneMex.Tests
{
    public class ClassesTests
    {
        public ClassesTests() { TestEnv.Enter(); }

        [Fact]
        public void Aes_encrypts_and_decrypts_with_the_shared_key()
        {
            ClassjiamiAes.key = Encoding.ASCII.GetBytes("0123456789abcdef");
            ClassjiamiAes.iv = Encoding.ASCII.GetBytes("fedcba9876543210");
            string cipher = ClassjiamiAes.jiami("new incoming|num:12|Total:350");
            Assert.NotEqual("new incoming|num:12|Total:350", cipher);
            Assert.Equal("new incoming|num:12|Total:350", ClassjiamiAes.jiemi(cipher));
            ClassjiamiAes.key = Encoding.ASCII.GetBytes("another key 16b!");
            string other;
            try { other = ClassjiamiAes.jiemi(cipher); } catch (System.Security.Cryptography.CryptographicException) { other = null; }
            Assert.NotEqual("new incoming|num:12|Total:350", other);
        }

        [Fact]
        public void RemoveInvalidXmlChars_collapses_whitespace_and_drops_control_and_emoji()
        {
            Assert.Equal("Agua 1.5L lata", Class2.RemoveInvalidXmlChars("Agua\t1.5L\r\n  lata"));
            Assert.Equal("Cafe", Class2.RemoveInvalidXmlChars("Ca\u0001fe\uD83D\uDE00"));
        }

        [Fact]
        public void Jwt_details_read_user_roles_and_expiry()
        {
            var expires = new DateTime(2027, 1, 2, 3, 4, 5, DateTimeKind.Utc);
            var token = new JwtSecurityToken(claims: new[] { new Claim("preferred_username", "caixa1"), new Claim("name", "Loja Praia"), new Claim("role", "emissor"), new Claim("role", "admin") }, expires: expires);
            TokenInfo info = new ClassJwt().GetTokenDetails(new JwtSecurityTokenHandler().WriteToken(token));
            Assert.Equal("caixa1", info.Username);
            Assert.Equal("Loja Praia", info.CompanyName);
            Assert.Equal(new[] { "emissor", "admin" }, info.Roles);
            Assert.Equal(expires.ToLocalTime(), info.ExpiryDate);
            Assert.Throws<ArgumentException>(() => new ClassJwt().GetTokenDetails(" "));
            Assert.Throws<Exception>(() => new ClassJwt().GetTokenDetails("not-a-token"));
        }

        [Fact]
        public void Recessao_keeps_one_row_per_IUD_and_deletes_by_month()
        {
            File.Delete(Path.Combine(TestEnv.Dir, "shuju", "shujuR.db"));
            var r = new ClassRecessao();
            r.creatEmissaotable();
            Assert.True(r.insertEmissao("FTE", "FT", "7", "1150", "150", "IUD-A", "2026-03-05", "Ana", "123456789"));
            Assert.False(r.insertEmissao("FTE", "FT", "8", "10", "0", "IUD-A", "2026-03-06", "Rui", ""));
            Assert.True(r.insertEmissao("FTE", "FT", "9", "20", "0", "IUD-B", "2026-04-01", "Rui", ""));
            Assert.True(r.findnum("IUD-A"));
            Assert.Equal("7", r.documentoNumx);
            Assert.Equal("1150", r.totalx);
            r.deleteEmissao("2026", "03");
            Assert.False(new ClassRecessao().findnum("IUD-A"));
            var f = new EmissaoWithNif();
            f.Show();
            f.txtIUD.Text = " IUD-B ";
            f.button1.PerformClick();
            Assert.Contains("Total: 20", f.label1.Text);
            f.txtIUD.Text = "IUD-A";
            f.button1.PerformClick();
            Assert.Equal("Nao encontrado", f.label1.Text);
            f.Close();
        }
    }
}
