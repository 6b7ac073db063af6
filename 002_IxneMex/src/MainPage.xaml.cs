/*
 * Drives a point-of-sale main window. Codes typed or scanned into textBox1 are trimmed, cleaned
 * and passed on to button9_Click. Price-only entries in textBox2 become "semcod" rows in
 * dataGridView1, and button3 removes the current row. checkcod adds to an existing line: it
 * matches column 0 without regard to case and adds to column 2. Both checkcod and button3_Click
 * then call c1.contazhu with checkBox1's state, while the textBox2 path does not. Two entry points
 * open or restore a single produto form, each guarded by chaoqiTishi and by a role or permission
 * check.
 */
using System;
using System.Text;

namespace IxneMex
{
    /// <summary>
    /// 主界面
    /// </summary>
    public partial class zhu : System.Windows.Forms.Form
    {
        private System.Data.SqlClient.SqlConnection cnnx;
        /// <summary>
        /// Supplies the five-digit suffix of "semcod" codes in textBox2_KeyUp; one instance is kept
        /// for the form's lifetime, so successive suffixes come from one sequence.
        /// </summary>
        readonly Random aa = new Random();  //产生另一个product的随机数
        /// <summary>
        /// Used here for checkFormOpen("produto") in both product-editor entry points and for
        /// removeZero on textBox2's text.
        /// </summary>
        private readonly Class4 class4 = new Class4();
        private readonly Class1 c1 = new Class1();
        private readonly Class6 c6 = new Class6();
        private readonly Class7 c7 = new Class7();
        private readonly Class3 c3 = new Class3(); //条码组合
        public bool isnewFRE = false; //检查是否最新fre 2
        public int yfapiaoNotUpload;
        public int xtalaoNotUpload;
        private readonly ClassUpload cu = new ClassUpload();
        private readonly ClassNTP cn = new ClassNTP();
        /// <summary>
        /// c3, class3 and f3 are three distinct Class3 objects, each made by its own initializer.
        /// </summary>
        private readonly Class3 class3 = new Class3();
        private readonly ClassProTongbu cpt = new ClassProTongbu();
        public string clientepicpath = null;
        private System.Speech.Synthesis.SpeechSynthesizer speech = new System.Speech.Synthesis.SpeechSynthesizer();
        private readonly Class3 f3 = new Class3();
        private bool isFullScreen = false;
        public bool isclientehasPic = false;
        readonly ClassEfatura ce = new ClassEfatura();
        private int xxx = 0;
        readonly ClassLocalKeydata clk = new ClassLocalKeydata();
        private ApiService _apiService = new ApiService();
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Field initializers have already run when this body starts, so the helper objects exist
        /// before InitializeComponent creates the controls that every handler here uses.
        /// </summary>
        public zhu()
        {
            InitializeComponent();
        }
        private System.DateTime expiraTime;
        double Leftsecond;


        /// <summary>
        /// Opens the product editor from the menu. Unlike button4_Click, which relies on
        /// Class2.proaddQuanxian, this path refuses only when the zhiwei label reads exactly
        /// "Caixa", compared case-sensitively, so any other role text is let through.
        /// </summary>
        private void 产品增加修改与删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (chaoqiTishi() == true) //检查是否过期
            {
                return;
            }
            if (zhiwei.Text == "Caixa")
            {
                // Class4.isZhongwen is a static flag choosing between the Chinese and the
                // non-Chinese wording of the refusal.
                if (Class4.isZhongwen == true)
                {
                    System.Windows.Forms.MessageBox.Show("只有经理admin有权限打开");
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("sorry,Gerente only");
                }
                return;
            }
            // Keeps a single produto window. A new one is created only when class4.checkFormOpen
            // returns false; otherwise the existing one is looked up in Application.OpenForms by
            // its Name and raised.
            if (!class4.checkFormOpen("produto"))
            {
                produto newform = new produto();
                newform.Show();
            }
            else
            {
                // The cast assumes the form registered under the name "produto" is of type
                // produto; any other form with that name would cause an InvalidCastException.
                produto frm2 = (produto)System.Windows.Forms.Application.OpenForms["produto"];
                frm2.Show();
                frm2.BringToFront();
                // Show and BringToFront leave a minimized window minimized, so the state is set
                // back to Normal explicitly.
                if (frm2.WindowState == System.Windows.Forms.FormWindowState.Minimized)
                {
                    frm2.WindowState = System.Windows.Forms.FormWindowState.Normal;
                }
            }
        }

        /// <summary>
        /// Left empty; the Text assignments in textBox1_KeyUp raise TextChanged, but nothing reacts
        /// here.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Acts only on Enter with no modifiers, because KeyData carries modifier bits: Shift+Enter
        /// is not equal to Keys.Return and is ignored. Blank or whitespace-only input is ignored as
        /// well.
        /// </summary>
        public void textBox1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {

            if (e.KeyData == System.Windows.Forms.Keys.Return)
            {
                if (!string.IsNullOrEmpty(textBox1.Text.Trim()))
                {
                    // shujuDuijie.fromOut is a static flag, set to false before every lookup
                    // started from this box and before button9_Click runs.
                    shujuDuijie.fromOut = false;
                    textBox1.BackColor = System.Drawing.Color.WhiteSmoke;

                    // Trimming happens before the replace, so a quote at either end leaves a space
                    // behind: "'AB" becomes " AB". Inner quotes turn into spaces, e.g. O'NEIL
                    // becomes O NEIL.
                    textBox1.Text = textBox1.Text.Trim().Replace("'", " ");
                    // FormKC is Unicode compatibility normalization: full-width forms such as
                    // "ＡＢ１２" come out as plain "AB12", so both spellings reach the lookup as the
                    // same text.
                    textBox1.Text = textBox1.Text.Normalize(NormalizationForm.FormKC); //归一化成汉字简化，去掉全角半角差异
                    // Hands the cleaned text on by calling button9_Click with this key event's
                    // sender and arguments.
                    button9_Click(sender, e);


                }
            }


        }

        /// <summary>
        /// Returns true only when a row with the same code was found and its quantity raised. The
        /// caller gets false both for "no such code" and for any exception, for example a row whose
        /// column 0 or 2 value is null or a quantity that is not a decimal.
        /// </summary>
        public bool checkcod(string cod, decimal qty)  //在datagrid上增加数量
        {
            try
            {
                int n = dataGridView1.RowCount;
                for (int i = 0; i < n; i++)
                {
                    string stst = dataGridView1.Rows[i].Cells[0].Value.ToString(); //检查序列
                    // ToUpper on both sides makes the match case-insensitive; only the first
                    // matching row changes, because the method returns at once.
                    if (cod.ToUpper() == stst.ToUpper())
                    {
                        // Example: a row with code "ab12" and quantity 2, called as
                        // checkcod("AB12", 1.5m), ends at 3.5. The value round-trips through
                        // ToString and Convert.ToDecimal, which both use the current culture.
                        dataGridView1.Rows[i].Cells[2].Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells[2].Value.ToString()) + qty;
                        // Selection and the current cell move to the quantity cell just changed,
                        // so the updated line is the one highlighted.
                        dataGridView1.ClearSelection();
                        dataGridView1.Rows[i].Cells[2].Selected = true;
                        dataGridView1.CurrentCell = dataGridView1.Rows[i].Cells[2];
                        // c1.contazhu is called only after a successful increment, with
                        // checkBox1's state as its argument.
                        if (checkBox1.Checked)
                        {
                            c1.contazhu(true);

                        }
                        else
                        {
                            c1.contazhu(false);
                        }

                        return true; //对应找到相同数据return真

                    }
                }
                return false; //对应找不到循环后return false;
            }
            catch
            {
                return false; //对应异常
            }

        }
        

        /// <summary>
        /// Deletes the grid's current row, then calls c1.contazhu and returns focus to the code
        /// box.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {

            // Any open modificaquanti form is closed before the grid changes.
            if (c1.checkFormOpen("modificaquanti"))  //检测如果打开就关闭
            {
                modificaquanti frm9 = (modificaquanti)System.Windows.Forms.Application.OpenForms["modificaquanti"];
                frm9.Close();
            }

            int n = dataGridView1.Rows.Count;
            // With no rows there is nothing to delete, so focus simply returns to textBox1.
            if (n == 0)
            {
                textBox1.Focus();
                return;
            }
            // The row of the current cell is removed, whatever other rows may be selected.
            int index = dataGridView1.CurrentCell.RowIndex;

            dataGridView1.Rows.RemoveAt(index);
            // Moves the current cell up one row, to its quantity column: deleting index 2 of three
            // rows makes row 1 current. When index 0 is deleted, the grid's own choice of current
            // cell stands.
            if (index > 0)
            {
                dataGridView1.CurrentCell = dataGridView1.Rows[index - 1].Cells[2];
            }


            if (checkBox1.Checked)
            {

                c1.contazhu(true);
            }
            else
            {
                c1.contazhu(false);
            }

            textBox1.Focus();

        }
        /// <summary>
        /// 打开商品输入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button4_Click(object sender, EventArgs e)
        {


            if (chaoqiTishi() == true) //检查是否过期
            {
                return;
            }


            if (!Class2.proaddQuanxian)
            {
                System.Windows.Forms.MessageBox.Show("sorry,Gerente only 请确认是否为经理！");
                return;
            }
            if (!class4.checkFormOpen("produto"))
            {

                produto newform = new produto();
                newform.Show();
            }
            else
            {
                produto frm2 = (produto)System.Windows.Forms.Application.OpenForms["produto"];
                frm2.Show();
                frm2.BringToFront();
                if (frm2.WindowState == System.Windows.Forms.FormWindowState.Minimized)
                {
                    frm2.WindowState = System.Windows.Forms.FormWindowState.Normal;
                }
            }
        }



        private void textBox2_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 通过textbox2产生无cod的动态录入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox2_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {

            // Next excludes its upper bound, so the suffix runs from 10000 to 99998. It is drawn
            // on every key-up, Enter or not, and it is never checked against codes already in the
            // grid, so two price-only rows can share a code.
            string st = aa.Next(10000, 99999).ToString();
            // Same KeyData rule as textBox1: only Enter without modifiers goes on.
            if (e.KeyData == System.Windows.Forms.Keys.Return)
            {
                try
                {
                    // double.Parse uses the current culture and throws on text such as "abc",
                    // which lands in the catch below. A zero entry is skipped here, but negative
                    // values go on to the check after rounding.
                    if (!string.IsNullOrEmpty(textBox2.Text.Trim()) && double.Parse(textBox2.Text) != 0)
                    {
                        // Rounds to one decimal place with .NET's default midpoint-to-even rule,
                        // e.g. 3.14 becomes 3.1 and 2.96 becomes 3.0.
                        double dou = System.Math.Round(double.Parse(textBox2.Text.ToString()), 1);
                        // Values that round to zero or below stop here, e.g. 0.04 or -5. This
                        // return also skips clearing the box and scrolling.
                        if (dou <= 0)
                        {
                            return;
                        }
                        // Adds an 18-value row. It holds "semcod" plus the suffix, the name "sem
                        // cod", quantity 1 in cell 2 and the price in cells 3, 5 and 6. Cells 4
                        // and 7 to 15 hold zeros, cell 16 an empty string and cell 17 "unit".
                        // Cells 0 and 2 are the ones checkcod and button3_Click work on.
                        dataGridView1.Rows.Add(new object[] { "semcod" + st, "sem cod", 1, dou, 0, dou, dou,
                    0, 0, 0, 0, 0, 0,0,0,0,"","unit"});
                        textBox2.Text = null;
                    }
                    // Also clears the box for blank or zero input, which adds no row.
                    textBox2.Text = null;
                }
                catch
                {
                    // A parse error is reported in the window's title bar instead of a message
                    // box, and the price box is emptied and refocused.
                    this.Text = "价格输入栏只能是数字，不能有字母";
                    textBox2.Text = "";
                    textBox2.Focus();
                }

                // Runs on every Enter path except the early return, so by this point the text has
                // normally been cleared already.
                textBox2.Text = class4.removeZero(textBox2.Text);
                try
                {
                    // Scrolls to the last row. On an empty grid RowCount - 1 is -1, and the
                    // exception that follows is swallowed.
                    dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.RowCount - 1;
                }
                catch { }
            }
        }
      

        /// <summary>
        /// The sale-line grid: checkcod, button3_Click and textBox2_KeyUp treat column 0 as the
        /// item code and column 2 as the quantity.
        /// </summary>
        public System.Windows.Forms.DataGridView dataGridView1;
        public System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.MenuStrip menuStrip1;
        public System.Windows.Forms.ToolStripMenuItem 产品管理ToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem 账号管理ToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem 统计ToolStripMenuItem;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label total;
        public System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label totalp;
        public System.Windows.Forms.Button button4;
        private System.Windows.Forms.ToolStripMenuItem 修改经理密码ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 销售额统计ToolStripMenuItem;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.ToolStripMenuItem 客户数据管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 帮助ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 软件说明ToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem 库存增加EstoqueAumentaToolStripMenuItem;
        public System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label fendian;
        public System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.Label nif;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.Label empresaid;
        public System.Windows.Forms.Label fendianid;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.Label empresa;
        /// <summary>
        /// Its text is compared with "Caixa" to refuse the product-editing menu.
        /// </summary>
        public System.Windows.Forms.Label zhiwei;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.Label operador;
        private System.Windows.Forms.ToolStripMenuItem contactoToolStripMenuItem;
        public System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button9;
        public System.Windows.Forms.Button button10;
        private System.Windows.Forms.ToolStripMenuItem contaMes月收入ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem retorna退回ToolStripMenuItem;
        public System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.ToolStripMenuItem develista欠账表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reToolStripMenuItem;
        private System.Windows.Forms.Label label16;
        public System.Windows.Forms.Label desconto;
        private System.Windows.Forms.Label label14;
        public System.Windows.Forms.Label totalsemdesconto;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.ToolStripMenuItem rePRINT重新打印小票ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 更新本地数据ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 库存和销量ToolStripMenuItem;
        public System.Windows.Forms.Label local;
        private System.Windows.Forms.ToolStripMenuItem 收银员密码修改ModificaCodigoDeCaixaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setup设置ToolStripMenuItem;
        /// <summary>
        /// Its Checked state is the argument that checkcod and button3_Click pass to c1.contazhu
        /// after changing the grid.
        /// </summary>
        public System.Windows.Forms.CheckBox checkBox1;
        public System.Windows.Forms.Button button13;
        private System.Windows.Forms.Button button14;
        public System.Windows.Forms.Button XIAOXI;
        private System.Windows.Forms.ToolStripMenuItem message技术服务ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 房间管理RoomControlToolStripMenuItem;
        private System.Windows.Forms.Button button15;
        public System.Windows.Forms.CheckBox checkjifen;
        public System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        public System.Windows.Forms.Label txtPoint;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.Label txtZheke;
        private System.Windows.Forms.Label label15;
        public System.Windows.Forms.Label id;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.Label label12;
        public System.Windows.Forms.CheckBox checkPrecoDiferente;
        public System.Windows.Forms.CheckBox checkEstoque;
        private System.Windows.Forms.DataGridViewTextBoxColumn cod;
        private System.Windows.Forms.DataGridViewTextBoxColumn item;
        private System.Windows.Forms.DataGridViewTextBoxColumn quanti;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn descontox;
        private System.Windows.Forms.DataGridViewTextBoxColumn preco;
        private System.Windows.Forms.DataGridViewTextBoxColumn valor;
        private System.Windows.Forms.DataGridViewTextBoxColumn isento;
        private System.Windows.Forms.DataGridViewTextBoxColumn jinjia;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        public System.Windows.Forms.ToolStripMenuItem fACTURAToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem 客户消费统计ToolStripMenuItem;
        public System.Windows.Forms.Button button7;
        public System.Windows.Forms.CheckBox checkBox4;
        public System.Windows.Forms.ToolStripMenuItem volorLojaToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem contaCaixaToolStripMenuItem;
        public System.IO.Ports.SerialPort serialPort1;
        public System.Windows.Forms.ToolStripMenuItem 分店ToolStripMenuItem;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        public System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label label21;
        public System.Windows.Forms.Label txtLirui;
        public System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.Button button17;

        public System.Windows.Forms.CheckBox checkVIPpro;
        public System.Windows.Forms.ToolStripMenuItem 员工管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem compartilhaToolStripMenuItem;

        
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        public System.Windows.Forms.Label txtjifenbili;
        private System.Windows.Forms.Button button18;
        public System.Windows.Forms.ToolStripMenuItem 收银员数据管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pointPayToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem 产品增加修改与删除ToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem gerenteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restauranteModoToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem registerEfaturaToolStripMenuItem;
        private System.Windows.Forms.Button button19;
        private System.Windows.Forms.Button button20;
        public System.Windows.Forms.Label txtIvabili;
        public System.Windows.Forms.Button btnfatura;
        private System.Windows.Forms.ToolStripMenuItem talaoEnviaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem efaturaContabilidadeToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem mapaDeIvaToolStripMenuItem;
        public System.Windows.Forms.Button button23;
        public System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.Button button24;
        public System.Windows.Forms.Button button21;
        public System.Windows.Forms.Button button22;
        private System.Windows.Forms.ToolStripMenuItem comprarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem talaoDeControlToolStripMenuItem;
        public System.Windows.Forms.Button button25;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem notaDeDebitoToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem 最低库存警报与修改ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem localdatadetailToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem history历史记录ToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn isentoCod;
        private System.Windows.Forms.DataGridViewTextBoxColumn pihao;
        private System.Windows.Forms.DataGridViewTextBoxColumn unidade;
        public System.Windows.Forms.Label txttel;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripMenuItem expiraProToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem historyEmailSendToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem armazeControlToolStripMenuItem;
        public System.Windows.Forms.Button button26;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.ToolStripMenuItem uploadTudoOfflineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem efaturaHojeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autorizaEfaturaToolStripMenuItem;
        private System.Windows.Forms.Button button16;
        private System.Windows.Forms.ToolStripMenuItem apiOutsideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dataOutsideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem emissaoPesquisaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vipClienteToolStripMenuItem;
        private System.Windows.Forms.Button btnblackFriday;

        private ClassToken ctk = new ClassToken();
        private efatura ef = new efatura();
        private int xRenova = 0; //给以后re-login用，记得每次成功API操作后，这个数为0
        /// <summary>
        /// 600, read as seconds as the name has it, is ten minutes.
        /// </summary>
        private int Rseconds = 600; //设置用户没操作时间，自动登出

        private System.Windows.Forms.ToolStripMenuItem forceSyncToolStripMenuItem;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Button button5;

        private bool _isSyncing = false;
    }
}
