using System;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.IO;
using Xunit;

namespace IxneMex.Tests
{
    public class HelperClassesTests
    {
        public HelperClassesTests() { TestEnv.Enter(); }

        [Fact]
        public void Fresh_folder_settings_default_to_Portuguese_plain_receipts_and_upserts_keep_one_row()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ixnemex-settings-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            Directory.SetCurrentDirectory(dir);
            try
            {
                Class4 c4 = new Class4();
                Assert.Equal("1", c4.getYuyan());
                Assert.Equal(1, c4.getpiaojuMoshi());
                Assert.Equal(1, c4.getNumprint());
                Assert.Equal("", c4.getPrinterPosPath());
                Assert.Equal(80, c4.PrinterSize());

                // L6.UpdateStatus writes the copies with this statement; Class4 reads them back.
                using (var con = new SQLiteConnection("DataSource =" + dir + "/shuju/shuju3.db ;Version=3;Synchronous = NORMAL"))
                {
                    con.Open();
                    var cmd = new SQLiteCommand("update style set printNum=@printNum  ", con);
                    cmd.Parameters.AddWithValue("@printNum", "3");
                    cmd.ExecuteNonQuery();
                }
                Assert.Equal(3, c4.getNumprint());

                Class6 c6 = new Class6();
                Assert.Equal(0, c6.countP("label"));
                Assert.Equal("", c6.getPrinterPosPath("label"));
                c6.Insertshuju("Zebra", "label", 12);
                c6.Insertshuju("Godex", "label", 30);
                Assert.Equal(1, c6.countP("label"));
                Assert.Equal("Godex", c6.getPrinterPosPath("label"));
                Assert.Equal(30, c6.getxPoint("label"));
                c6.UpdatelabelPath("Argox", "label", 5);
                Assert.Equal("Argox", c6.getPrinterPosPath("label"));
                Assert.Equal(5, c6.getxPoint("label"));
                c6.UpdatelabelPath("1", "naicaiDian", 0);
                Assert.Equal(0, c6.countP("naicaiDian"));

                ClassLocalKeydata clk = new ClassLocalKeydata();
                clk.insertOrUpdateKeydata("A4", "papelsize");
                clk.insertOrUpdateKeydata("A5", "papelsize");
                Assert.Equal(1, clk.countP("papelsize"));
                Assert.Equal("A5", clk.getKeydataZHI("papelsize"));
            }
            finally
            {
                TestEnv.Enter();
            }
        }

        [Fact]
        public void Invoice_amounts_are_spelled_in_Portuguese()
        {
            ClassDinhero d = new ClassDinhero();
            Assert.Equal("zero", d.Zhuanghua(0));
            Assert.Equal("quinze", d.Zhuanghua(15));
            Assert.Equal("vinte e um", d.Zhuanghua(21));
            Assert.Equal("cem", d.Zhuanghua(100));
            Assert.Equal("cento e um", d.Zhuanghua(101));
            Assert.Equal("mil", d.Zhuanghua(1000));
            Assert.Equal("mil e quinhentos", d.Zhuanghua(1500));
            Assert.Equal("mil duzentos e cinquenta", d.Zhuanghua(1250));
            Assert.Equal("trezentos e quarenta e cinco mil seiscentos e setenta e oito", d.Zhuanghua(345678));
            Assert.Equal("um milhão", d.Zhuanghua(1000000));
            Assert.Equal("dois milhões e mil", d.Zhuanghua(2001000));
        }

        [Fact]
        public void Sales_slip_IUD_has_45_characters_a_valid_Luhn_digit_and_the_next_number()
        {
            ClassEfatura ce = new ClassEfatura();
            Assert.Equal(3, ce.GetLuhn("7992739871"));
            string nif = Class2.nifloja;
            Class2.nifloja = "123456789";
            string iud = ce.IUDgetTalao("1", "3", "42", "2026", "12", "14");
            Class2.nifloja = nif;
            Assert.Equal(45, iud.Length);
            Assert.StartsWith("CV126121412345678900003" + "03" + "000000042", iud);
            string digits = iud.Substring(2);
            int sum = 0;
            for (int i = 0; i < digits.Length; i++)
            {
                int x = digits[digits.Length - 1 - i] - '0';
                if (i % 2 == 1) { x *= 2; if (x > 9) x -= 9; }
                sum += x;
            }
            Assert.Equal(0, sum % 10);

            using (var cnn = new SqlConnection(TestDb.Connect()))
            {
                cnn.Open();
                TestDb.Exec("delete from talaoEnvia where fendianid=77");
                Assert.Equal(3, ce.getnumtalao(2, 77, cnn));
                TestDb.Exec("insert into talaoEnvia(talaoIUD,num,fendianid,empresaid) values('x',3,77,1)");
                Assert.Equal(4, ce.getnumtalao(2, 77, cnn));
            }
        }

        [Fact]
        public void RemoveZero_drops_trailing_decimal_zeros_and_accepts_empty()
        {
            Class4 c4 = new Class4();
            Assert.Equal("", c4.removeZero(""));
            Assert.Equal("12.5", c4.removeZero("12.50"));
            Assert.Equal("3", c4.removeZero("3.0"));
            Assert.Equal("100", c4.removeZero("100"));
            Assert.Equal("0.05", c4.removeZero("0.05"));
        }
    }
}
