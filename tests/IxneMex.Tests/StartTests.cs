using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace IxneMex.Tests
{
    /// <summary>
    /// The shop of the tests: company 1 (licence end in DiasLicenca days), shop 2 "Loja Praia",
    /// cashier "ana" (Gerente, password 1234) and "rui" (Caixa), logged in through the login window
    /// Form1 as the program starts.
    /// </summary>
    public static class Loja
    {
        public static void Prepara(int diasLicenca = 30)
        {
            Fecha();
            TestDb.Connect();
            Class2.empresaidx = "1";
            Class2.shujuku = "PFS";
            File.WriteAllText(Path.Combine(TestEnv.Dir, "path.txt"), "127.0.0.1\n" + TestDb.Port + "\nsa\nsa\n");
            TestDb.Exec("DELETE FROM caixa");
            TestDb.Exec("DELETE FROM fendian");
            TestDb.Exec("DELETE FROM empresa");
            TestDb.Exec("INSERT INTO caixa(name,fendianid,mima,zhiwei,empresaid) VALUES ('ana',2,'1234','Gerente',1)");
            TestDb.Exec("INSERT INTO caixa(name,fendianid,mima,zhiwei,empresaid) VALUES ('rui',2,'9999','Caixa',1)");
            TestDb.Exec("INSERT INTO fendian(fendian,fendianid,empresaid) VALUES ('Loja Praia',2,1)");
            TestDb.Exec("INSERT INTO empresa(empresaid,empresa,daoqi) VALUES (1,'Mercado Sol',@d)", "@d", DateTime.Today.AddDays(diasLicenca).ToString("yyyy-MM-dd"));
        }

        public static Form1 Login(string user, string senha)
        {
            Form1 f = Application.OpenForms["Form1"] as Form1 ?? new Form1();
            if (!f.Visible) f.Show();
            f.textBox1.Text = user;
            f.textBox2.Text = senha;
            Ui.Click(f, "button1_Click");
            // zhu's one-shot startup (timer1's second tick, async: settings, hub connection) runs now, not
            // during a later test step, where its pending continuation would leave xunit waiting for ever.
            if (Application.OpenForms["zhu"] is zhu z && Ui.Field<Timer>(z, "timer1").Enabled)
            {
                while (Ui.Field<int>(z, "xxx") < 2) Ui.Call(z, "timer1_Tick", z, EventArgs.Empty);
                Ui.Pump(() => !Ui.Field<Timer>(z, "timer1").Enabled, 20);
            }
            return f;
        }

        /// <summary>Logs "ana" in and returns the sale window, hidden, with an empty sale.</summary>
        public static zhu Abre()
        {
            Prepara();
            Login("ana", "1234");
            zhu z = (zhu)Application.OpenForms["zhu"];
            z.Hide();
            return z;
        }

        /// <summary>Closes every open sale window as the program does (the login is shown again; a question about unsent documents is answered No).</summary>
        public static void Fecha()
        {
            for (int i = 0; i < 3 && Application.OpenForms["zhu"] is zhu z; i++)
            {
                if (Application.OpenForms["Form1"] == null) new Form1().Show();
                Ui.Boxes(() => z.Close(), DialogResult.No);
            }
        }
    }

    public class StartTests : IDisposable
    {
        public StartTests() { TestEnv.Enter(); }

        public void Dispose() { Loja.Fecha(); }

        [Fact]
        public void Login_opens_the_sale_window_with_the_shop_and_operator_set()
        {
            Loja.Prepara(12);
            Form1 login = Loja.Login("ana", "1234");

            zhu z = (zhu)Application.OpenForms["zhu"];
            Assert.NotNull(z);
            Assert.False(login.Visible);
            Assert.Equal("ana", z.operador.Text);
            Assert.Equal("Gerente", z.zhiwei.Text);
            Assert.Equal("1", z.empresaid.Text);
            Assert.Equal("Mercado Sol", z.empresa.Text);
            Assert.Equal("2", z.fendianid.Text);
            Assert.Equal("Loja Praia", z.fendian.Text);
            Assert.Equal("0", z.id.Text);
            Assert.Equal("2", Class2.fendianid);
            Assert.Equal(12, Class2.daypass);
            Assert.Contains("127.0.0.1," + TestDb.Port + "; Initial Catalog=PFS;", Class2.connetionString);
            Assert.Contains("127.0.0.1," + TestDb.Port + "; Initial Catalog=PFSP;User ID=sa", Class2.connetionStringPFSP);
            Assert.True(Class2.dazhequanxian);

            // Closing the sale window shows the login again with the password cleared.
            z.Close();
            Assert.True(login.Visible);
            Assert.Equal("", login.textBox2.Text);
        }

        [Fact]
        public void Login_refuses_a_wrong_password_and_a_cashier_gets_no_discount_right()
        {
            Loja.Prepara();
            Form1 login = Loja.Login("ana", "12345");
            Assert.Null(Application.OpenForms["zhu"]);
            Assert.NotEqual("", login.label3.Text);
            Assert.Equal("", login.textBox2.Text);

            Loja.Login("rui", "9999");
            zhu z = (zhu)Application.OpenForms["zhu"];
            Assert.Equal("Caixa", z.zhiwei.Text);
            Assert.False(Class2.dazhequanxian);
            Assert.False(Class2.proaddQuanxian);
            Class2.dazhequanxian = Class2.proaddQuanxian = true;
        }

        [Fact]
        public void Expired_licence_blocks_from_seven_days_and_warns_before()
        {
            zhu z = Loja.Abre();

            Class2.daypass = 0;
            Assert.False(z.chaoqiTishi());

            bool blocked = false;
            Class2.daypass = -7;
            Ui.Answer(DialogResult.No, () => blocked = z.chaoqiTishi());
            Assert.True(blocked);

            Class2.daypass = -1;
            Ui.Answer(DialogResult.No, () => blocked = z.chaoqiTishi());
            Assert.False(blocked);

            // A guarded action (product maintenance) stays closed when blocked.
            Class2.daypass = -30;
            Ui.Answer(DialogResult.No, () => Ui.Click(z, "button4_Click"));
            Assert.Null(Application.OpenForms["produto"]);
            Class2.daypass = 30;
        }
    }
}
