using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static IxneMex.Tests.Ui;

namespace IxneMex.Tests
{
    /// <summary>The payment window recibo_print as zhu.printnow opens it: the sale rows, the number, the receipt.</summary>
    public class CheckoutTests
    {
        static string Today { get { return DateTime.Now.ToString("yyyyMMdd"); } }

        public CheckoutTests()
        {
            TestDb.Connect();
            Class2.empresaidx = "1";
            Class2.shujuku = "PFS";
            Class2.samenif = true;
            Class2.fromres = false; Class2.froml4 = false; Class2.isrempe = false; Class2.checkExpira = false;
            Class2.udp = false; Class2.talaoEnvia = false; Class2.guanglianNumInsert = "";
            Class2.caixa = "caixa1"; Class2.ivaloja = 15;
            Class2.nameloja = "Loja Praia"; Class2.nifloja = "254000111"; Class2.localloja = "Praia";
            Class2.telloja = "2610000"; Class2.movelloja = "9910000";
        }

        static object[] Line(string cod, string item, double quanti, double preco)
        {
            return new object[] { cod, item, quanti, preco, 0, preco, quanti * preco, 0, 0, 0, 0, 0, 0, 0, 0, 0, null, "Unidade" };
        }

        // zhu with a cart for the branch; zhu.printnow opens recibo_print and fills it
        static recibo_print Checkout(string fendianid, string cliente, string clienteid, params object[][] lines)
        {
            zhu z = (zhu)Application.OpenForms["zhu"];
            if (z == null) { z = new zhu(); z.Show(); }
            Class2.fendianid = fendianid;
            Class2.PiaojuMoshi = "english"; Class2.pospath = "POS" + fendianid; Class2.QuantiPrintPos = 1;
            Class2.openDrawer = false; Class2.yuyin = false; Class6.jiezhangprint = false;
            z.fendianid.Text = fendianid; z.fendian.Text = "Loja " + fendianid; z.operador.Text = "caixa1";
            z.txtjifenbili.Text = "4"; z.checkEstoque.Checked = false; z.isnewFRE = false;
            z.textBox4.Text = cliente; z.id.Text = clienteid; z.nif.Text = "";
            z.dataGridView1.Rows.Clear();
            foreach (object[] l in lines) z.dataGridView1.Rows.Add(l);
            z.total.Text = lines.Sum(l => Convert.ToDouble(l[6])).ToString();
            z.printnow();
            return (recibo_print)Application.OpenForms["recibo_print"];
        }

        static void Pay(recibo_print rp, string entrega)
        {
            rp.entrega.Text = entrega;
            Click(rp, "button1_Click");
        }

        static string Join(object[] row)
        {
            return string.Join("|", row.Select(v => Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture)));
        }

        static int Count(string sql, params object[] p)
        {
            return Convert.ToInt32(TestDb.Scalar(sql, p));
        }

        [Fact]
        public void Cash_sale_stores_header_lines_stock_and_points_and_prints_the_total()
        {
            TestDb.Exec("INSERT INTO estoquefendian(cod,estoque,empresaid,fendianid) VALUES ('A71',10,1,71)");
            TestDb.Exec("INSERT INTO KEHU(name,point,empresaid) VALUES ('Maria',0,1)");
            int kehu = Count("SELECT max(id) FROM KEHU");
            recibo_print rp = Checkout("71", "Maria", kehu.ToString(), Line("A71", "Agua 1.5L", 2, 50), Line("B71", "Pao", 1, 150));
            Assert.Equal("250", rp.total.Text);
            Pay(rp, "300");

            string num = "3-2-A-71-" + Today + "-1";
            var head = TestDb.Rows("SELECT num,pago,entrega,retorna,fangshi,kehu,kehuid,caixa,empresaid FROM recibo WHERE fendianid=71").Single();
            Assert.Equal(num + "|250|300|0|DINHEIRO|Maria|" + kehu + "|caixa1|1", Join(head));
            var lines = TestDb.Rows("SELECT cod,quanti,preco FROM recibodetail3 WHERE num=@n ORDER BY cod", "@n", num);
            Assert.Equal(new[] { "A71", "B71" }, lines.Select(l => (string)l[0]));
            Assert.Equal(8.0, Convert.ToDouble(TestDb.Scalar("SELECT estoque FROM estoquefendian WHERE cod='A71' AND fendianid=71")));
            Assert.Equal(10.0, Convert.ToDouble(TestDb.Scalar("SELECT point FROM KEHU WHERE id=@id", "@id", kehu)));

            string prn = Encoding.GetEncoding("IBM860").GetString(File.ReadAllBytes(Path.Combine(TestEnv.Dir, "escpos", "POS71.prn")));
            Assert.Contains(num, prn);
            Assert.Contains("Total:250", prn);
            Assert.Contains("Change:50", prn);

            zhu z = (zhu)Application.OpenForms["zhu"];
            Assert.Null(Application.OpenForms["recibo_print"]);
            Assert.Equal(0, z.dataGridView1.Rows.Count);
            Assert.Equal("0", z.id.Text);
        }

        [Fact]
        public void Sale_numbers_count_the_days_receipts_of_the_branch_in_the_format_of_the_database()
        {
            Class2.shujuku = "PFS1";
            Pay(Checkout("72", "", "0", Line("C72", "Cafe", 1, 80)), "80");
            Class2.shujuku = "PFS";
            Pay(Checkout("72", "", "0", Line("C72", "Cafe", 1, 80)), "100");
            Class2.shujuku = "GARRIVIK";
            Pay(Checkout("72", "", "0", Line("C72", "Cafe", 1, 80)), "80");

            var nums = TestDb.Rows("SELECT num FROM recibo WHERE fendianid=72 ORDER BY id").Select(r => (string)r[0]).ToArray();
            Assert.Equal(new[] { "72-" + Today + "-1", "3-2-A-72-" + Today + "-2", "2-A-72-" + Today + "-3" }, nums);
            Assert.Equal(1, Count("SELECT count(*) FROM recibodetail WHERE num=@n", "@n", nums[0]));
            Assert.Equal(1, Count("SELECT count(*) FROM recibodetail3 WHERE num=@n", "@n", nums[1]));
            Assert.Equal(1, Count("SELECT count(*) FROM recibodetail2 WHERE num=@n", "@n", nums[2]));
        }

        [Fact]
        public void Change_follows_the_cash_given_and_a_short_payment_stores_nothing()
        {
            recibo_print rp = Checkout("75", "", "0", Line("D75", "Bolo", 1, 250));
            Label troco = Field<Label>(rp, "troco");
            rp.entrega.Text = "300";
            Assert.Equal("50", troco.Text);
            rp.entrega.Text = "252.6";
            Assert.Equal("3", troco.Text);
            rp.entrega.Text = "3oo";
            Assert.Equal("3", troco.Text);
            Pay(rp, "200");
            Assert.Equal("-50", troco.Text);
            Assert.Equal("Dinhero entrega nao sufficiente", rp.Text);
            Assert.Equal(0, Count("SELECT count(*) FROM recibo WHERE fendianid=75"));
            Assert.NotNull(Application.OpenForms["recibo_print"]);
            rp.Close();
        }

        [Fact]
        public void Credit_sale_stores_the_receipt_as_owed_and_the_debt_in_deve()
        {
            TestDb.Exec("INSERT INTO estoquefendian(cod,estoque,empresaid,fendianid) VALUES ('E74',5,1,74)");
            recibo_print rp = Checkout("74", "Joana", "0", Line("E74", "Arroz 5kg", 1, 250));
            Assert.Equal("Joana", rp.comboBox1.Text);
            rp.checkBox1.Checked = true;
            Class2.pospath = "";
            // the deve slip goes to a PrintDocument; with no printer installed Print() throws after the rows are stored
            Exception print = Record.Exception(() => Pay(rp, "100"));
            Assert.True(print == null || print is System.Drawing.Printing.InvalidPrinterException, print == null ? "" : print.ToString());

            string num = "3-2-A-74-" + Today + "-1";
            Assert.Equal(1, Count("SELECT retorna FROM recibo WHERE num=@n AND fendianid=74", "@n", num));
            var deve = TestDb.Rows("SELECT nrecibo,total,cliente,pago,falta,yifu,caixa,fangshi,empresaid FROM deve WHERE fendianid=74").Single();
            Assert.Equal(num + "|250|Joana|100|150|0|caixa1|DINHEIRO|1", Join(deve));
            Assert.Equal(4.0, Convert.ToDouble(TestDb.Scalar("SELECT estoque FROM estoquefendian WHERE cod='E74' AND fendianid=74")));
            if (Application.OpenForms["recibo_print"] != null) rp.Close();
        }

        [Fact]
        public void Failed_header_insert_stores_nothing_and_the_retry_takes_the_free_number_of_the_day()
        {
            string day = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            TestDb.Exec("INSERT INTO recibo(num,pago,shijian,fendianid,empresaid,retorna) VALUES (@a,10,@d,73,1,0)", "@a", "3-2-A-73-" + Today + "-1", "@d", day);
            TestDb.Exec("INSERT INTO recibo(num,pago,shijian,fendianid,empresaid,retorna) VALUES (@a,10,@d,73,1,0)", "@a", "3-2-A-73-" + Today + "-3", "@d", day);
            recibo_print rp = Checkout("73", "", "0", Line("F73", "Leite", 2, 60));
            var worker = Field<System.ComponentModel.BackgroundWorker>(rp, "backgroundWorker2");
            // today's count gives -3, a number already taken (-2 was deleted): the server refuses the header
            int boxes = Boxes(() => Pay(rp, "120"));
            for (int i = 0; i < 100 && worker.IsBusy; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }

            Assert.Equal(1, boxes);
            Assert.Null(Application.OpenForms["recibo_print"]);
            Assert.Equal(2, Count("SELECT count(*) FROM recibo WHERE fendianid=73"));
            Assert.Equal(0, Count("SELECT count(*) FROM recibodetail3 WHERE num LIKE '3-2-A-73-%'"));
            Assert.Equal("3-2-A-73-" + Today + "-2", Class2.guanglianNumInsert);

            Pay(Checkout("73", "", "0", Line("F73", "Leite", 2, 60)), "120");
            Assert.Equal(1, Count("SELECT count(*) FROM recibo WHERE num=@n AND pago=120", "@n", "3-2-A-73-" + Today + "-2"));
            Assert.Equal(1, Count("SELECT count(*) FROM recibodetail3 WHERE num=@n", "@n", "3-2-A-73-" + Today + "-2"));
            Assert.Equal("", Class2.guanglianNumInsert);
        }

        [Fact]
        public void Reprint_from_the_menu_finds_the_paid_receipt_and_prints_it_again()
        {
            recibo_print rp = Checkout("76", "Rui", "0", Line("K76", "Sumo", 3, 40), Line("L76", "Bolo", 1, 130));
            Pay(rp, "300");
            string num = "3-2-A-76-" + Today + "-1";
            zhu z = (zhu)Application.OpenForms["zhu"];
            Click(z, "rePRINT重新打印小票ToolStripMenuItem_Click");
            reprint re = (reprint)Application.OpenForms["reprint"];
            re.Controls.Find("textBox1", true)[0].Text = num;
            foreach (string b in new[] { "button1_Click", "button2_Click" })
                Click(re, b);
            re.Close();

            string prn = Encoding.GetEncoding("IBM860").GetString(File.ReadAllBytes(Path.Combine(TestEnv.Dir, "escpos", "POS76.prn")));
            string again = prn.Substring(prn.IndexOf("Reprint"));
            Assert.Contains(num, again);
            Assert.Contains("Cliente: Rui", again);
            Assert.Contains("3 x 40=120", again);
            Assert.Contains("Total:250", again);
            Assert.Contains("troco:50", again);
        }

        [Fact]
        public void Cup_labels_window_gets_the_sold_items_when_labels_print_at_payment()
        {
            Class6.labelPrinter = "LABEL"; Class6.labeldibu = "BEM-VINDO";
            recibo_print rp = Checkout("77", "", "0", Line("M77", "Cha verde", 2, 90), Line("N77", "Cafe", 1, 70));
            Class6.jiezhangprint = true;
            Pay(rp, "250");
            Class6.jiezhangprint = false;

            tiaomaNaicaiPrint labels = (tiaomaNaicaiPrint)Application.OpenForms["tiaomaNaicaiPrint"];
            Assert.Equal("3-2-A-77-" + Today + "-1", labels.txtNum.Text);
            Assert.Equal("Pago", labels.status);
            var rows = labels.dataGridView1.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["item"].Value + "|" + r.Cells["quanti"].Value + "|" + r.Cells["valor"].Value + "|" + r.Cells["choose"].Value);
            Assert.Equal(new[] { "Cha verde|2|180|True", "Cafe|1|70|True" }, rows);
            labels.Close();
        }

        [Fact]
        public void Label_settings_store_print_at_payment_and_light_food_off_turns_it_off()
        {
            tiaomaSetting tm = new tiaomaSetting();
            tm.Show();
            CheckBox atPayment = (CheckBox)tm.Controls.Find("checkBox3", true)[0];
            CheckBox lightFood = (CheckBox)tm.Controls.Find("checkBox2", true)[0];
                        atPayment.Checked = true;
            Assert.Equal(1, Boxes(() => Click(tm, "button2_Click")));
            Assert.True(Class6.jiezhangprint);
            Assert.Equal("1", new Class6().getPrinterPosPath("jiezhangprint"));

            lightFood.Checked = false;
            Boxes(() => Click(tm, "button1_Click"));
            tm.Close();
            Assert.False(Class6.jiezhangprint);
            Assert.Equal("0", new Class6().getPrinterPosPath("jiezhangprint"));
            Assert.Equal("0", new Class6().getPrinterPosPath("pendingprint"));
            tm = new tiaomaSetting();
            tm.Show();
            Assert.False(((CheckBox)tm.Controls.Find("checkBox3", true)[0]).Checked);
            tm.Close();
        }

        [Fact]
        public void Offline_talao_is_stored_with_the_sale_and_a_refused_one_leaves_the_sale_unsent_and_unnumbered()
        {
            ClassEfatura.isefatura = false; ClassEfatura.reposi = "1"; ClassEfatura.LED = "00001"; ClassEfatura.serie = "A"; ClassEfatura.factorTalao = 0;
            Class2.newNumE = false;
            offLineMotivo.ReasonTypeCode = 0; offLineMotivo.motivoDescrip = "sem internet";

            recibo_print rp = Checkout("78", "", "0", Line("P78", "Agua", 1, 100));
            ((CheckBox)rp.Controls.Find("checktalaooffline", true)[0]).Checked = true;
            Pay(rp, "100");
            string num = "3-2-A-78-" + Today + "-1";
            var talao = TestDb.Rows("SELECT num,numrecibo,total,LED,serie,ReasonTypeCode,ReasonDescription,talaoIUD FROM talaoEnvia WHERE fendianid=78").Single();
            Assert.Equal("1|" + num + "|100|00001|A|0|sem internet", Join(talao.Take(7).ToArray()));
            Assert.Equal(45, ((string)talao[7]).Length);
            Assert.Equal(1, Count("SELECT jaenvia FROM recibo WHERE num=@n", "@n", num));
            Assert.Equal("1", Field<string>(rp, "numEtalao"));

            Class2.nifloja = "2540001"; // IUD of 43 characters: the talao is refused
            rp = Checkout("78", "", "0", Line("P78", "Agua", 1, 100));
            ((CheckBox)rp.Controls.Find("checktalaooffline", true)[0]).Checked = true;
            Pay(rp, "100");
            Assert.Equal(1, Count("SELECT count(*) FROM talaoEnvia WHERE fendianid=78"));
            Assert.Equal(0, Count("SELECT jaenvia FROM recibo WHERE num=@n", "@n", "3-2-A-78-" + Today + "-2"));
            Assert.Equal(1, ClassEfatura.factorTalao);
            Assert.Equal("", Field<string>(rp, "numEtalao"));
            ClassEfatura.factorTalao = 0; ClassEfatura.reposi = ClassEfatura.LED = ClassEfatura.serie = offLineMotivo.motivoDescrip = "";
        }
    }
}
