using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static IxneMex.Tests.Ui;

namespace IxneMex.Tests
{
    public class MenuTests : IDisposable
    {
        public MenuTests() { TestEnv.Enter(); }

        public void Dispose() { Loja.Fecha(); }

        /// <summary>Menu item or button of zhu (field name without "ToolStripMenuItem") and the window it opens with one line in the sale.</summary>
        const string Janelas = "产品增加修改与删除=produto 客户数据管理=kehu 收银员数据管理=Form2 库存增加EstoqueAumenta=Estoque 最低库存警报与修改=AvisoEstoque " +
            "分店=FendianP armazeControl=estoqueArmaze expiraPro=expiraProAdd vipCliente=kehuXX 员工管理=Worker 销售额统计=Form8 contaMes月收入=Form13 " +
            "库存和销量=FendianTONGJI 客户消费统计=Kehuxiaofei volorLoja=DownloadR2 contaCaixa=TongjiCaixa history历史记录=History efaturaHoje=efaturaHoje " +
            "efaturaContabilidade=Eventos mapaDeIva=Emissao emissaoPesquisa=EmissaoWithNif talaoDeControl=TcContabilidade historyEmailSend=emailHistory " +
            "localdatadetail=LocalRecibodetail 收银员密码修改ModificaCodigoDeCaixa=Form14 修改经理密码=uploadtoweb retorna退回=Tui develista欠账表=Form5 " +
            "rePRINT重新打印小票=reprint 更新本地数据=JINDU setup设置=Form7 fACTURA=recibo_print message技术服务=XIAOXI 房间管理RoomControl=Form20 " +
            "compartilha=Form7 pointPay=PCM restauranteModo=Res gerente=Gerente registerEfatura=efatura autorizaEfatura=efatura talaoEnvia=talaoUpload " +
            "uploadTudoOffline=FREuploadall comprar=Comprar apiOutside=shujuDuijie dataOutside=shujuDuijie notaDeDebito=NotadeDebito 使用本地数据收银=L2 " +
            "button1=recibo_print button2=modificaquanti button4=produto button8=Tiposhow button10=Wait button11=Form4 button13=PROFORMA button15=chen " +
            "button17=Solution button18=PCM button19=ProformaCria btnfatura=ProformaCria button20=Res button21=recibo_print button22=talaoUpload " +
            "button23=Form5 button24=kehu button25=TcContabilidade button26=AutoFatura";

        [Fact]
        public void Every_menu_item_and_window_button_opens_its_window_without_an_exception()
        {
            zhu z = Loja.Abre();
            z.operador.Text = "admin";
            Click(z, "button6_Click"); // full screen shows button18
            Dictionary<string, string> janela = Janelas.Split(' ').Select(p => p.Split('=')).ToDictionary(p => p[0], p => p[1]);
            var fields = typeof(zhu).GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            var falhas = new List<string>();
            // forceSync opens no window; its sync error box comes after an asynchronous host look-up (ProductSyncTests covers it)
            foreach (FieldInfo fi in fields.Where(f => (f.FieldType == typeof(ToolStripMenuItem) && f.Name != "forceSyncToolStripMenuItem") || janela.ContainsKey(f.Name)))
            {
                string nome = fi.Name.Replace("ToolStripMenuItem", "");
                z.Show();
                z.dataGridView1.Rows.Clear();
                z.dataGridView1.Rows.Add("semcod1", "sem cod", 1, 50, 0, 50, 50, 0, 0, 0, 0, 0, 0, 0, 0, 0, "", "unit");
                Application.DoEvents();
                try
                {
                    Boxes(() =>
                    {
                        if (fi.GetValue(z) is Button b) b.PerformClick(); else ((ToolStripMenuItem)fi.GetValue(z)).PerformClick();
                        for (int i = 0; i < 5; i++) Application.DoEvents();
                    }, nome == "compartilha" ? DialogResult.Yes : DialogResult.No);
                    if (janela.ContainsKey(nome) && !(Application.OpenForms[janela[nome]] is Form f && f.Visible)) falhas.Add(nome + ": no " + janela[nome]);
                }
                catch (Exception ex) { falhas.Add(nome + ": " + ex.GetBaseException()); }
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Name != "zhu" && f.Name != "Form1").ToList())
                    Boxes(() => f.Close(), DialogResult.No);
            }
            Assert.Empty(falhas);
        }
    }
}
