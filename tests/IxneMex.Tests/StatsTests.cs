using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static IxneMex.Tests.Ui;

namespace IxneMex.Tests
{
    /// <summary>Statistics and record windows (Form8, Form13, FendianTONGJI, Kehuxiaofei, History, LocalRecibodetail, efaturaHoje) opened from the sale window's menu over sales of 10 Feb 2025.</summary>
    public class StatsTests : IDisposable
    {
        static readonly DateTime D = new DateTime(2025, 2, 10);
        static string S(int hora) { return D.AddHours(hora).ToString("yyyy-MM-dd HH:mm:ss"); }

        public StatsTests() { TestEnv.Enter(); }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Name != "zhu" && f.Name != "Form1").ToList()) f.Close();
            Loja.Fecha();
        }

        static string[] Linhas(DataGridView g)
        {
            return g.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();
        }

        static string L(params object[] v) { return string.Join("|", v); }

        /// <summary>Logs in (shop 2 "Loja Praia"), adds shop 3 "Loja Plateau" and writes the sales of D (and one of 20 Feb) as the sale, return, credit and e-document code writes them.</summary>
        static zhu Abre()
        {
            zhu z = Loja.Abre();
            TestDb.Exec("INSERT INTO fendian(fendian,fendianid,empresaid) VALUES ('Loja Plateau',3,1)");
            foreach (string t in new[] { "recibo:shijian", "Lrecibo:shijian", "deve:data", "tui:data", "talaoEnvia:data", "reciboFapiao:shijian", "history:shijian", "recibodetail3:shijian", "Lrecibodetail:shijian" })
                TestDb.Exec("delete from " + t.Split(':')[0] + " where empresaid=1 and " + t.Split(':')[1] + ">='2025-02' and " + t.Split(':')[1] + "<'2025-03'");
            TestDb.Exec("delete from estoquefendian where empresaid=1 and cod like 'ST%'");
            string r = "insert into recibo(num,pago,shijian,kehu,kehunif,kehuid,retorna,fendianid,empresaid) values(@n,@p,@s,@k,@nif,@id,@ret,@f,1)";
            TestDb.Exec(r, "@n", "2-20250210-1", "@p", 10, "@s", S(9), "@k", "Bruno", "@nif", "111", "@id", 5, "@ret", 0, "@f", 2);
            TestDb.Exec(r, "@n", "2-20250210-2", "@p", 25.5, "@s", S(10), "@k", "Carla", "@nif", "222", "@id", 6, "@ret", 0, "@f", 2);
            TestDb.Exec(r, "@n", "2-20250210-3", "@p", 7, "@s", S(11), "@k", "Bruno", "@nif", "111", "@id", 5, "@ret", 1, "@f", 2);
            TestDb.Exec(r, "@n", "2-20250210-4", "@p", 8, "@s", S(13), "@k", "", "@nif", "", "@id", 0, "@ret", 0, "@f", 2);
            TestDb.Exec(r, "@n", "3-20250210-1", "@p", 4, "@s", S(12), "@k", "Bruno", "@nif", "111", "@id", 5, "@ret", 0, "@f", 3);
            TestDb.Exec(r, "@n", "2-20250220-1", "@p", 100, "@s", "2025-02-20 10:00:00", "@k", "Carla", "@nif", "222", "@id", 6, "@ret", 0, "@f", 2);
            TestDb.Exec("insert into Lrecibo(num,pago,shijian,kehuid,retorna,fendianid,empresaid) values('PC1-2-20250210-1',3,@s,0,0,2,1)", "@s", S(14));
            TestDb.Exec("insert into deve(empresaid,fendianid,nrecibo,pago,data) values(1,2,'2-20250210-2',6,@s)", "@s", S(15));
            TestDb.Exec("insert into tui(empresaid,fendianid,nrecibo,cod,item,quanti,preco,data) values(1,2,'2-20250210-1','ST1','Arroz',2,2.5,@s)", "@s", S(16));
            string d = "insert into recibodetail3(num,cod,item,quanti,preco,shijian,retorna,fendianid,empresaid) values('x',@c,@i,@q,1,@s,@ret,@f,1)";
            TestDb.Exec(d, "@c", "ST1", "@i", "Arroz", "@q", 2, "@s", S(9), "@ret", 0, "@f", 2);
            TestDb.Exec(d, "@c", "ST1", "@i", "Arroz", "@q", 1, "@s", S(10), "@ret", 0, "@f", 2);
            TestDb.Exec(d, "@c", "ST2", "@i", "Sal", "@q", 1, "@s", S(10), "@ret", 0, "@f", 2);
            TestDb.Exec(d, "@c", "ST2", "@i", "Sal", "@q", 5, "@s", S(11), "@ret", 1, "@f", 2);
            TestDb.Exec(d, "@c", "ST1", "@i", "Arroz", "@q", 9, "@s", S(12), "@ret", 0, "@f", 3);
            TestDb.Exec("insert into Lrecibodetail(num,cod,item,quanti,preco,shijian,retorna,fendianid,empresaid) values('y','ST2','Sal',1,1,@s,0,2,1)", "@s", S(14));
            TestDb.Exec("insert into estoquefendian(cod,estoque,empresaid,fendianid) values('ST1',10,1,2),('ST2',4,1,2),('ST1',50,1,3)");
            string t2 = "insert into talaoEnvia(num,data,empresaid,fendianid,total,status,iscancela) values(1,@s,1,@f,@t,@st,@c)";
            TestDb.Exec(t2, "@s", S(9), "@f", 2, "@t", 10, "@st", 1, "@c", 0);
            TestDb.Exec(t2, "@s", S(10), "@f", 2, "@t", 25.5, "@st", null, "@c", null);
            TestDb.Exec(t2, "@s", S(13), "@f", 2, "@t", 8, "@st", 0, "@c", 1);
            TestDb.Exec(t2, "@s", S(12), "@f", 3, "@t", 4, "@st", 0, "@c", 0);
            string rf = "insert into reciboFapiao(nrecibo,recibofapiaoIUD,empresaid,fendianid,shijian,total) values('1',@iud,1,2,@s,@t)";
            TestDb.Exec(rf, "@iud", new string('A', 45), "@s", S(15), "@t", 12);
            TestDb.Exec(rf, "@iud", "", "@s", S(16), "@t", 3);
            return z;
        }

        [Fact]
        public void Form8_shows_the_days_receipts_count_credit_returns_and_net_per_shop_and_company()
        {
            zhu z = Abre();
            Click(z, "销售额统计ToolStripMenuItem_Click");
            Form8 f = (Form8)Application.OpenForms["Form8"];
            f.dateTimePicker1.Value = D;
            Click(f, "button1_Click");
            Assert.Equal(new[] { L("Loja Praia", 2, 46.5, 4, 6, 5, 41.5), L("Loja Plateau", 3, 4, 1, 0, 0, 4), L("Empresa", "", 50.5, 5, 6, 5, 45.5) }, Linhas(f.dataGridView1));
            f.dateTimePicker1.Value = D.AddDays(1);
            Click(f, "button1_Click");
            Assert.Equal(L("Loja Praia", 2, 0, 0, 0, 0, 0), Linhas(f.dataGridView1)[0]);
        }

        [Fact]
        public void Form13_shows_the_months_receipts_returns_and_net_per_shop()
        {
            zhu z = Abre();
            Click(z, "contaMes月收入ToolStripMenuItem_Click");
            Form13 f = (Form13)Application.OpenForms["Form13"];
            f.dateTimePicker1.Value = D;
            Click(f, "button1_Click");
            Assert.Equal(new[] { L("Loja Praia", 2, 146.5, 5, 141.5), L("Loja Plateau", 3, 4, 0, 4) }, Linhas(f.dataGridView1));
        }

        [Fact]
        public void FendianTONGJI_shows_per_item_the_quantity_sold_not_returned_and_the_shops_stock()
        {
            zhu z = Abre();
            Click(z, "库存和销量ToolStripMenuItem_Click");
            FendianTONGJI f = (FendianTONGJI)Application.OpenForms["FendianTONGJI"];
            f.dateTimePicker1.Value = D;
            f.dateTimePicker2.Value = D;
            Call(f, "dataGridView1_CellClick", null, new DataGridViewCellEventArgs(0, 0));
            Assert.Equal(new[] { L("ST1", "Arroz", 3, 10), L("ST2", "Sal", 2, 4) }, Linhas(f.dataGridView2));
            Call(f, "dataGridView1_CellClick", null, new DataGridViewCellEventArgs(0, 1));
            Assert.Equal(new[] { L("ST1", "Arroz", 9, 50) }, Linhas(f.dataGridView2));
            f.dateTimePicker1.Value = f.dateTimePicker2.Value = D.AddDays(1);
            Click(f, "button1_Click");
            Assert.Empty(Linhas(f.dataGridView2));
        }

        [Fact]
        public void Kehuxiaofei_shows_per_customer_the_receipts_and_total_of_the_range_largest_first()
        {
            zhu z = Abre();
            Click(z, "客户消费统计ToolStripMenuItem_Click");
            Kehuxiaofei f = Application.OpenForms.OfType<Kehuxiaofei>().Last();
            f.dateTimePicker1.Value = D;
            f.dateTimePicker2.Value = new DateTime(2025, 2, 20);
            Click(f, "button1_Click");
            Assert.Equal(new[] { L(6, "Carla", "222", 2, 125.5), L(5, "Bruno", "111", 2, 14) }, Linhas(f.dataGridView1));
        }

        [Fact]
        public void History_shows_the_companys_rows_of_the_day_newest_first()
        {
            zhu z = Abre();
            string h = "insert into history(history,shijian,caixa,fendianid,empresaid) values(@h,@s,'ana',2,@e)";
            TestDb.Exec(h, "@h", "Estoque ST1 +10", "@s", S(9), "@e", 1);
            TestDb.Exec(h, "@h", "Produto ST2 apagado", "@s", S(11), "@e", 1);
            TestDb.Exec(h, "@h", "Preco ST1 2.5", "@s", S(10), "@e", 1);
            TestDb.Exec(h, "@h", "outra empresa", "@s", S(12), "@e", 9);
            Click(z, "History历史记录ToolStripMenuItem_Click");
            History f = Application.OpenForms.OfType<History>().Last();
            f.dateTimePicker1.Value = D;
            Click(f, "button1_Click");
            Assert.Equal(new[] { L("Produto ST2 apagado", D.AddHours(11), "ana", 2), L("Preco ST1 2.5", D.AddHours(10), "ana", 2), L("Estoque ST1 +10", D.AddHours(9), "ana", 2) },
                Linhas(f.dataGridView1));
        }

        [Fact]
        public void LocalRecibodetail_shows_the_receipts_lines_kept_locally_and_counts_them_in_the_title()
        {
            zhu z = Abre();
            var clr = new ClassLocalRecibodetail();
            clr.insertRecibo2("2-20250210-9", "ST1", "Arroz", 2, 2.5, S(9), "2", "Loja Praia", "1", "ana", 2.5, 0, 0, 0, 9001, "Unit");
            clr.insertRecibo2("2-20250210-9", "ST2", "Sal", 3, 0.9, S(9), "2", "Loja Praia", "1", "ana", 1, 10, 1, 16, 9002, "Unit");
            Click(z, "localdatadetailToolStripMenuItem_Click");
            LocalRecibodetail f = Application.OpenForms.OfType<LocalRecibodetail>().Last();
            f.textBox1.Text = "2-20250210-9";
            Click(f, "button1_Click");
            Assert.Equal(new[] { L("2-20250210-9", "Arroz", 2, 2.5, 0, 2.5, 5, false, "ST1", 0, 9001, 2), L("2-20250210-9", "Sal", 3, 1, 10, 0.9, 2.7, true, "ST2", 16, 9002, 2) }, Linhas(f.dataGridView1));
            Assert.Equal("Local data detail: 2", f.Text);
            f.textBox1.Text = "2-20250210-99";
            Click(f, "button1_Click");
            Assert.Empty(Linhas(f.dataGridView1));
            Assert.Equal("Local data detail: 0", f.Text);
        }

        [Fact]
        public void EfaturaHoje_counts_the_shops_e_documents_of_the_day_sent_and_pending()
        {
            zhu z = Abre();
            Click(z, "efaturaHojeToolStripMenuItem_Click");
            efaturaHoje f = (efaturaHoje)Application.OpenForms["efaturaHoje"];
            f.dateTimePicker1.Value = D;
            Click(f, "button1_Click");
            Assert.Equal(new[] { L("Talao", 3, 43.5, 1, 1), L("Recibo", 2, 15, 1, 1) }, Linhas(f.dataGridView1));
        }
    }
}
