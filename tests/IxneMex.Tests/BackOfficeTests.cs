using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static IxneMex.Tests.Ui;

namespace IxneMex.Tests
{
    /// <summary>Back-office windows: customer records (kehuXX, kehuX), product sets (Solution, SolutionAdd), branch picking (fendianIDget).</summary>
    public class BackOfficeTests
    {
        public BackOfficeTests()
        {
            TestDb.Connect();
            Class2.fendianid = "7";
            Class2.caixa = "admin";
        }

        static string[] Cells(DataGridView g, int n)
        {
            return g.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", Enumerable.Range(0, n).Select(i => r.Cells[i].Value))).ToArray();
        }

        [Fact]
        public void KehuXX_opens_a_customer_record_with_its_data_and_this_months_history()
        {
            TestDb.Exec("delete from KEHU where name like 'KxTeste%'");
            string k = "insert into KEHU(name,vipcod,tel,movel,nif,point,zheke,empresaid,email,local,detail,picpath) values(@n,@v,'2601234','9901234','123456789',12,100,@e,'bruno@example.cv','Praia','cliente antigo','')";
            TestDb.Exec(k, "@n", "KxTeste Bruno", "@v", "V77", "@e", 1);
            TestDb.Exec(k, "@n", "KxTeste Carla", "@v", "V78", "@e", 1);
            TestDb.Exec(k, "@n", "KxTeste Bruno Outra", "@v", "V79", "@e", 2);
            string id = TestDb.Scalar("select id from KEHU where name='KxTeste Bruno'").ToString();
            string carla = TestDb.Scalar("select id from KEHU where name='KxTeste Carla'").ToString();
            TestDb.Exec("delete from recibo where num like 'KX-%'");
            TestDb.Exec("delete from recibodetail where num like 'KX-%'");
            DateTime now = DateTime.Now;
            string r = "insert into recibo(num,pago,shijian,kehuid,empresaid,fendianid,retorna) values(@n,@p,@s,@k,1,7,0)";
            TestDb.Exec(r, "@n", "KX-1", "@p", 12.5, "@s", now.ToString("yyyy-MM-dd HH:mm:ss"), "@k", id);
            TestDb.Exec(r, "@n", "KX-2", "@p", 8, "@s", now.AddMonths(-1).ToString("yyyy-MM-dd HH:mm:ss"), "@k", id);
            TestDb.Exec(r, "@n", "KX-3", "@p", 99, "@s", now.ToString("yyyy-MM-dd HH:mm:ss"), "@k", carla);
            string d = "insert into recibodetail(num,item,quanti,preco,fendianid,empresaid) values(@n,@i,@q,@p,7,1)";
            TestDb.Exec(d, "@n", "KX-1", "@i", "Arroz", "@q", 2, "@p", 5);
            TestDb.Exec(d, "@n", "KX-1", "@i", "Sal", "@q", 1, "@p", 2.5);
            TestDb.Exec(d, "@n", "KX-2", "@i", "Pao", "@q", 1, "@p", 8);
            TestDb.Exec(d, "@n", "KX-3", "@i", "Vinho", "@q", 1, "@p", 99);

            var xx = new kehuXX();
            xx.Show();
            Func<string[]> names = () => xx.dataGridView1.Rows.Cast<DataGridViewRow>().Select(x => x.Cells[1].Value.ToString()).Where(n => n.StartsWith("KxTeste")).ToArray();
            Assert.Equal(new[] { "KxTeste Bruno", "KxTeste Carla" }, names());
            xx.textBox1.Text = "KxTeste B";
            Call(xx, "textBox1_KeyUp", null, new KeyEventArgs(Keys.Enter));
            Assert.Equal(new[] { id + "|KxTeste Bruno|V77|2601234|9901234|123456789|12" }, Cells(xx.dataGridView1, 7));

            Call(xx, "dataGridView1_CellDoubleClick", null, new DataGridViewCellEventArgs(1, 0));
            kehuX kx = Application.OpenForms.OfType<kehuX>().Last();
            Assert.Equal("ClienteID:" + id, kx.Text);
            Assert.Equal(new[] { "KxTeste Bruno", "123456789", "12", "2601234", "9901234", "bruno@example.cv", "V77", "Praia", "cliente antigo" },
                new[] { "txtname", "txtnif", "txtPoint", "txttel", "txtmovel", "txtemail", "txtVipCod", "txtlocal", "txtdetail" }.Select(n => Field<TextBox>(kx, n).Text));

            // the history: this month's receipts of this customer and their lines
            Click(kx, "button3_Click");
            kehuHistory h = Application.OpenForms.OfType<kehuHistory>().Last();
            Assert.Equal(new[] { "KX-1|12.5" }, Cells(h.dataGridView1, 2));
            Assert.Equal(new[] { "KX-1|Arroz|2|5", "KX-1|Sal|1|2.5" }, Cells(h.dataGridView2, 4).OrderBy(x => x));
            Assert.Equal(id + "|KxTeste Bruno|V77", h.txtkehuid.Text + "|" + h.txtnome.Text + "|" + h.txtVipcod.Text);
            h.Close();
            kx.Close();
            xx.Close();
        }

        [Fact]
        public void SolutionAdd_saves_a_set_of_two_products_that_Solution_lists_and_deletes()
        {
            TestDb.Exec("delete from solution where descrip like 'Kit%'");
            TestDb.Exec("delete from produto where cod like 'SOL%'");
            string p = "insert into produto(cod,item,preco,empresaid,deleted) values(@c,@i,@p,@e,@d)";
            TestDb.Exec(p, "@c", "SOL1", "@i", "SolT Cabo", "@p", 2.5, "@e", 1, "@d", 0);
            TestDb.Exec(p, "@c", "SOL2", "@i", "SolT Ficha", "@p", 1, "@e", 1, "@d", 0);
            TestDb.Exec(p, "@c", "SOL3", "@i", "SolT Velho", "@p", 9, "@e", 1, "@d", 1);
            TestDb.Exec(p, "@c", "SOL4", "@i", "SolT Outra", "@p", 5, "@e", 2, "@d", 0);
            var s = new Solution();
            s.Show();
            Click(s, "button1_Click");
            SolutionAdd a = Application.OpenForms.OfType<SolutionAdd>().Last();
            var found = Field<DataGridView>(a, "dataGridView1");
            var set = Field<DataGridView>(a, "dataGridView2");
            var list = Field<ListBox>(a, "listBox1");

            // the search lists the company's live products only
            Field<TextBox>(a, "textBox1").Text = "SolT";
            Click(a, "button1_Click");
            Assert.Equal(new[] { "SOL1", "SOL2" }, found.Rows.Cast<DataGridViewRow>().Select(x => x.Cells[0].Value.ToString()).OrderBy(x => x));
            foreach (DataGridViewRow x in found.Rows) x.Cells[4].Value = true;
            found.Rows.Cast<DataGridViewRow>().Single(x => x.Cells[0].Value.ToString() == "SOL1").Cells[2].Value = "2";
            Field<TextBox>(a, "txtDescrip").Text = "Kit Teste";
            Answer(DialogResult.OK, () => Click(a, "button2_Click"));
            Assert.Equal(new[] { "SOL1|2", "SOL2|1" }, TestDb.Rows("select procod,quanti from solution where descrip='Kit Teste' and empresaid=1 order by procod").Select(x => x[0] + "|" + Convert.ToDouble(x[1])));
            Assert.Contains("Kit Teste", list.Items.Cast<string>());
            // the same description again is refused and shows the saved set with its total
            Click(a, "button2_Click");
            Assert.Equal(2L, Convert.ToInt64(TestDb.Scalar("select count(*) from solution where descrip='Kit Teste'")));
            Assert.Equal(2, set.Rows.Count);
            Assert.Equal("Total:6", Field<Label>(a, "txtTotal").Text);

            // Solution lists the set with its products
            typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(s, new object[] { EventArgs.Empty });
            s.listBox1.SelectedItem = "Kit Teste";
            Assert.Equal(new[] { "SOL1|SolT Cabo|2|2.5", "SOL2|SolT Ficha|1|1" }, Cells(s.dataGridView1, 4));

            // one product out of the set, then the whole set
            set.CurrentCell = set.Rows.Cast<DataGridViewRow>().Single(x => x.Cells[0].Value.ToString() == "SOL2").Cells[0];
            Click(a, "button4_Click");
            Assert.Equal(new[] { "SOL1" }, TestDb.Rows("select procod from solution where descrip='Kit Teste'").Select(x => x[0].ToString()));
            Assert.Equal(1, set.Rows.Count);
            // SOL2 back in, then SOL1's row deleted with the keyboard: the grid's current row is then SOL2's
            found.Rows.Cast<DataGridViewRow>().Single(x => x.Cells[0].Value.ToString() == "SOL1").Cells[4].Value = false;
            Answer(DialogResult.OK, () => Click(a, "button5_Click"));
            DataGridViewRow gone = set.Rows.Cast<DataGridViewRow>().Single(x => x.Cells[0].Value.ToString() == "SOL1");
            set.CurrentCell = gone.Cells[0];
            set.Rows.Remove(gone);
            Call(a, "dataGridView2_UserDeletedRow", set, new DataGridViewRowEventArgs(gone));
            Assert.Equal(new[] { "SOL2" }, TestDb.Rows("select procod from solution where descrip='Kit Teste'").Select(x => x[0].ToString()));
            Click(a, "button3_Click");
            Assert.Equal(0L, Convert.ToInt64(TestDb.Scalar("select count(*) from solution where descrip='Kit Teste'")));
            Assert.DoesNotContain("Kit Teste", list.Items.Cast<string>());
            a.Close();
            s.Close();
        }

        [Fact]
        public void FendianIDget_lists_the_company_branches_and_the_picked_one_fills_MapaIvaE()
        {
            TestDb.Exec("delete from fendian where fendianid in (7,8,9)");
            string f = "insert into fendian(fendian,fendianid,empresaid,LED,serie) values(@n,@i,@e,@l,@s)";
            TestDb.Exec(f, "@n", "Loja Sete", "@i", 7, "@e", 1, "@l", "L7", "@s", "S7");
            TestDb.Exec(f, "@n", "Loja Oito", "@i", 8, "@e", 1, "@l", "L8", "@s", "S8");
            TestDb.Exec(f, "@n", "Loja Nove", "@i", 9, "@e", 2, "@l", "L9", "@s", "S9");
            TestDb.Exec("delete from recibodetail where num like 'FG-%'");
            string d = "insert into recibodetail(num,quanti,preco,isento,retorna,fendianid,empresaid,shijian) values(@n,@q,@p,@i,0,@f,1,@s)";
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            TestDb.Exec(d, "@n", "FG-1", "@q", 2, "@p", 5, "@i", 1, "@f", 8, "@s", now);
            TestDb.Exec(d, "@n", "FG-2", "@q", 1, "@p", 11.5, "@i", 0, "@f", 8, "@s", now);
            TestDb.Exec(d, "@n", "FG-3", "@q", 1, "@p", 100, "@i", 0, "@f", 7, "@s", now);
            Class2.ivaloja = 15;

            var m = new MapaIvaE();
            m.Show();
            Click(m, "button1_Click");
            var g = (fendianIDget)Application.OpenForms["fendianIDget"];
            var grid = Field<DataGridView>(g, "dataGridView3");
            Assert.Equal(new[] { "Loja Oito|8|0|L8|S8", "Loja Sete|7|0|L7|S7" }, Cells(grid, 5).OrderBy(x => x));
            // the till's own branch is preselected
            Assert.Equal("7", g.selectedFendianid);
            Assert.Equal("7", grid.Rows[grid.CurrentCell.RowIndex].Cells[1].Value);

            DataGridViewRow oito = grid.Rows.Cast<DataGridViewRow>().Single(x => x.Cells[1].Value.ToString() == "8");
            grid.CurrentCell = oito.Cells[0];
            Call(g, "dataGridView3_CellClick", null, new DataGridViewCellEventArgs(0, oito.Index));
            Assert.True(g.IsDisposed);
            Assert.Equal("8|Loja Oito|L8|S8", m.selectedFendianid + "|" + m.Text + "|" + m.selectedLED + "|" + m.selectedSerie);
            Assert.Equal(new[] { "15%|10|1.5|11.5", "Isento|10|0|10" }, Cells(m.dataGridView1, 4).OrderBy(x => x));
            m.Close();
        }
    }
}
