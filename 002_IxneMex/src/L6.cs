/*
 * Takes payment for the sale held in f1's grid, then numbers it, saves it and prints it. The
 * cashier enters the amount handed over and picks a payment way, and button1_Click, Enter or F2
 * confirms. getnum builds the sale number and Insertrecibo writes one header row to shuju1.db.
 * detailrecibo then writes one row per grid line to shuju2.db, all under that number. The A5 path
 * writes a three-copy PDF; otherwise normalprint runs one of five PrintPage layouts, which read
 * the shared numxx, caixa and grid while drawing. Afterwards the grid and totals on f1 (and on L4
 * if the sale came from there) are cleared and the form closes.
 */
using IxneMex.localwait;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>
    /// A fixed tool window that the designer keeps TopMost, with KeyPreview on, so L6_KeyUp sees
    /// Escape, F2, the arrow keys and Right before the focused control does. Its state comes from
    /// three places: fields read from f1 at construction and at Load, static flags shared with
    /// other classes, and the check boxes that steer which save and print path normalprint takes.
    /// </summary>
    public class L6 : Form
    {
        /// <summary>
        /// Parsed from f1.fendianid.Text in L6_Load. It becomes the second part of getnum's number
        /// and is stored in every header and line row. savepdfReciboTRIP parses its own local copy
        /// instead of using this field.
        /// </summary>
        private int fendianid;

        /// <summary>
        /// Parsed as a long from Class2.empresaid() in L6_Load and written into each header and
        /// line row. It stays 0 until Load has run.
        /// </summary>
        private long empresaid;

        /// <summary>
        /// Operator name, copied from f1.operador.Text at the start of normalprint and
        /// savepdfReciboTRIP. Every PrintPage layout prints it, so it has to be set before any
        /// Print call. kehudeveprint does not refresh it and uses whatever value an earlier call
        /// left.
        /// </summary>
        private string caixa;

        /// <summary>
        /// Built once, when the form is constructed, from the current directory at that moment.
        /// Only UpdateStatus opens it.
        /// </summary>
        private string dbpath3 =Directory.GetCurrentDirectory()+"/shuju/shuju3.db";

        /// <summary>
        /// Resolved once at construction by looking up the open form named "L2"; it is null if no
        /// such form is open then. Nearly every method reads its grid, totals and text boxes, so
        /// that form has to be open before L6 is created.
        /// </summary>
        private L2 f1 = (L2)Application.OpenForms["L2"];

        /// <summary>
        /// Static, so it is shared by all L6 instances and outlives them. While it is true,
        /// finishing a sale also clears the grid of the open L4 form. L6_FormClosed and
        /// button15_Click_1 set it back to false once L4 is shown again.
        /// </summary>
        public static bool isfromL4;

        /// <summary>
        /// Captured at construction in the same way as f1. The off-mode branch of normalprint
        /// clears the grid through this captured reference, while clearzhu and the other paths look
        /// L4 up again in Application.OpenForms.
        /// </summary>
        private L4 l4 = (L4)Application.OpenForms["L4"];

        /// <summary>
        /// Helper instances kept for the form's life. c4 supplies the printer path, copy count,
        /// paper size, tax option, language and the dibu footer text. c6 is read through
        /// countP/getPrinterPosPath and written through Insertshuju, under keys such as "Rempe",
        /// "sameNif", "a5recibo" and "Efatura".
        /// </summary>
        private Class4 c4 = new Class4();
        private Class6 c6 = new Class6();
        private Button button10;

        private Button button11;

        private Button button12;

        private Button button13;

        private Button button6;

        private Button button7;

        private Button button8;

        private Button button9;

        private Button button4;

        private Button button5;

        private Button button3;

        private Button button2;

        private TableLayoutPanel tableLayoutPanel1;

        public Label totaldesconto;

        private Label label9;

        public Label totalsemdesconto;

        private Label label7;

        private Label label3;

        /// <summary>
        /// Change due, written by entrega_TextChanged as a rounded whole number. button1_Click
        /// reads it with int.Parse, which accepts it because Math.Round(x, 0).ToString() prints
        /// whole values without a decimal part, e.g. "150" or "-50".
        /// </summary>
        private Label troco;

        private Label label2;

        /// <summary>
        /// Amount handed over. It can be typed, built up by the keypad buttons, or replaced by the
        /// quick-amount and payment-way handlers. Every change reruns entrega_TextChanged.
        /// Insertrecibo stores its raw text as the entrega column.
        /// </summary>
        public TextBox entrega;

        private Label label1;

        /// <summary>
        /// Amount due. entrega_TextChanged, normalprint, savepdfReciboTRIP and kehudeveprint parse
        /// it. In this class only the designer sets it (to "0"), and checkBox3, checkBox4 and
        /// checkBox6 copy it into entrega.
        /// </summary>
        public Label total;

        private Button button1;

        /// <summary>
        /// Current sale number from getnum, in the form
        /// &lt;Class2.MACaddress()&gt;-fendianid-yyyyMMdd-counter. normalprint and kehudeveprint
        /// set it before printing, all five PrintPage layouts read it, and the off-mode layouts
        /// split it on '-'.
        /// </summary>
        public string numxx;

        private PrintDialog printDialog1;

        private PrintDocument printDocument1;

        private PrintDocument printDocument2;

        /// <summary>
        /// Number of copies. The designer hides it, L6_Load fills it from c4.getNumprint(), and
        /// normalprint uses it as the loop count through int.Parse. Any edit is written back
        /// through UpdateStatus.
        /// </summary>
        private TextBox quantiPrint;

        private Label label8;

        private PrintDocument printDocument3;

        /// <summary>
        /// When checked, printDocument1_PrintPage adds per-line tax and a tax total. It is loaded
        /// from c4.PrintIva() == 1 and cleared whenever checkSmall becomes checked.
        /// </summary>
        private CheckBox checkIva;

        /// <summary>
        /// When checked, the normal (not off-mode) branch of normalprint still saves the sale but
        /// makes no Print call. F2 checks it and then confirms.
        /// </summary>
        private CheckBox checkNoPRINT;

        /// <summary>
        /// Selects the compact PrintDocument2 layout in normalprint and takes precedence over
        /// checkBox2. L6_Load sets it to the opposite of c4.JianhuaPrint().
        /// </summary>
        private CheckBox checkSmall;

        private Label label4;

        /// <summary>
        /// Printer name from c4.getPrinterPosPath(), read in L6_Load. When it is empty, the
        /// designer's PrintDocument objects print to their default printer. Otherwise a new
        /// PrintDocument is aimed at this name.
        /// </summary>
        public string pospath;

        private GroupBox groupBox1;

        private Label label5;

        private Label txtNifloja;

        private Label txtLocal;

        private PrintDocument printDocument4;

        /// <summary>
        /// Off-mode switch. Its handler saves the choice and sets
        /// ClassLocallojainfo.isEfaturaOffmodo. When checked, normalprint uses the off-mode layouts
        /// and skips the checkSmall and checkNoPRINT choices.
        /// </summary>
        public CheckBox ctbOffmodo;

        private Button button14;

        /// <summary>
        /// 80 mm paper option. It picks PrintDocument3 in normal mode and printDocument5 in off
        /// mode. It is loaded from c4.PrinterSize() == 80 and cleared when checkBox9 is checked.
        /// </summary>
        public CheckBox checkBox2;

        private Button button22;

        private Button button21;

        private Button button20;

        private Button button19;

        private Button button18;

        private Button button17;

        private Button button16;

        /// <summary>
        /// Hidden and disabled by the designer, so only L6_Load changes it. Its handler stores "1"
        /// or "0" under "Rempe" and sets Class6.isRempe, which forces exemption code 20 on saved
        /// lines and changes the off-mode tax labels.
        /// </summary>
        public CheckBox checkBox1;

        private PrintDocument printDocument5;

        public TextBox txtNif;

        public TextBox txtCliente;

        /// <summary>
        /// Customer id passed as kehuid to Insertrecibo. The designer text is "ID", and that text
        /// is what gets stored unless other code replaces it.
        /// </summary>
        public Label txtkehuid;

        private PrintDocument printDocument6;

        /// <summary>
        /// checkBox5, checkBox6, checkBox3, checkBox4 and checkBox9 act as one choice group. When
        /// one of them becomes checked, its handler unchecks the others of the group and sets
        /// payway (checkBox9 opens mixpay instead).
        /// </summary>
        public CheckBox checkBox9;

        public CheckBox checkBox5;

        private CheckBox checkBox4;

        private CheckBox checkBox3;

        private CheckBox checkBox6;

        /// <summary>
        /// Text saved in the Recibo.payway column. It starts as "DINHEIRO", matching checkBox5,
        /// which the designer checks.
        /// </summary>
        public Label payway;

        private Button button15;

        private IContainer components = null;

        /// <summary>
        /// Field initializers run before this body, so the lookups of the "L2" and "L4" forms and
        /// dbpath3 happen when the form is constructed, not when it loads.
        /// </summary>
        public L6()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Any entrega text that double.Parse rejects, including empty text, ends the click
            // here. The text is selected and focused so it can be retyped.
            try
            {
                double.Parse(entrega.Text);
            }
            catch
            {
                entrega.SelectAll();
                entrega.Focus();
                return;
            }
            // troco holds round(entrega - total) from entrega_TextChanged. For example, entrega
            // 1000 with total 850 gives 150 and goes on to printing, while entrega 800 gives -50
            // and lands in the not-enough branch.
            int num = int.Parse(troco.Text);
            if (string.IsNullOrWhiteSpace(entrega.Text))
            {
                entrega.Focus();
                // Messages go to the form's title bar (Text), not to a dialog box.
                Text = "Por favor input dinhero de entrega!";
            }
            else if (num < 0)
            {
                Text = "Dinhero entrega nao sufficiente";
                // When c4.getYuyan() returns "中文", the not-enough message is shown in Chinese.
                if (c4.getYuyan() == "中文")
                {
                    Text = "钱不够";
                }
                entrega.Focus();
            }
            else
            {
                Class6 class6 = new Class6();
                // A stored "a5recibo" value of "1" selects the three-copy A5 PDF instead of
                // receipt printing. That path clears f1 and closes the form here, while
                // normalprint does its own clearing and closing.
                if (class6.getPrinterPosPath("a5recibo") == "1")
                {
                    savepdfReciboTRIP();
                    clearzhu();
                    Close();
                }
                else
                {
                    normalprint();
                }
                // Close() does not end this method, so on both paths the entries listed in
                // f1.waitNum are still handled below after the form has closed.
                if (f1.waitNum == "")
                {
                    return;
                }
                ClassLocalwait v = new ClassLocalwait();
                // f1.waitNum holds entries joined by '&'. For example, "12&15" calls
                // UpdateWdone("12") and then UpdateWdone("15"). waitNum is then emptied so the
                // same entries are not handled again.
                string[] array = f1.waitNum.Split(new char[]
                {
                '&'
                });
                int num2 = array.Length;
                for (int i = 0; i < num2; i++)
                {
                    v.UpdateWdone(array[i]);
                }
                f1.waitNum = "";
            }
        }

        /// <summary>
        /// Resets the finished sale on f1: empties the grid, the customer fields (textBox4, nif,
        /// id) and textBox1, shows label11 and label12 again, sets the totals to "0" and puts the
        /// cursor in textBox1. When isfromL4 is set and an L4 form is open, its grid is cleared
        /// too. f1.desconto is left unchanged here.
        /// </summary>
        private void clearzhu()
        {
            if (isfromL4)
            {
                if (Class2.checkFormOpen("L4"))
                {
                    L4 l = (L4)Application.OpenForms["L4"];
                    l.dataGridView1.Rows.Clear();
                }
            }
            f1.dataGridView1.Rows.Clear();
            f1.textBox4.Text = null;
            f1.nif.Text = null;
            f1.id.Text = null;
            f1.textBox1.Text = "";
            f1.textBox1.Focus();
            f1.label11.Visible = true;
            f1.label12.Visible = true;
            f1.totalsemdesconto.Text = "0";
            f1.total.Text = "0";
        }

        private void L6_Load(object sender, EventArgs e)
        {
            // No stored "Rempe" entry means unchecked. Setting Checked raises
            // checkBox1_CheckedChanged only when the value changes. The box starts unchecked, so
            // loading "1" saves "1" again and sets Class6.isRempe to true, while loading false
            // leaves Class6.isRempe as it was.
            if(c6.countP("Rempe") == 0)
            {
                checkBox1.Checked=false;
            }else if(c6.getPrinterPosPath("Rempe") == "1")
            {
                checkBox1.Checked=true;
            }
            else
            {
                checkBox1.Checked = false;
            }
            // int.Parse and long.Parse throw on empty or non-numeric text, so f1.fendianid and
            // Class2.empresaid() need to hold digits before the form loads.
            fendianid = int.Parse(f1.fendianid.Text);
            empresaid = long.Parse(Class2.empresaid());
            pospath = c4.getPrinterPosPath();
            // c4.LocalInfoEmpresa is called here with Class2.samenif before the Class4.Loja values
            // are read, both for the labels below and for the print layouts.
            c4.LocalInfoEmpresa(Class2.samenif);
            txtNifloja.Text = Class4.Lojanif;
            txtLocal.Text = Class4.Lojalocal;
            // Assigning quantiPrint.Text raises quantiPrint_TextChanged when the value differs
            // from the designer's "1", so UpdateStatus writes the loaded count straight back to
            // shuju3.db.
            quantiPrint.Text = c4.getNumprint().ToString();
            if (c4.PrinterSize() == 80)
            {
                checkBox2.Checked = true;
            }
            else
            {
                checkBox2.Checked = false;
            }
            // checkIva is set before checkSmall on purpose. When c4.JianhuaPrint() is false,
            // checking checkSmall runs CheckSmall_CheckedChanged, which clears checkIva, so the
            // compact layout always starts without tax.
            if (c4.PrintIva() == 1)
            {
                checkIva.Checked = true;
            }
            else
            {
                checkIva.Checked = false;
            }
            if (c4.JianhuaPrint())
            {
                checkSmall.Checked = false;
            }
            else
            {
                checkSmall.Checked = true;
            }
            // With Class4.isZhongwen set, the title, the labels and the option texts are replaced
            // with Chinese ones. The title also names the F2 and Enter shortcuts.
            if (Class4.isZhongwen)
            {
                Text = "提示：快捷键F2 不打印收银，ENTER 打印后收银";
                label7.Text = "总计";
                label9.Text = "折扣";
                label1.Text = "折后总计";
                label2.Text = "付款";
                label3.Text = "找钱";
                label8.Text = "小票数量:";
                button1.Text = "确定打印";
                checkSmall.Text = "详细";
                checkIva.Text = "带税";
                checkNoPRINT.Text = "不打印";
                label4.Text = "客户名称:\n[ENTER]";
                ctbOffmodo.Text = "电子发票off modo模式";
                checkBox1.Text = "是否为小商店?";
                label5.Text = "税号:";
            }
        }

        /// <summary>
        /// Normal confirm path. It numbers the sale, saves one header row and one row per grid
        /// line, prints quantiPrint copies in the layout chosen by the check boxes, and can open
        /// the tiaomaNaicaiPrint window. It then resets f1 and closes. Saving always happens first,
        /// so a sale is stored even when checkNoPRINT suppresses printing.
        /// </summary>
        private void normalprint()
        {
            TopMost = false;
            caixa = f1.operador.Text;
            // numxx is set before any PrintPage handler runs, because every receipt layout reads
            // it. The off-mode layouts shorten a local copy and leave numxx as it is.
            numxx = getnum(fendianid);
            // pago is the amount due taken from total, not the amount handed over. Insertrecibo
            // reads the handed-over amount itself from entrega.Text.
            double pago = double.Parse(total.Text);
            string shijian = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            int num = 0;
            // The modooff column becomes 1 when ClassLocallojainfo.isEfaturaOffmodo is set.
            // ctbOffmodo_CheckedChanged keeps that flag in step with the check box.
            if (ClassLocallojainfo.isEfaturaOffmodo)
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            // The header row is written before the line rows. Both carry numxx and the same
            // shijian text, so the lines can be matched to their header by num.
            Insertrecibo(numxx, pago, shijian, txtCliente.Text.Trim(), txtNif.Text.Trim(), txtkehuid.Text, fendianid, empresaid, caixa, num,payway.Text);
            int num2 = f1.dataGridView1.Rows.Count;
            for (int i = 0; i < num2; i++)
            {
                // Grid columns are read by index: 0 code, 1 description, 2 quantity, 3 original
                // price, 4 discount percent, 5 price, 8 exemption code. The quantity is rounded to
                // three decimals before it is saved, e.g. 1.23456 becomes 1.235.
                string cod = f1.dataGridView1.Rows[i].Cells[0].Value.ToString();
                string item = f1.dataGridView1.Rows[i].Cells[1].Value.ToString();
                double quanti = Math.Round(double.Parse(f1.dataGridView1.Rows[i].Cells[2].Value.ToString()), 3);
                double preco = double.Parse(f1.dataGridView1.Rows[i].Cells[5].Value.ToString());
                double yuanjia = double.Parse(f1.dataGridView1.Rows[i].Cells[3].Value.ToString());
                float zhekou = float.Parse(f1.dataGridView1.Rows[i].Cells[4].Value.ToString());
                int num3 = int.Parse(f1.dataGridView1.Rows[i].Cells[8].Value.ToString());
                string pihao;
                // A null pihao cell is saved as an empty string; any other value is saved as its
                // ToString text.
                if (f1.dataGridView1.Rows[i].Cells["pihao"].Value == null)
                {
                    pihao = "";
                }
                else
                {
                    pihao = f1.dataGridView1.Rows[i].Cells["pihao"].Value.ToString();
                }
                // With Class6.isRempe on, every line is saved with exemption code 20, whatever
                // column 8 holds.
                if (Class6.isRempe)
                {
                    num3 = 20;
                }
                // Code 0 saves isento = 0 and isentoCod = 0. Any other code, including the forced
                // 20, saves isento = 1 with that code; for example, a column-8 value of 5 gives
                // isento 1 and isentoCod 5.
                if (num3 == 0)
                {
                    detailrecibo(numxx, cod, item, quanti, preco, shijian, yuanjia, fendianid, zhekou, 0, empresaid, caixa, 0,pihao);
                }
                else
                {
                    detailrecibo(numxx, cod, item, quanti, preco, shijian, yuanjia, fendianid, zhekou, 1, empresaid, caixa, num3,pihao);
                }
            }
            // The copy count is parsed only after the header and line rows are saved. If the text
            // is not a number, int.Parse throws at this point and the sale is already stored.
            int num4 = int.Parse(quantiPrint.Text);
            // Off mode prints num4 copies on the pospath printer through Printwithoffmodo or, when
            // checkBox2 is checked, Printwithoffmodo80MM. There is no pause between copies in this
            // branch.
            if (ctbOffmodo.Checked)
            {
                for (int j = 0; j < num4; j++)
                {
                    if (checkBox2.Checked)
                    {
                        Printwithoffmodo80MM(pospath);
                    }
                    else
                    {
                        Printwithoffmodo(pospath);
                    }
                }
                // With Class6.jiezhangprint set, a tiaomaNaicaiPrint window is filled with the
                // grid's item, quantity, price, value and code columns, each row marked true. It
                // gets the date and sale number and the status "Pago".
                if (Class6.jiezhangprint)
                {
                    tiaomaNaicaiPrint tiaomaNaicaiPrint = new tiaomaNaicaiPrint();
                    tiaomaNaicaiPrint.Show();
                    tiaomaNaicaiPrint.BringToFront();
                    int count = f1.dataGridView1.Rows.Count;
                    for (int k = 0; k < count; k++)
                    {
                        string text = f1.dataGridView1.Rows[k].Cells["item"].Value.ToString();
                        string text2 = f1.dataGridView1.Rows[k].Cells["quanti"].Value.ToString();
                        string text3 = f1.dataGridView1.Rows[k].Cells["cod"].Value.ToString();
                        string text4 = f1.dataGridView1.Rows[k].Cells["preco"].Value.ToString();
                        string text5 = f1.dataGridView1.Rows[k].Cells["valor"].Value.ToString();
                        // The picture is looked up by the trimmed description, so a description
                        // "Pao " looks for pic/Pao.jpg. A row whose picture file is missing gets a
                        // null image.
                        string text6 = Directory.GetCurrentDirectory() + "/pic/" + text.Trim() + ".jpg";
                        if (File.Exists(text6))
                        {
                            tiaomaNaicaiPrint.dataGridView1.Rows.Add(new object[]
                            {
                            text,
                            text2,
                            text4,
                            text5,
                            text3,
                            Image.FromFile(text6),
                            true
                            });
                        }
                        else
                        {
                            tiaomaNaicaiPrint.dataGridView1.Rows.Add(new object[]
                            {
                            text,
                            text2,
                            text4,
                            text5,
                            text3,
                            null,
                            true
                            });
                        }
                    }
                    tiaomaNaicaiPrint.dataGridView1.AutoResizeRows();
                    tiaomaNaicaiPrint.txtdata.Text = shijian;
                    tiaomaNaicaiPrint.txtNum.Text = numxx;
                    tiaomaNaicaiPrint.status = "Pago";
                }
                // clearzhu empties f1's grid, so the picture window above has to be filled before
                // this call.
                clearzhu();
                // This clears L4 again, this time through the l4 reference captured at
                // construction.
                if (isfromL4)
                {
                    if (Class2.checkFormOpen("L4"))
                    {
                        l4.dataGridView1.Rows.Clear();
                    }
                }
                Close();
            }
            else
            {
                // Layout choice for normal mode: checkSmall wins, then checkBox2; with neither,
                // printDocument1_PrintPage is used. An empty pospath prints the designer's
                // document to its default printer. Otherwise a fresh PrintDocument targets
                // pospath.
                for (int l = 0; l < num4; l++)
                {
                    if (checkSmall.Checked)
                    {
                        if (!(checkNoPRINT.Checked))
                        {
                            if (pospath == "")
                            {
                                printDocument2.Print();
                                // Thread.Sleep blocks the UI thread for half a second after every
                                // copy, so three copies hold the form for about 1.5 s.
                                Thread.Sleep(500);
                            }
                            else
                            {
                                PrintwithPosPath2(pospath);
                                Thread.Sleep(500);
                            }
                        }
                    }
                    else if (checkBox2.Checked)
                    {
                        if (!(checkNoPRINT.Checked))
                        {
                            if (pospath == "")
                            {
                                printDocument3.Print();
                                Thread.Sleep(500);
                            }
                            else
                            {
                                PrintwithPosPath3(pospath);
                                Thread.Sleep(500);
                            }
                        }
                    }
                    else
                    {
                        if (!(checkNoPRINT.Checked))
                        {
                            if (pospath == "")
                            {
                                printDocument1.Print();
                                Thread.Sleep(500);
                            }
                            else
                            {
                                PrintwithPosPath1(pospath);
                                Thread.Sleep(500);
                            }
                        }
                    }
                }
                // The same picture window as in off mode, filled from f1's grid before that grid
                // is cleared below.
                if (Class6.jiezhangprint)
                {
                    tiaomaNaicaiPrint tiaomaNaicaiPrint2 = new tiaomaNaicaiPrint();
                    tiaomaNaicaiPrint2.Show();
                    tiaomaNaicaiPrint2.BringToFront();
                    int count2 = f1.dataGridView1.Rows.Count;
                    for (int m = 0; m < count2; m++)
                    {
                        string text7 = f1.dataGridView1.Rows[m].Cells["item"].Value.ToString();
                        string text8 = f1.dataGridView1.Rows[m].Cells["quanti"].Value.ToString();
                        string text9 = f1.dataGridView1.Rows[m].Cells["cod"].Value.ToString();
                        string text10 = f1.dataGridView1.Rows[m].Cells["preco"].Value.ToString();
                        string text11 = f1.dataGridView1.Rows[m].Cells["valor"].Value.ToString();
                        string text12 = Directory.GetCurrentDirectory() + "/pic/" + text7.Trim() + ".jpg";
                        if (File.Exists(text12))
                        {
                            tiaomaNaicaiPrint2.dataGridView1.Rows.Add(new object[]
                            {
                            text7,
                            text8,
                            text10,
                            text11,
                            text9,
                            Image.FromFile(text12),
                            true
                            });
                        }
                        else
                        {
                            tiaomaNaicaiPrint2.dataGridView1.Rows.Add(new object[]
                            {
                            text7,
                            text8,
                            text10,
                            text11,
                            text9,
                            null,
                            true
                            });
                        }
                    }
                    tiaomaNaicaiPrint2.dataGridView1.AutoResizeRows();
                    tiaomaNaicaiPrint2.txtdata.Text = shijian;
                    tiaomaNaicaiPrint2.txtNum.Text = numxx;
                    tiaomaNaicaiPrint2.status = "Pago";
                }
                // Same reset as clearzhu, done inline, with f1.desconto also set to "0".
                f1.dataGridView1.Rows.Clear();
                f1.textBox4.Text = null;
                f1.nif.Text = null;
                f1.id.Text = null;
                f1.textBox1.Text = "";
                f1.textBox1.Focus();
                f1.label11.Visible = true;
                f1.label12.Visible = true;
                f1.totalsemdesconto.Text = "0";
                f1.desconto.Text = "0";
                f1.total.Text = "0";
                if (isfromL4)
                {
                    if (Class2.checkFormOpen("L4"))
                    {
                        L4 l2 = (L4)Application.OpenForms["L4"];
                        l2.dataGridView1.Rows.Clear();
                    }
                }
                Close();
            }
        }

        /// <summary>
        /// Each of these helpers builds a new PrintDocument for the named printer and attaches one
        /// layout handler, so the designer's documents stay on the default printer. Print raises
        /// PrintPage for each page, and none of the handlers sets HasMorePages, so each call prints
        /// a single page.
        /// </summary>
        private void PrintwithPosPath1(string pospath)
        {
            PrintDocument printDocument = new PrintDocument();
            printDocument.PrinterSettings.PrinterName = pospath;
            printDocument.PrintPage += printDocument1_PrintPage;
            printDocument.Print();
        }

        /// <summary>
        /// Same as PrintwithPosPath1, using the PrintDocument3_PrintPage layout.
        /// </summary>
        private void PrintwithPosPath3(string pospath)
        {
            PrintDocument printDocument = new PrintDocument();
            printDocument.PrinterSettings.PrinterName = pospath;
            printDocument.PrintPage += PrintDocument3_PrintPage;
            printDocument.Print();
        }

        /// <summary>
        /// Same as PrintwithPosPath1, using the compact PrintDocument2_PrintPage layout.
        /// </summary>
        private void PrintwithPosPath2(string pospath)
        {
            PrintDocument printDocument = new PrintDocument();
            printDocument.PrinterSettings.PrinterName = pospath;
            printDocument.PrintPage += PrintDocument2_PrintPage;
            printDocument.Print();
        }

        /// <summary>
        /// Off-mode receipt, using the narrow printDocument4_PrintPage layout.
        /// </summary>
        private void Printwithoffmodo(string pospath)
        {
            PrintDocument printDocument = new PrintDocument();
            printDocument.PrinterSettings.PrinterName = pospath;
            printDocument.PrintPage += printDocument4_PrintPage;
            printDocument.Print();
        }

        /// <summary>
        /// Off-mode receipt, using the 80 mm printDocument5_PrintPage layout.
        /// </summary>
        private void Printwithoffmodo80MM(string pospath)
        {
            PrintDocument printDocument = new PrintDocument();
            printDocument.PrinterSettings.PrinterName = pospath;
            printDocument.PrintPage += printDocument5_PrintPage;
            printDocument.Print();
        }

        /// <summary>
        /// A5 path. It numbers and saves the sale like normalprint, but writes the receipt to
        /// Recibo\&lt;shortNum&gt;(&lt;customer&gt;).pdf as three pages: "Original", "CAIXA" and
        /// "Armazém". Each page repeats the same header fields, customer, item table and totals.
        /// The line rows are saved inside the item loop. The finished file is then handed to
        /// Process.Start.
        /// </summary>
        private void savepdfReciboTRIP()
        {
            // Takes its own sale number from getnum into a local and leaves the numxx field
            // untouched.
            caixa = f1.operador.Text;
            int fendianid = int.Parse(f1.fendianid.Text);
            string text = getnum(fendianid);
            // Splitting on '-' gives [Class2.MACaddress() text, fendianid, yyyyMMdd, counter] when
            // that first text contains no '-'. shortNum keeps the last two parts, e.g.
            // "M-3-yyyyMMdd-7" becomes "yyyyMMdd-7". shortNum is used in the page headings and the
            // file name.
            string[] array = text.Split(new char[]
            {
            '-'
            });
            string shortNum = array[2] + "-" + array[3];
            string text2 = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string text3 = txtCliente.Text;
            double pago = double.Parse(total.Text);
            string nif = txtNif.Text;
            int num = 0;
            if (ClassLocallojainfo.isEfaturaOffmodo)
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            // The header row is saved before any PDF work. The line rows are saved one by one
            // inside the item loop below, under the same number.
            Insertrecibo(text, pago, text2, text3, nif, txtkehuid.Text, fendianid, empresaid, caixa, num,payway.Text);
            // The Recibo folder under the current directory is created on first use.
            DirectoryInfo directoryInfo = new DirectoryInfo(Directory.GetCurrentDirectory() + "\\Recibo");
            if (!(directoryInfo.Exists))
            {
                directoryInfo.Create();
            }
            // A5 page with 20-point margins on all four sides.
            iTextSharp.text.Document document = new iTextSharp.text.Document(iTextSharp.text.PageSize.A5, 20f, 20f, 20f, 20f);
            // The file name is shortNum plus the customer text in brackets. FileMode.Create
            // overwrites an earlier file with the same number and customer, and characters that
            // are not valid in file names are replaced with '_'.
            string fileCliente = string.Join("_", text3.Split(System.IO.Path.GetInvalidFileNameChars()));
            System.IO.FileStream fileStream = new System.IO.FileStream(Directory.GetCurrentDirectory() + "\\Recibo\\" + shortNum + "(" + fileCliente + ").pdf", System.IO.FileMode.Create);
            iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(document, fileStream);
            document.Open();
            document.AddAuthor("");
            document.AddCreator("");
            document.AddKeywords("");
            document.AddSubject("");
            document.AddTitle("");
            // The style argument is iTextSharp's font style flag (0 normal, 1 bold). Sizes 11, 15,
            // 9 and 13 are used for body text, the store name, small captions and the bold
            // headings and change.
            iTextSharp.text.Font font = iTextSharp.text.FontFactory.GetFont("arial", 11f, 0, iTextSharp.text.BaseColor.BLACK);
            iTextSharp.text.Font font2 = iTextSharp.text.FontFactory.GetFont("arial", 15f, 0, iTextSharp.text.BaseColor.BLACK);
            iTextSharp.text.Font font3 = iTextSharp.text.FontFactory.GetFont("arial", 9f, 0, iTextSharp.text.BaseColor.BLACK);
            iTextSharp.text.Font font4 = iTextSharp.text.FontFactory.GetFont("arial", 13f, 1, iTextSharp.text.BaseColor.BLACK);
            // Two-column logo row with relative widths 200:800, so the logo cell takes 20% of the
            // page width.
            iTextSharp.text.pdf.PdfPTable logoTable = new iTextSharp.text.pdf.PdfPTable(2);
            logoTable.WidthPercentage = 100f;
            logoTable.HorizontalAlignment = 2;
            logoTable.SpacingAfter = 5f;
            float[] widths = new float[]
            {
            200f,
            800f
            };
            logoTable.SetWidths(widths);
            // A missing or unreadable logo.jpg is caught by the empty catch, and the page is built
            // without the picture.
            try
            {
                string fullPath = System.IO.Path.GetFullPath(Directory.GetCurrentDirectory() + "\\logo.jpg");
                System.IO.FileStream input = new System.IO.FileStream(fullPath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                Image image = Image.FromStream(input);
                iTextSharp.text.Image image2 = iTextSharp.text.Image.GetInstance(image, ImageFormat.Jpeg);
                image2.Alignment = 0;
                // ScaleAbsolute fixes the logo at 75 × 75 points, whatever its pixel size.
                image2.ScaleAbsolute(75f, 75f);
                iTextSharp.text.pdf.PdfPCell phrase = new iTextSharp.text.pdf.PdfPCell(image2)
                {
                    HorizontalAlignment = 0,
                    BorderWidthBottom = 0f,
                    BorderWidthTop = 0f,
                    BorderWidthLeft = 0f,
                    BorderWidthRight = 0f
                };
                logoTable.AddCell(phrase);
            }
            catch
            {
            }
            document.Add(logoTable);
            iTextSharp.text.pdf.PdfPTable pdfPTable = new iTextSharp.text.pdf.PdfPTable(2);
            pdfPTable.WidthPercentage = 100f;
            pdfPTable.HorizontalAlignment = 2;
            pdfPTable.SpacingAfter = 5f;
            float[] widths2 = new float[]
            {
            500f,
            500f
            };
            pdfPTable.SetWidths(widths2);
            // Store details are reloaded before the header is drawn. No "sameNif" entry or "1"
            // calls LocalInfoEmpresa(true). "0" first copies f1.fendianid.Text into
            // Class2.fendianid and then calls LocalInfoEmpresa(false). Any other stored value
            // leaves the values loaded in L6_Load.
            if (c6.countP("sameNif") == 0)
            {
                c4.LocalInfoEmpresa(true);
            }else if(c6.getPrinterPosPath("sameNif") == "1")
            {
                c4.LocalInfoEmpresa(true);
            }else if(c6.getPrinterPosPath("sameNif") == "0")
            {
                IxneMex.Class2.fendianid=f1.fendianid.Text;
                c4.LocalInfoEmpresa(false);
            }
            // Header for the first copy, all borders zero. Row one holds the store name (left) and
            // "ENCOMENTA(Original)" with shortNum (right). Row two holds NIF and operator, row
            // three contact and date, and row four the location spanning both columns.
            iTextSharp.text.pdf.PdfPCell cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(Class4.Lojaname, font2))
            {
                HorizontalAlignment = 0,
                BorderWidthBottom = 0f,
                BorderWidthTop = 0f,
                BorderWidthLeft = 0f,
                BorderWidthRight = 0f
            };
            pdfPTable.AddCell(cell);
            iTextSharp.text.pdf.PdfPCell cell2 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(" ENCOMENTA(Original) " + Environment.NewLine + "N° " + shortNum, font4))
            {
                HorizontalAlignment = 2,
                BorderWidthBottom = 0f,
                BorderWidthTop = 0f,
                BorderWidthLeft = 0f,
                BorderWidthRight = 0f
            };
            pdfPTable.AddCell(cell2);
            iTextSharp.text.pdf.PdfPCell cell3 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Número de contribuinte: " + Class4.Lojanif, font))
            {
                BorderWidthBottom = 0f,
                BorderWidthTop = 0f,
                BorderWidthLeft = 0f,
                BorderWidthRight = 0f
            };
            pdfPTable.AddCell(cell3);
            iTextSharp.text.pdf.PdfPCell cell4 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Operador:" + caixa, font))
            {
                HorizontalAlignment = 2,
                BorderWidthBottom = 0f,
                BorderWidthTop = 0f,
                BorderWidthLeft = 0f,
                BorderWidthRight = 0f
            };
            pdfPTable.AddCell(cell4);
            iTextSharp.text.pdf.PdfPCell cell5 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Contacto:" + Class4.Lojatel + " / " + Class4.Lojamovel, font))
            {
                HorizontalAlignment = 0,
                BorderWidthBottom = 0f,
                BorderWidthTop = 0f,
                BorderWidthLeft = 0f,
                BorderWidthRight = 0f
            };
            pdfPTable.AddCell(cell5);
            iTextSharp.text.pdf.PdfPCell cell6 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Data:" + text2, font))
            {
                HorizontalAlignment = 2,
                BorderWidthBottom = 0f,
                BorderWidthTop = 0f,
                BorderWidthLeft = 0f,
                BorderWidthRight = 0f
            };
            pdfPTable.AddCell(cell6);
            iTextSharp.text.pdf.PdfPCell cell7 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Local: " + Class4.Lojalocal, font))
            {
                Colspan = 2,
                HorizontalAlignment = 0,
                BorderWidthBottom = 0f,
                BorderWidthTop = 0f,
                BorderWidthLeft = 0f,
                BorderWidthRight = 0f
            };
            pdfPTable.AddCell(cell7);
            document.Add(pdfPTable);
            // A 1-point blue rule across 100% of the width. The same object is added again under
            // the header of each later copy.
            iTextSharp.text.pdf.draw.LineSeparator elementToAdd = new iTextSharp.text.pdf.draw.LineSeparator(1f, 100f, iTextSharp.text.BaseColor.BLUE, 1, 0f);
            document.Add(elementToAdd);
            iTextSharp.text.Paragraph paragraph = new iTextSharp.text.Paragraph("Nome: " + text3, font)
            {
                Alignment = 0
            };
            document.Add(paragraph);
            iTextSharp.text.Paragraph paragraph2 = new iTextSharp.text.Paragraph("Nif: " + nif, font)
            {
                Alignment = 0
            };
            document.Add(paragraph2);
            document.Add(new iTextSharp.text.Paragraph("  ", font));
            // Item table with relative widths 360:70:120:120:120, which gives the description
            // about 46% of the row. Its header row is Designação, Qtd., Preço, Desconto % and
            // Valor.
            iTextSharp.text.pdf.PdfPTable pdfPTable2 = new iTextSharp.text.pdf.PdfPTable(5);
            pdfPTable2.WidthPercentage = 100f;
            pdfPTable2.HorizontalAlignment = 2;
            pdfPTable2.SpacingAfter = 5f;
            float[] widths3 = new float[]
            {
            360f,
            70f,
            120f,
            120f,
            120f
            };
            pdfPTable2.SetWidths(widths3);
            iTextSharp.text.pdf.PdfPCell phrase2 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Designação", font));
            pdfPTable2.AddCell(phrase2);
            iTextSharp.text.pdf.PdfPCell phrase3 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Qtd.", font));
            pdfPTable2.AddCell(phrase3);
            iTextSharp.text.pdf.PdfPCell phrase4 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Preço", font));
            pdfPTable2.AddCell(phrase4);
            iTextSharp.text.pdf.PdfPCell phrase5 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Desconto %", font3));
            pdfPTable2.AddCell(phrase5);
            iTextSharp.text.pdf.PdfPCell phrase6 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Valor", font));
            pdfPTable2.AddCell(phrase6);
            double num3 = 0.0;
            int count = f1.dataGridView1.Rows.Count;
            int num4 = 0;
            // Every grid row is saved through detailrecibo, but only rows whose value (column 6)
            // is not zero get a row in the PDF table.
            for (int i = 0; i < count; i++)
            {
                string pihao;
                if (f1.dataGridView1.Rows[i].Cells["pihao"].Value == null)
                {
                    pihao = "";
                }
                else
                {
                    pihao = f1.dataGridView1.Rows[i].Cells["pihao"].Value.ToString();
                }
                string text4 = f1.dataGridView1.Rows[i].Cells[0].Value.ToString();
                string text5 = f1.dataGridView1.Rows[i].Cells[1].Value.ToString();
                string text6 = f1.dataGridView1.Rows[i].Cells[2].Value.ToString();
                double num5 = double.Parse(text6);
                string text7 = f1.dataGridView1.Rows[i].Cells[3].Value.ToString();
                double num6 = double.Parse(text7);
                string s = f1.dataGridView1.Rows[i].Cells[4].Value.ToString();
                string text8 = f1.dataGridView1.Rows[i].Cells[5].Value.ToString();
                double num7 = double.Parse(text8);
                string text9 = f1.dataGridView1.Rows[i].Cells[6].Value.ToString();
                double num8 = double.Parse(text9);
                string s2;
                // Column 7 is read as a boolean and saved as isento 1 or 0. Column 8 goes in as
                // isentoCod unchanged; Class6.isRempe is not applied on this path.
                if (Convert.ToBoolean(f1.dataGridView1.Rows[i].Cells[7].Value))
                {
                    s2 = "1";
                }
                else
                {
                    s2 = "0";
                }
                num4 = int.Parse(f1.dataGridView1.Rows[i].Cells[8].Value.ToString());
                if (num8 != 0.0)
                {
                    num3 = Math.Round(num3 + (num6 - num7) * num5);
                    // SimSun from the Windows fonts folder with Identity-H encoding is tried first
                    // so non-Latin descriptions can be drawn. If the font cannot be loaded, the
                    // catch adds the same cell in Arial.
                    try
                    {
                        iTextSharp.text.pdf.BaseFont baseFont = iTextSharp.text.pdf.BaseFont.CreateFont("C:/Windows/Fonts/SimSun.TTF", "Identity-H", false);
                        iTextSharp.text.Font font5 = new iTextSharp.text.Font(baseFont);
                        iTextSharp.text.pdf.PdfPCell phrase7 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(text5, font5))
                        {
                            VerticalAlignment = 5,
                            HorizontalAlignment = 0
                        };
                        pdfPTable2.AddCell(phrase7);
                    }
                    catch
                    {
                        iTextSharp.text.pdf.PdfPCell phrase8 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(text5, font))
                        {
                            VerticalAlignment = 5,
                            HorizontalAlignment = 0
                        };
                        pdfPTable2.AddCell(phrase8);
                    }
                    iTextSharp.text.pdf.PdfPCell phrase9 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(text6, font))
                    {
                        VerticalAlignment = 5,
                        HorizontalAlignment = 2
                    };
                    pdfPTable2.AddCell(phrase9);
                    // {0:n} with the pt-BR culture uses '.' for thousands and ',' for decimals
                    // with two decimals, e.g. 1234.5 becomes "1.234,50". Only the first argument
                    // after the format string appears.
                    iTextSharp.text.pdf.PdfPCell phrase10 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(string.Format(new CultureInfo("pt-BR"), "{0:n}", num6, pihao), font))
                    {
                        VerticalAlignment = 5,
                        HorizontalAlignment = 2
                    };
                    pdfPTable2.AddCell(phrase10);
                    iTextSharp.text.pdf.PdfPCell phrase11 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(s, font))
                    {
                        VerticalAlignment = 5,
                        HorizontalAlignment = 2
                    };
                    pdfPTable2.AddCell(phrase11);
                    iTextSharp.text.pdf.PdfPCell phrase12 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(string.Format(new CultureInfo("pt-BR"), "{0:n}", num8, pihao), font))
                    {
                        VerticalAlignment = 5,
                        HorizontalAlignment = 2
                    };
                    pdfPTable2.AddCell(phrase12);
                }
                // text is the full sale number, which ties each line row to the header saved
                // above. The discount and isento strings are parsed back into numbers for the
                // insert.
                detailrecibo(text, text4, text5, num5, num7, text2, num6, fendianid, float.Parse(s), int.Parse(s2), empresaid, caixa, num4, pihao);
            }
            document.Add(pdfPTable2);
            // Six-column totals table filled row by row. Each row has four blank cells and then a
            // label and a value, giving three rows: Total, Entrega and Troco.
            iTextSharp.text.pdf.PdfPTable pdfPTable3 = new iTextSharp.text.pdf.PdfPTable(6);
            pdfPTable3.WidthPercentage = 100f;
            pdfPTable3.HorizontalAlignment = 0;
            pdfPTable3.SpacingAfter = 5f;
            float[] widths4 = new float[]
            {
            200f,
            150f,
            150f,
            300f,
            300f,
            300f
            };
            pdfPTable3.SetWidths(widths4);
            iTextSharp.text.pdf.PdfPCell cell8 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(" ", font))
            {
                BorderWidthBottom = 0f,
                BorderWidthTop = 0f,
                BorderWidthLeft = 0f,
                BorderWidthRight = 0f
            };
            pdfPTable3.AddCell(cell8);
            iTextSharp.text.pdf.PdfPCell cell9 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(" ", font))
            {
                BorderWidthBottom = 0f,
                BorderWidthTop = 0f,
                BorderWidthLeft = 0f,
                BorderWidthRight = 0f
            };
            pdfPTable3.AddCell(cell9);
            iTextSharp.text.pdf.PdfPCell cell10 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(" ", font))
            {
                BorderWidthBottom = 0f,
                BorderWidthTop = 0f,
                BorderWidthLeft = 0f,
                BorderWidthRight = 0f
            };
            pdfPTable3.AddCell(cell10);
            iTextSharp.text.pdf.PdfPCell cell11 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(" ", font))
            {
                BorderWidthBottom = 0f,
                BorderWidthTop = 0f,
                BorderWidthLeft = 0f,
                BorderWidthRight = 0f
            };
            pdfPTable3.AddCell(cell11);
            iTextSharp.text.pdf.PdfPCell phrase13 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Total:", font3))
            {
                BorderWidthBottom = 0f,
                BorderWidthTop = 0f,
                BorderWidthLeft = 0f,
                BorderWidthRight = 0f
            };
            pdfPTable3.AddCell(phrase13);
            // The total printed here is parsed from f1.total, not from this form's total label.
            iTextSharp.text.pdf.PdfPCell pdfPCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(string.Format(new CultureInfo("pt-BR"), "{0:n}", double.Parse(f1.total.Text), font), font))
            {
                BorderWidthBottom = 0f,
                BorderWidthTop = 0f,
                BorderWidthLeft = 0f,
                BorderWidthRight = 0f,
                HorizontalAlignment = 2
            };
            pdfPTable3.AddCell(pdfPCell);
            iTextSharp.text.pdf.PdfPCell cell12 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("", font))
            {
                BorderWidthBottom = 0f,
                BorderWidthTop = 0f,
                BorderWidthLeft = 0f,
                BorderWidthRight = 0f
            };
            pdfPTable3.AddCell(cell12);
            iTextSharp.text.pdf.PdfPCell phrase14 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(" ", font3))
            {
                BorderWidthBottom = 0f,
                BorderWidthTop = 0f,
                BorderWidthLeft = 0f,
                BorderWidthRight = 0f
            };
            pdfPTable3.AddCell(phrase14);
            iTextSharp.text.pdf.PdfPCell phrase15 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(string.Format(new CultureInfo("pt-BR"), "{0:n}", "", font3), font3))
            {
                BorderWidthBottom = 0f,
                BorderWidthTop = 0f,
                BorderWidthLeft = 0f,
                BorderWidthRight = 0f
            };
            pdfPTable3.AddCell(phrase15);
            iTextSharp.text.pdf.PdfPCell phrase16 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(" ", font3))
            {
                BorderWidthBottom = 0f,
                BorderWidthTop = 0f,
                BorderWidthLeft = 0f,
                BorderWidthRight = 0f
            };
            pdfPTable3.AddCell(phrase16);
            iTextSharp.text.pdf.PdfPCell phrase17 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Entrega:", font3))
            {
                BorderWidthBottom = 0f,
                BorderWidthTop = 0f,
                BorderWidthLeft = 0f,
                BorderWidthRight = 0f
            };
            pdfPTable3.AddCell(phrase17);
            // The handed-over amount is parsed from entrega.Text, which button1_Click has already
            // checked is a number.
            iTextSharp.text.pdf.PdfPCell pdfPCell2 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(string.Format(new CultureInfo("pt-BR"), "{0:n}", double.Parse(entrega.Text), font), font))
            {
                BorderWidthBottom = 0f,
                BorderWidthTop = 0f,
                BorderWidthLeft = 0f,
                BorderWidthRight = 0f,
                HorizontalAlignment = 2
            };
            pdfPTable3.AddCell(pdfPCell2);
            iTextSharp.text.pdf.PdfPCell cell13 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("", font3))
            {
                BorderWidthBottom = 0f,
                BorderWidthTop = 0f,
                BorderWidthLeft = 0f,
                BorderWidthRight = 0f
            };
            pdfPTable3.AddCell(cell13);
            iTextSharp.text.pdf.PdfPCell cell14 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("", font3))
            {
                BorderWidthBottom = 0f,
                BorderWidthTop = 0f,
                BorderWidthLeft = 0f,
                BorderWidthRight = 0f
            };
            pdfPTable3.AddCell(cell14);
            iTextSharp.text.pdf.PdfPCell cell15 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("", font3))
            {
                BorderWidthBottom = 0f,
                BorderWidthTop = 0f,
                BorderWidthLeft = 0f,
                BorderWidthRight = 0f
            };
            pdfPTable3.AddCell(cell15);
            iTextSharp.text.pdf.PdfPCell cell16 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("", font3))
            {
                BorderWidthBottom = 0f,
                BorderWidthTop = 0f,
                BorderWidthLeft = 0f,
                BorderWidthRight = 0f
            };
            pdfPTable3.AddCell(cell16);
            iTextSharp.text.pdf.PdfPCell phrase18 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Troco:", font4))
            {
                BorderWidthBottom = 0f,
                BorderWidthTop = 0f,
                BorderWidthLeft = 0f,
                BorderWidthRight = 0f
            };
            pdfPTable3.AddCell(phrase18);
            // The change is printed in the bold 13-point font, the same as the headings.
            iTextSharp.text.pdf.PdfPCell pdfPCell3 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(string.Format(new CultureInfo("pt-BR"), "{0:n}", double.Parse(troco.Text), font4), font4))
            {
                BorderWidthBottom = 0f,
                BorderWidthTop = 0f,
                BorderWidthLeft = 0f,
                BorderWidthRight = 0f,
                HorizontalAlignment = 2
            };
            pdfPTable3.AddCell(pdfPCell3);
            document.Add(pdfPTable3);
            // The closing text is drawn by ColumnText in the fixed box (10,10)-(500,50), which is
            // at the bottom of the page wherever the tables ended. The same paragraph is added
            // again after each copy.
            iTextSharp.text.Paragraph paragraph3 = new iTextSharp.text.Paragraph("Processado pelo computador,Obrigado e Volta Sempre" + Environment.NewLine + "Este documento não serve de fatura", font4)
            {
                Alignment = 1
            };
            iTextSharp.text.pdf.PdfContentByte directContent = writer.DirectContent;
            iTextSharp.text.pdf.ColumnText columnText = new iTextSharp.text.pdf.ColumnText(directContent);
            columnText.SetSimpleColumn(10f, 10f, 500f, 50f);
            columnText.AddText(paragraph3);
            columnText.Go();
            // NewPage starts the CAIXA copy. logoTable, the item table and the totals table are
            // the same objects added again, so all three copies list identical lines.
            document.NewPage();
            document.Add(logoTable);
            iTextSharp.text.pdf.PdfPTable pdfPTable4 = new iTextSharp.text.pdf.PdfPTable(2);
            pdfPTable4.WidthPercentage = 100f;
            pdfPTable4.HorizontalAlignment = 2;
            pdfPTable4.SpacingAfter = 5f;
            float[] widths5 = new float[]
            {
            500f,
            500f
            };
            pdfPTable4.SetWidths(widths5);
            iTextSharp.text.pdf.PdfPCell cell17 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(Class4.Lojaname, font2))
            {
                HorizontalAlignment = 0,
                BorderWidthBottom = 0f,
                BorderWidthTop = 0f,
                BorderWidthLeft = 0f,
                BorderWidthRight = 0f
            };
            pdfPTable4.AddCell(cell17);
            iTextSharp.text.pdf.PdfPCell cell18 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(" ENCOMENTA(CAIXA) " + Environment.NewLine + "N° " + shortNum, font4))
            {
                HorizontalAlignment = 2,
                BorderWidthBottom = 0f,
                BorderWidthTop = 0f,
                BorderWidthLeft = 0f,
                BorderWidthRight = 0f
            };
            pdfPTable4.AddCell(cell18);
            iTextSharp.text.pdf.PdfPCell cell19 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Número de contribuinte: " + Class4.Lojanif, font))
            {
                BorderWidthBottom = 0f,
                BorderWidthTop = 0f,
                BorderWidthLeft = 0f,
                BorderWidthRight = 0f
            };
            pdfPTable4.AddCell(cell19);
            iTextSharp.text.pdf.PdfPCell cell20 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Operador:" + caixa, font))
            {
                HorizontalAlignment = 2,
                BorderWidthBottom = 0f,
                BorderWidthTop = 0f,
                BorderWidthLeft = 0f,
                BorderWidthRight = 0f
            };
            pdfPTable4.AddCell(cell20);
            iTextSharp.text.pdf.PdfPCell cell21 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Contacto:" + Class4.Lojatel + " / " + Class4.Lojamovel, font))
            {
                HorizontalAlignment = 0,
                BorderWidthBottom = 0f,
                BorderWidthTop = 0f,
                BorderWidthLeft = 0f,
                BorderWidthRight = 0f
            };
            pdfPTable4.AddCell(cell21);
            iTextSharp.text.pdf.PdfPCell cell22 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Data:" + text2, font))
            {
                HorizontalAlignment = 2,
                BorderWidthBottom = 0f,
                BorderWidthTop = 0f,
                BorderWidthLeft = 0f,
                BorderWidthRight = 0f
            };
            pdfPTable4.AddCell(cell22);
            iTextSharp.text.pdf.PdfPCell cell23 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Local: " + Class4.Lojalocal, font))
            {
                Colspan = 2,
                HorizontalAlignment = 0,
                BorderWidthBottom = 0f,
                BorderWidthTop = 0f,
                BorderWidthLeft = 0f,
                BorderWidthRight = 0f
            };
            pdfPTable4.AddCell(cell23);
            document.Add(pdfPTable4);
            document.Add(elementToAdd);
            paragraph.Alignment = 0;
            document.Add(paragraph);
            paragraph2.Alignment = 0;
            document.Add(paragraph2);
            document.Add(new iTextSharp.text.Paragraph("  ", font));
            document.Add(pdfPTable2);
            document.Add(pdfPTable3);
            paragraph3.Alignment = 1;
            columnText.SetSimpleColumn(10f, 10f, 500f, 50f);
            columnText.AddText(paragraph3);
            columnText.Go();
            // The Armazém copy reuses the store-name cell and the NIF, operator, contact, date and
            // location cells built for the CAIXA copy; only its heading cell is new.
            document.NewPage();
            document.Add(logoTable);
            iTextSharp.text.pdf.PdfPTable pdfPTable5 = new iTextSharp.text.pdf.PdfPTable(2);
            pdfPTable5.WidthPercentage = 100f;
            pdfPTable5.HorizontalAlignment = 2;
            pdfPTable5.SpacingAfter = 5f;
            pdfPTable5.SetWidths(widths5);
            pdfPTable5.AddCell(cell17);
            iTextSharp.text.pdf.PdfPCell cell24 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(" ENCOMENTA(Armazém)" + Environment.NewLine + "N° " + shortNum, font4))
            {
                HorizontalAlignment = 2,
                BorderWidthBottom = 0f,
                BorderWidthTop = 0f,
                BorderWidthLeft = 0f,
                BorderWidthRight = 0f
            };
            pdfPTable5.AddCell(cell24);
            pdfPTable5.AddCell(cell19);
            pdfPTable5.AddCell(cell20);
            pdfPTable5.AddCell(cell21);
            pdfPTable5.AddCell(cell22);
            pdfPTable5.AddCell(cell23);
            document.Add(pdfPTable5);
            document.Add(elementToAdd);
            paragraph.Alignment = 0;
            document.Add(paragraph);
            paragraph2.Alignment = 0;
            document.Add(paragraph2);
            document.Add(new iTextSharp.text.Paragraph("  ", font));
            document.Add(pdfPTable2);
            document.Add(pdfPTable3);
            paragraph3.Alignment = 1;
            columnText.SetSimpleColumn(10f, 10f, 500f, 50f);
            columnText.AddText(paragraph3);
            columnText.Go();
            // Document.Close finishes writing the PDF, and the file stream is closed after it. The
            // path of the saved file is then passed to Process.Start.
            document.Close();
            fileStream.Close();
            Process process = new Process();
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.FileName = Directory.GetCurrentDirectory() + "/Recibo/" + shortNum + "(" + fileCliente + ").pdf";
            process.Start();
        }
        /// <summary>
        /// Inserts one row into recibodetail in shuju2.db, opening and closing its own connection
        /// on every call, so a sale of n lines opens n connections. Numbers are stored as their
        /// current-culture ToString text and status is fixed at 0. A null caixa becomes ''. isento
        /// and isentoCod are bound as integers.
        /// </summary>
        public void detailrecibo(string numxx, string cod, string item, double quanti, double preco, string shijian, double yuanjia, int fendianid, float zhekou, int isento, long empresaid, string caixa, int isentoCod ,string pihao)
        {
            SQLiteConnection sQLiteConnection = new SQLiteConnection("DataSource =" + Directory.GetCurrentDirectory() + "/shuju/shuju2.db;Version=3;Synchronous = NORMAL");
            sQLiteConnection.Open();
            string cmdText = "insert into recibodetail(num,cod,item,quanti,preco,shijian,fendianid,empresaid,caixa,status,yuanjia,desconto,isento,isentoCod,pihao) values (@num, @cod, @item, @quanti, @preco, @shijian, @fendianid, @empresaid, @caixa, 0, @yuanjia, @desconto, @isento, @isentoCod, @pihao)";
            SQLiteCommand sQLiteCommand = new SQLiteCommand(cmdText, sQLiteConnection);
            sQLiteCommand.Parameters.AddWithValue("@num", numxx);
            sQLiteCommand.Parameters.AddWithValue("@cod", cod);
            sQLiteCommand.Parameters.AddWithValue("@item", item);
            sQLiteCommand.Parameters.AddWithValue("@quanti", quanti.ToString());
            sQLiteCommand.Parameters.AddWithValue("@preco", preco.ToString());
            sQLiteCommand.Parameters.AddWithValue("@shijian", shijian);
            sQLiteCommand.Parameters.AddWithValue("@fendianid", fendianid.ToString());
            sQLiteCommand.Parameters.AddWithValue("@empresaid", empresaid.ToString());
            sQLiteCommand.Parameters.AddWithValue("@caixa", caixa ?? "");
            sQLiteCommand.Parameters.AddWithValue("@yuanjia", yuanjia.ToString());
            sQLiteCommand.Parameters.AddWithValue("@desconto", zhekou.ToString());
            sQLiteCommand.Parameters.AddWithValue("@isento", isento);
            sQLiteCommand.Parameters.AddWithValue("@isentoCod", isentoCod);
            sQLiteCommand.Parameters.AddWithValue("@pihao", pihao);
            sQLiteCommand.ExecuteNonQuery();
            sQLiteConnection.Close();
        }

        /// <summary>
        /// Writes one header row to Recibo in shuju1.db with status 0. pago is stored as text.
        /// entrega is read from the entrega text box rather than a parameter, so it must hold the
        /// handed-over amount when this runs. Null text arguments become ''. The using block
        /// disposes the connection even when ExecuteNonQuery throws.
        /// </summary>
        public void Insertrecibo(string num, double pago, string shijian, string kehuname, string nif, string id, int fendianid, long empresaid, string caixa, int modooff ,string payway)
        {
            using (SQLiteConnection sQLiteConnection = new SQLiteConnection("DataSource =" + Directory.GetCurrentDirectory() + "/shuju/shuju1.db;Version=3;Synchronous = NORMAL"))
            {
                sQLiteConnection.Open();
                string cmdText = "insert into Recibo(num,pago,shijian,status,fendianid,empresaid,kehuid,entrega,caixa,modooff,kehu,kehunif,payway) values (@num, @pago, @shijian, 0, @fendianid, @empresaid, @kehuid, @entrega, @caixa, @modooff, @kehu, @kehunif, @payway)";
                SQLiteCommand sQLiteCommand = new SQLiteCommand(cmdText, sQLiteConnection);
                sQLiteCommand.Parameters.AddWithValue("@num", num);
                sQLiteCommand.Parameters.AddWithValue("@pago", pago.ToString());
                sQLiteCommand.Parameters.AddWithValue("@shijian", shijian);
                sQLiteCommand.Parameters.AddWithValue("@fendianid", fendianid.ToString());
                sQLiteCommand.Parameters.AddWithValue("@empresaid", empresaid.ToString());
                sQLiteCommand.Parameters.AddWithValue("@kehuid", id ?? "");
                sQLiteCommand.Parameters.AddWithValue("@entrega", entrega.Text);
                sQLiteCommand.Parameters.AddWithValue("@caixa", caixa ?? "");
                sQLiteCommand.Parameters.AddWithValue("@modooff", modooff);
                sQLiteCommand.Parameters.AddWithValue("@kehu", kehuname ?? "");
                sQLiteCommand.Parameters.AddWithValue("@kehunif", nif ?? "");
                sQLiteCommand.Parameters.AddWithValue("@payway", payway ?? "");
                sQLiteCommand.ExecuteNonQuery();
                sQLiteConnection.Close();
            }
        }

        /// <summary>
        /// Builds &lt;Class2.MACaddress()&gt;-fendianid-yyyyMMdd-n, where n is one more than the
        /// number of Recibo rows dated today. The count takes in every row of that date in
        /// shuju1.db, whatever its fendianid. For example, six rows today and fendianid 3 give
        /// "...-3-yyyyMMdd-7". The count is read before the new header exists, so each call has to
        /// be followed by its Insertrecibo before the next call.
        /// </summary>
        public string getnum(int fendianid)
        {
            string result;
            string str = Class2.MACaddress();
            SQLiteConnection sQLiteConnection;
            string value = DateTime.Now.ToString("yyyy");
            string value2 = DateTime.Now.ToString("MM");
            string value3 = DateTime.Now.ToString("dd");
            sQLiteConnection = new SQLiteConnection("DataSource =" + Directory.GetCurrentDirectory() + "/shuju/shuju1.db;Version=3;");
            sQLiteConnection.Open();
            // strftime relies on shijian being stored as 'yyyy-MM-dd HH:mm:ss', the format that
            // normalprint, savepdfReciboTRIP and kehudeveprint all write. The date parts are
            // compared as zero-padded strings such as "05".
            string cmdText = "select count(*),shijian from Recibo  where strftime('%Y',shijian)=@year and strftime('%m',shijian)=@month and strftime('%d',shijian)=@day ";
            using (SQLiteCommand sQLiteCommand = new SQLiteCommand(cmdText, sQLiteConnection))
            {
                sQLiteCommand.Parameters.AddWithValue("@year", value);
                sQLiteCommand.Parameters.AddWithValue("@month", value2);
                sQLiteCommand.Parameters.AddWithValue("@day", value3);
                // ExecuteScalar returns the first column of the first row, so the count(*) value
                // is used and the extra shijian column does not affect it.
                int num = int.Parse(sQLiteCommand.ExecuteScalar().ToString()) + 1;
                result = str + "-" + fendianid + "-" + DateTime.Now.ToString("yyyyMMdd-") + num;
                sQLiteConnection.Close();
            }
            return result;
        }

        /// <summary>
        /// Saves and prints a sale from the grid of the open form named "L2" in the compact layout.
        /// Unlike normalprint, it reads column 7 directly as the isento number and applies no
        /// Class6.isRempe override. With no printer path it prints printDocument2 twice with a
        /// pause between; with a path it prints once. caixa keeps the value set by an earlier call.
        /// </summary>
        private void kehudeveprint()
        {
            L2 l2 = (L2)Application.OpenForms["L2"];
            string text2 = getnum(fendianid);
            numxx = text2;
            double pago = double.Parse(total.Text);
            string shijian = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            int num = 0;
            if (ClassLocallojainfo.isEfaturaOffmodo)
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            Insertrecibo(text2, pago, shijian, txtCliente.Text.Trim(), txtNif.Text.Trim(), txtkehuid.Text, fendianid, empresaid, caixa, num,payway.Text);
            int num2 = l2.dataGridView1.Rows.Count;
            for (int i = 0; i < num2; i++)
            {
                string cod = l2.dataGridView1.Rows[i].Cells[0].Value.ToString();
                string item = l2.dataGridView1.Rows[i].Cells[1].Value.ToString();
                double quanti = Math.Round(double.Parse(l2.dataGridView1.Rows[i].Cells[2].Value.ToString()), 3);
                double preco = double.Parse(l2.dataGridView1.Rows[i].Cells[5].Value.ToString());
                double yuanjia = double.Parse(l2.dataGridView1.Rows[i].Cells[3].Value.ToString());
                float zhekou = float.Parse(l2.dataGridView1.Rows[i].Cells[4].Value.ToString());
                int num3 = int.Parse(l2.dataGridView1.Rows[i].Cells[7].Value.ToString());
                int num4 = int.Parse(l2.dataGridView1.Rows[i].Cells[8].Value.ToString());
                string pihao;
                if (l2.dataGridView1.Rows[i].Cells["pihao"].Value == null)
                {
                    pihao = "";
                }
                else
                {
                    pihao = l2.dataGridView1.Rows[i].Cells["pihao"].Value.ToString();
                }
                detailrecibo(numxx, cod, item, quanti, preco, shijian, yuanjia, fendianid, zhekou, num3, empresaid, caixa, num4,pihao);
            }
            string text3 = c4.getPrinterPosPath();
            if (text3 == "")
            {
                printDocument2.Print();
                Thread.Sleep(500);
                printDocument2.Print();
            }
            else
            {
                PrintwithPosPath2(text3);
                Thread.Sleep(500);
            }
            l2.dataGridView1.Rows.Clear();
            l2.textBox4.Text = null;
            l2.nif.Text = null;
            l2.id.Text = null;
            l2.textBox1.Focus();
            Close();
        }

        /// <summary>
        /// Narrow receipt, 180 px wide, drawn from f1's grid at fixed y offsets. It gives the
        /// header with the sale number and store details, then a block of four or five lines per
        /// item. Totals follow, with tax when checkIva is checked, then the handed-over amount, the
        /// change, the date and the dibu footer.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Lojaiva is a percentage, e.g. "15" becomes 0.15. The tax inside a tax-inclusive
            // value is valor - valor/(1+rate): 1150 - 1150/1.15 = 150, rounded to whole units.
            double num = double.Parse(Class4.Lojaiva) / 100.0;
            double num2 = 0.0;
            Pen pen = new Pen(Color.Black);
            Font font = new Font("arial", 11f, FontStyle.Regular);
            Font font2 = new Font("arial", 9f, FontStyle.Regular);
            Font font3 = new Font("arial", 8f, FontStyle.Regular);
            Font font4 = new Font("arial", 7f, FontStyle.Regular);
            if (numxx.Length <= 12)
            {
                e.Graphics.DrawString("Talao N/(" + numxx + ")", font3, Brushes.Black, 0f, 10f);
                e.Graphics.DrawString(Class4.Lojaname, font4, Brushes.Black, 0f, 25f);
                e.Graphics.DrawString("Nif:" + Class4.Lojanif, font2, Brushes.Black, 0f, 55f);
                e.Graphics.DrawString("Tel:" + Class4.Lojatel, font2, Brushes.Black, 0f, 70f);
                e.Graphics.DrawString("Movel:" + Class4.Lojamovel, font2, Brushes.Black, 0f, 85f);
                e.Graphics.DrawString("Local:" + Class4.Lojalocal, font4, Brushes.Black, 0f, 100f);
            }
            else
            {
                e.Graphics.DrawString("Talao N/Pc(" + numxx.Substring(0, 12) + ")", font3, Brushes.Black, 0f, 10f);
                e.Graphics.DrawString("               " + numxx.Substring(12, numxx.Length - 12), font3, Brushes.Black, 0f, 25f);
                // Store names longer than 26 characters are broken after the 25th character. A
                // name of exactly 26 characters stays on one line.
                if (Class4.Lojaname.Length > 26)
                {
                    e.Graphics.DrawString(Class4.Lojaname.Substring(0, 25), font3, Brushes.Black, 0f, 40f);
                    e.Graphics.DrawString(Class4.Lojaname.Substring(25, Class4.Lojaname.Length - 25), font3, Brushes.Black, 0f, 55f);
                }
                else
                {
                    e.Graphics.DrawString(Class4.Lojaname, font3, Brushes.Black, 0f, 40f);
                }
                e.Graphics.DrawString("Nif:" + Class4.Lojanif, font2, Brushes.Black, 0f, 70f);
                e.Graphics.DrawString("Tel:" + Class4.Lojatel, font2, Brushes.Black, 0f, 85f);
                e.Graphics.DrawString("Movel:" + Class4.Lojamovel, font2, Brushes.Black, 0f, 100f);
                e.Graphics.DrawString("Local:" + Class4.Lojalocal, font4, Brushes.Black, 0f, 115f);
            }
            e.Graphics.DrawLine(pen, 0, 130, 180, 130);
            e.Graphics.DrawString("Operador:" + caixa, font2, Brushes.Black, 0f, 130f);
            e.Graphics.DrawString("Cod --  descrição", font2, Brushes.Black, 0f, 145f);
            e.Graphics.DrawString("Quanti x preco = subtotal", font2, Brushes.Black, 0f, 160f);
            e.Graphics.DrawLine(pen, 0, 175, 180, 175);
            e.Graphics.DrawString("Cliente:", font2, Brushes.Black, 0f, 175f);
            e.Graphics.DrawLine(pen, 0, 190, 180, 190);
            int count = f1.dataGridView1.Rows.Count;
            double num3 = 0.0;
            // num4 is the running y position. Each item takes 60, 75 or 90 px, depending on
            // whether the description wraps and whether a tax line is printed.
            int num4 = 205;
            for (int i = 0; i < count; i++)
            {
                string text = f1.dataGridView1.Rows[i].Cells[0].Value.ToString();
                string text2 = f1.dataGridView1.Rows[i].Cells[1].Value.ToString();
                float num5 = float.Parse(f1.dataGridView1.Rows[i].Cells[2].Value.ToString());
                double num6 = double.Parse(f1.dataGridView1.Rows[i].Cells[5].Value.ToString());
                double num7 = double.Parse(f1.dataGridView1.Rows[i].Cells[3].Value.ToString());
                float num8 = float.Parse(f1.dataGridView1.Rows[i].Cells[4].Value.ToString());
                int num9 = int.Parse(f1.dataGridView1.Rows[i].Cells[7].Value.ToString());
                double num10 = double.Parse(f1.dataGridView1.Rows[i].Cells[6].Value.ToString());
                // Descriptions longer than 29 characters are broken after the 28th and take one
                // extra 15 px line.
                if (text2.Length > 29)
                {
                    e.Graphics.DrawString("#" + text2.Substring(0, 28), font3, Brushes.Black, 0f, num4);
                    e.Graphics.DrawString(" " + text2.Substring(28, text2.Length - 28), font3, Brushes.Black, 0f, num4 + 15);
                    e.Graphics.DrawString(text, font3, Brushes.Black, 0f, num4 + 30);
                    e.Graphics.DrawString("Preco ori:" + num7.ToString() + " des%:" + num8.ToString(), font3, Brushes.Black, 0f, num4 + 45);
                    e.Graphics.DrawString(num5.ToString() + "  X  " + num6.ToString() + "  = " + num10.ToString(), font3, Brushes.Black, 0f, num4 + 60);
                    if (checkIva.Checked)
                    {
                        // A column-7 value of 0 means taxed: the tax is printed and added to num2.
                        // Any other value prints "(isento)". num3 adds original price × quantity
                        // in every case.
                        if (num9 == 0)
                        {
                            e.Graphics.DrawString("(inclui iva " + Math.Round(num10 - num10 / (1.0 + num), 0).ToString() + ")", font3, Brushes.Black, 0f, num4 + 75);
                            num3 += num7 * (double)num5;
                            num2 += Math.Round(num10 - num10 / (1.0 + num), 0);
                            num4 += 90;
                        }
                        else
                        {
                            e.Graphics.DrawString("(isento)", font3, Brushes.Black, 0f, num4 + 75);
                            num3 += num7 * (double)num5;
                            num4 += 90;
                        }
                    }
                    else
                    {
                        num3 += num7 * (double)num5;
                        num4 += 75;
                    }
                }
                else
                {
                    e.Graphics.DrawString("#" + text2, font4, Brushes.Black, 0f, num4);
                    e.Graphics.DrawString(text, font3, Brushes.Black, 0f, num4 + 15);
                    e.Graphics.DrawString("Preco ori:" + num7.ToString() + " des%:" + num8.ToString(), font3, Brushes.Black, 0f, num4 + 30);
                    e.Graphics.DrawString(num5.ToString() + "  X  " + num6.ToString() + "  = " + num10.ToString(), font3, Brushes.Black, 0f, num4 + 45);
                    if (checkIva.Checked)
                    {
                        if (num9 == 0)
                        {
                            e.Graphics.DrawString("(inclui iva: " + Math.Round(num10 - num10 / (1.0 + num), 0).ToString() + ")", font3, Brushes.Black, 0f, num4 + 60);
                            num2 += Math.Round(num10 - num10 / (1.0 + num), 0);
                            num3 += num7 * (double)num5;
                            num4 += 75;
                        }
                        else
                        {
                            e.Graphics.DrawString("(isento)", font3, Brushes.Black, 0f, num4 + 60);
                            num3 += num7 * (double)num5;
                            num4 += 75;
                        }
                    }
                    else
                    {
                        num3 += num7 * (double)num5;
                        num4 += 60;
                    }
                }
            }
            // The printed discount is the original-price total minus the amount due. For example,
            // 2 × 1000 at original price with f1.total 1800 prints "desconto: -200".
            double num11 = num3 - double.Parse(f1.total.Text);
            e.Graphics.DrawString("Total sem desconto : " + Math.Round(num3).ToString() + "cve", font2, Brushes.Black, 0f, num4 + 15);
            e.Graphics.DrawString("desconto: -" + Math.Round(num11).ToString() + "cve", font2, Brushes.Black, 0f, num4 + 30);
            e.Graphics.DrawString("Total : " + Math.Round(double.Parse(f1.total.Text)).ToString() + "cve", font, Brushes.Black, 0f, num4 + 45);
            if (checkIva.Checked)
            {
                e.Graphics.DrawString("inclui iva: " + num2.ToString(), font2, Brushes.Black, 0f, num4 + 60);
                e.Graphics.DrawString("Entrega:" + entrega.Text + "cve", font2, Brushes.Black, 0f, num4 + 75);
                e.Graphics.DrawString("Troco:" + troco.Text + "cve", font2, Brushes.Black, 0f, num4 + 90);
                e.Graphics.DrawString("Processo pelo computador", font2, Brushes.Black, 0f, num4 + 105);
                e.Graphics.DrawString("Data:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm"), font2, Brushes.Black, 0f, num4 + 120);
                num4 += 135;
                // The dibu footer is centred in a box sized for about 25 characters per 15 px
                // line. A 60-character footer gives 60/25+1 = 3 lines, a 45 px box, and the
                // closing rule 60 px below its top.
                int length = c4.dibu().Length;
                int num12 = length / 25 + 1;
                Rectangle neishen = new Rectangle(0, num4, 180, 15 * num12);
                StringFormat rotsen = new StringFormat();
                rotsen.Alignment = StringAlignment.Center;
                rotsen.LineAlignment = StringAlignment.Center;
                e.Graphics.DrawString(c4.dibu(), font2, Brushes.Black, neishen, rotsen);
                e.Graphics.DrawLine(pen, 0, num4 + 15 * (num12 + 1), 180, num4 + 15 * (num12 + 1));
            }
            else
            {
                e.Graphics.DrawString("Entrega:" + entrega.Text + "cve", font2, Brushes.Black, 0f, num4 + 60);
                e.Graphics.DrawString("Troco:" + troco.Text + "cve", font2, Brushes.Black, 0f, num4 + 75);
                e.Graphics.DrawString("Processo pelo computador", font2, Brushes.Black, 0f, num4 + 90);
                e.Graphics.DrawString("Data:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm"), font2, Brushes.Black, 0f, num4 + 105);
                num4 += 120;
                int length2 = c4.dibu().Length;
                int num13 = length2 / 25 + 1;
                Rectangle neishen2 = new Rectangle(0, num4, 180, 15 * num13);
                StringFormat rotsen2 = new StringFormat();
                rotsen2.Alignment = StringAlignment.Center;
                rotsen2.LineAlignment = StringAlignment.Center;
                e.Graphics.DrawString(c4.dibu(), font2, Brushes.Black, neishen2, rotsen2);
                e.Graphics.DrawLine(pen, 0, num4 + 15 * (num13 + 1), 180, num4 + 15 * (num13 + 1));
            }
        }

        /// <summary>
        /// Recomputes troco = round(entrega - total) on every edit, e.g. 1000 - 850 = 150. If
        /// either text is not a number, including the empty text left by deleting the last digit,
        /// troco keeps its last value and entrega is focused with its text selected.
        /// </summary>
        private void entrega_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double num = double.Parse(entrega.Text.ToString());
                double num2 = double.Parse(total.Text.ToString());
                double num3 = num - num2;
                double num4 = Math.Round(num3, 0);
                troco.Text = num4.ToString();
            }
            catch
            {
                entrega.Focus();
                entrega.SelectAll();
            }
        }

        /// <summary>
        /// The keypad digits append to entrega. Each append raises entrega_TextChanged, so troco
        /// follows every key press.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            entrega.Text = entrega.Text + "1";
        }

        private void button3_Click(object sender, EventArgs e)
        {
            entrega.Text = entrega.Text + "2";
        }

        private void button5_Click(object sender, EventArgs e)
        {
            entrega.Text = entrega.Text + "3";
        }

        private void button4_Click(object sender, EventArgs e)
        {
            entrega.Text = entrega.Text + "4";
        }

        private void button9_Click(object sender, EventArgs e)
        {
            entrega.Text = entrega.Text + "5";
        }

        private void button8_Click(object sender, EventArgs e)
        {
            entrega.Text = entrega.Text + "6";
        }

        private void button7_Click(object sender, EventArgs e)
        {
            entrega.Text = entrega.Text + "7";
        }

        private void button6_Click(object sender, EventArgs e)
        {
            entrega.Text = entrega.Text + "8";
        }

        private void button13_Click(object sender, EventArgs e)
        {
            entrega.Text = entrega.Text + "9";
        }

        private void button12_Click(object sender, EventArgs e)
        {
            entrega.Text = entrega.Text + "0";
        }

        /// <summary>
        /// Appends two zeros at once, so "5" becomes "500".
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            entrega.Text = entrega.Text + "00";
        }

        /// <summary>
        /// Removes the last character of entrega. On empty text, the title bar asks for a valid
        /// amount instead.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            if (entrega.TextLength > 0)
            {
                entrega.Text = entrega.Text.Substring(0, entrega.TextLength - 1);
            }
            else
            {
                Text = "Por favor input dinhero de entrega certo!";
            }
        }

        /// <summary>
        /// Enter in entrega confirms exactly as button1_Click does.
        /// </summary>
        private void entrega_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                button1_Click(sender, e);
            }
        }

        /// <summary>
        /// Every change of the copy count is saved through UpdateStatus. int.Parse throws on empty
        /// or non-numeric text, so clearing the box raises an exception.
        /// </summary>
        private void quantiPrint_TextChanged(object sender, EventArgs e)
        {
            UpdateStatus(int.Parse(quantiPrint.Text));
        }

        /// <summary>
        /// Sets printNum on every row of the style table in shuju3.db, because the statement has no
        /// WHERE clause. The value is stored as text.
        /// </summary>
        private void UpdateStatus(int num)
        {
            SQLiteConnection sQLiteConnection = new SQLiteConnection("DataSource =" + dbpath3 + " ;Version=3;Synchronous = NORMAL");
            sQLiteConnection.Open();
            string cmdText = "update style set printNum=@printNum  ";
            SQLiteCommand sQLiteCommand = new SQLiteCommand(cmdText, sQLiteConnection);
            sQLiteCommand.Parameters.AddWithValue("@printNum", num.ToString());
            sQLiteCommand.ExecuteNonQuery();
            sQLiteConnection.Close();
        }

        /// <summary>
        /// Compact receipt, 180 px wide. It reads the grid and total of the open form named "L2",
        /// looked up again here, and prints each line only as description and quantity × price =
        /// subtotal, with no tax. Sale numbers longer than 12 characters are shown from index 13
        /// on. num2 is the y of the first rule: 100 for short numbers or long store names, 85
        /// otherwise.
        /// </summary>
        private void PrintDocument2_PrintPage(object sender, PrintPageEventArgs e)
        {
            L2 l2 = (L2)Application.OpenForms["L2"];
            double num = double.Parse(Class4.Lojaiva) / 100.0;
            Pen pen = new Pen(Color.Black);
            Font font = new Font("arial", 11f, FontStyle.Regular);
            Font font2 = new Font("arial", 9f, FontStyle.Regular);
            Font font3 = new Font("arial", 8f, FontStyle.Regular);
            Font font4 = new Font("arial", 7f, FontStyle.Regular);
            int num2 = 0;
            if (numxx.Length <= 12)
            {
                e.Graphics.DrawString("Talao N/(" + numxx + ")", font3, Brushes.Black, 0f, 10f);
                e.Graphics.DrawString(Class4.Lojaname, font4, Brushes.Black, 0f, 25f);
                e.Graphics.DrawString("Nif:" + Class4.Lojanif, font2, Brushes.Black, 0f, 55f);
                e.Graphics.DrawString("Tel:" + Class4.Lojatel + "/" + Class4.Lojamovel, font2, Brushes.Black, 0f, 70f);
                e.Graphics.DrawString("Local:" + Class4.Lojalocal, font4, Brushes.Black, 0f, 85f);
                num2 = 100;
            }
            else
            {
                e.Graphics.DrawString("Talao N/Pc:" + numxx.Substring(13, numxx.Length - 13), font3, Brushes.Black, 0f, 10f);
                if (Class4.Lojaname.Length > 26)
                {
                    e.Graphics.DrawString(Class4.Lojaname.Substring(0, 25), font3, Brushes.Black, 0f, 25f);
                    e.Graphics.DrawString(Class4.Lojaname.Substring(25, Class4.Lojaname.Length - 25), font3, Brushes.Black, 0f, 40f);
                    e.Graphics.DrawString("Nif:" + Class4.Lojanif, font2, Brushes.Black, 0f, 55f);
                    e.Graphics.DrawString("Tel:" + Class4.Lojatel + " / " + Class4.Lojamovel, font2, Brushes.Black, 0f, 70f);
                    e.Graphics.DrawString("Local:" + Class4.Lojalocal, font4, Brushes.Black, 0f, 85f);
                    num2 = 100;
                }
                else
                {
                    e.Graphics.DrawString(Class4.Lojaname, font3, Brushes.Black, 0f, 25f);
                    e.Graphics.DrawString("Nif:" + Class4.Lojanif, font2, Brushes.Black, 0f, 40f);
                    e.Graphics.DrawString("Tel:" + Class4.Lojatel + " / " + Class4.Lojamovel, font2, Brushes.Black, 0f, 55f);
                    e.Graphics.DrawString("Local:" + Class4.Lojalocal, font4, Brushes.Black, 0f, 70f);
                    num2 = 85;
                }
            }
            e.Graphics.DrawLine(pen, 0, num2, 180, num2);
            e.Graphics.DrawString("Operador:" + caixa, font2, Brushes.Black, 0f, num2 + 15);
            e.Graphics.DrawString("Quanti x preco = subtotal", font2, Brushes.Black, 0f, num2 + 30);
            e.Graphics.DrawLine(pen, 0, num2 + 45, 180, num2 + 45);
            int count = l2.dataGridView1.Rows.Count;
            double num3 = 0.0;
            int num4 = num2 + 60;
            for (int i = 0; i < count; i++)
            {
                string text = l2.dataGridView1.Rows[i].Cells[0].Value.ToString();
                string text2 = l2.dataGridView1.Rows[i].Cells[1].Value.ToString();
                float num5 = float.Parse(l2.dataGridView1.Rows[i].Cells[2].Value.ToString());
                double num6 = double.Parse(l2.dataGridView1.Rows[i].Cells[5].Value.ToString());
                double num7 = double.Parse(l2.dataGridView1.Rows[i].Cells[3].Value.ToString());
                float num8 = float.Parse(l2.dataGridView1.Rows[i].Cells[4].Value.ToString());
                int num9 = int.Parse(l2.dataGridView1.Rows[i].Cells[7].Value.ToString());
                double num10 = double.Parse(l2.dataGridView1.Rows[i].Cells[6].Value.ToString());
                // Descriptions longer than 29 characters are broken after the 28th. Each item
                // takes 45 px when wrapped and 30 px otherwise.
                if (text2.Length > 29)
                {
                    e.Graphics.DrawString("#" + text2.Substring(0, 28), font3, Brushes.Black, 0f, num4);
                    e.Graphics.DrawString(" " + text2.Substring(28, text2.Length - 28), font3, Brushes.Black, 0f, num4 + 15);
                    e.Graphics.DrawString(num5.ToString() + "  X  " + num6.ToString() + "  = " + num10.ToString(), font3, Brushes.Black, 0f, num4 + 30);
                    num3 += num7 * (double)num5;
                    num4 += 45;
                }
                else
                {
                    e.Graphics.DrawString("#" + text2, font4, Brushes.Black, 0f, num4);
                    e.Graphics.DrawString(num5.ToString() + "  X  " + num6.ToString() + "  = " + num10.ToString(), font3, Brushes.Black, 0f, num4 + 15);
                    num3 += num7 * (double)num5;
                    num4 += 30;
                }
            }
            // The totals block prints the rounded total of the "L2" form and then the handed-over
            // amount and change as typed on this form.
            e.Graphics.DrawString("Total : " + Math.Round(double.Parse(l2.total.Text)).ToString() + "cve", font, Brushes.Black, 0f, num4 + 10);
            e.Graphics.DrawString("Entrega:" + entrega.Text + "cve", font2, Brushes.Black, 0f, num4 + 25);
            e.Graphics.DrawString("Troco:" + troco.Text + "cve", font2, Brushes.Black, 0f, num4 + 40);
            new Class4();
            e.Graphics.DrawString("Obrigado e volte sempre!", font2, Brushes.Black, 0f, num4 + 60);
            e.Graphics.DrawString("Processo pelo computador", font2, Brushes.Black, 0f, num4 + 75);
            e.Graphics.DrawString("Data:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm"), font2, Brushes.Black, 0f, num4 + 90);
            num4 += 105;
            int length = c4.dibu().Length;
            int num11 = length / 25 + 1;
            Rectangle neishen = new Rectangle(0, num4, 180, 15 * num11);
            StringFormat rotsen = new StringFormat();
            rotsen.Alignment = StringAlignment.Center;
            rotsen.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString(c4.dibu(), font2, Brushes.Black, neishen, rotsen);
            e.Graphics.DrawLine(pen, 0, num4 + 15 * (num11 + 1), 180, num4 + 15 * (num11 + 1));
        }

        /// <summary>
        /// 80 mm receipt, 275 px wide, drawn from the grid of the open form named "L2". The store
        /// name is centred in a 275 × 20 box. Descriptions longer than 31 characters are broken
        /// after the 30th, and the dibu footer is sized for about 35 characters per 15 px line.
        /// </summary>
        private void PrintDocument3_PrintPage(object sender, PrintPageEventArgs e)
        {
            L2 l2 = (L2)Application.OpenForms["L2"];
            Pen pen = new Pen(Color.Black);
            Font font = new Font("arial", 25f, FontStyle.Regular);
            Font font2 = new Font("arial", 11f, FontStyle.Regular);
            Font font3 = new Font("arial", 9f, FontStyle.Regular);
            // Substring(10) prints the sale number from its eleventh character on, so numxx needs
            // at least 10 characters here.
            e.Graphics.DrawString("TALAO N/ " + numxx.Substring(10), font2, Brushes.Black, 0f, 10f);
            Rectangle borden = new Rectangle(0, 30, 275, 20);
            StringFormat rotsen = new StringFormat();
            rotsen.Alignment = StringAlignment.Center;
            rotsen.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString(Class4.Lojaname, font2, Brushes.Black, borden, rotsen);
            e.Graphics.DrawString("NIF:" + Class4.Lojanif, font2, Brushes.Black, 0f, 50f);
            e.Graphics.DrawString("Movel:" + Class4.Lojamovel, font2, Brushes.Black, 0f, 65f);
            e.Graphics.DrawString("Local:" + Class4.Lojalocal, font2, Brushes.Black, 0f, 80f);
            e.Graphics.DrawLine(pen, 0, 95, 275, 95);
            e.Graphics.DrawString("Operador:" + caixa, font2, Brushes.Black, 0f, 110f);
            e.Graphics.DrawString("Descrição", font3, Brushes.Black, 0f, 125f);
            e.Graphics.DrawString("Quanti x preco = subtotal", font3, Brushes.Black, 0f, 140f);
            e.Graphics.DrawLine(pen, 0, 155, 275, 155);
            int count = l2.dataGridView1.Rows.Count;
            double num = 0.0;
            int num2 = 170;
            for (int i = 0; i < count; i++)
            {
                string text = l2.dataGridView1.Rows[i].Cells[1].Value.ToString();
                float num3 = float.Parse(l2.dataGridView1.Rows[i].Cells[2].Value.ToString());
                double num4 = double.Parse(l2.dataGridView1.Rows[i].Cells[5].Value.ToString());
                double num5 = double.Parse(l2.dataGridView1.Rows[i].Cells[3].Value.ToString());
                double num6 = double.Parse(l2.dataGridView1.Rows[i].Cells[6].Value.ToString());
                if (text.Length > 31)
                {
                    e.Graphics.DrawString("# " + text.Substring(0, 30), font2, Brushes.Black, 0f, num2);
                    e.Graphics.DrawString(" " + text.Substring(30, text.Length - 30), font2, Brushes.Black, 0f, num2 + 15);
                    e.Graphics.DrawString(num3.ToString() + "  X  " + num4.ToString() + "  = " + num6.ToString(), font2, Brushes.Black, 0f, num2 + 30);
                    num += num5 * (double)num3;
                    num2 += 45;
                }
                else
                {
                    e.Graphics.DrawString("# " + text, font2, Brushes.Black, 0f, num2);
                    e.Graphics.DrawString(num3.ToString() + "  X  " + num4.ToString() + "  = " + num6.ToString(), font2, Brushes.Black, 0f, num2 + 15);
                    num += num5 * (double)num3;
                    num2 += 30;
                }
            }
            e.Graphics.DrawString("Total : " + Math.Round(double.Parse(l2.total.Text)).ToString() + "cve", font2, Brushes.Black, 0f, num2 + 15);
            e.Graphics.DrawString("Recebido: " + entrega.Text + "cve", font2, Brushes.Black, 0f, num2 + 30);
            e.Graphics.DrawString("Troco: " + troco.Text + "cve", font2, Brushes.Black, 0f, num2 + 45);
            Rectangle borden2 = new Rectangle(0, num2 + 60, 275, 20);
            Rectangle borden3 = new Rectangle(0, num2 + 75, 275, 20);
            e.Graphics.DrawString("Processo pelo computador", font3, Brushes.Black, borden2, rotsen);
            e.Graphics.DrawString("Data:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm"), font3, Brushes.Black, borden3, rotsen);
            num2 += 90;
            int length = c4.dibu().Length;
            int num7 = length / 35 + 1;
            Rectangle neishen = new Rectangle(0, num2, 275, 15 * num7);
            e.Graphics.DrawString(c4.dibu(), font2, Brushes.Black, neishen, rotsen);
            e.Graphics.DrawLine(pen, 0, num2 + 15 * (num7 + 1), 275, num2 + 15 * (num7 + 1));
        }
        private void CheckBox3_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Keyboard shortcuts, received even when a child control has focus because KeyPreview is
        /// on. Escape closes the form. F2 checks checkNoPRINT and then confirms, so in normal mode
        /// the sale is saved without printing.
        /// </summary>
        private void L6_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
            if (e.KeyData == Keys.F2)
            {
                checkNoPRINT.Checked = true;
                button1_Click(sender, e);
            }
            // Down moves the payment choice DINHEIRO → VINT4 → CHEQUE → TRANSFERÊNCIA → DINHEIRO.
            // Checking the next box runs its handler, which unchecks the current one. The else-if
            // chain is evaluated once, so the choice moves a single step per key press.
            if (e.KeyData == Keys.Down)
            {
                if (checkBox5.Checked)
                {
                    checkBox6.Checked = true;
                }
                else if (checkBox6.Checked)
                {
                    checkBox3.Checked = true;
                }
                else if (checkBox3.Checked)
                {
                    checkBox4.Checked = true;
                }
                else if (checkBox4.Checked)
                {
                    checkBox5.Checked = true;
                }
                if (checkBox9.Checked)
                {
                    checkBox5.Checked = true;
                }
            }
            // Up walks the same cycle the other way: DINHEIRO → TRANSFERÊNCIA → CHEQUE → VINT4 →
            // DINHEIRO.
            if (e.KeyData == Keys.Up)
            {
                if (checkBox5.Checked)
                {
                    checkBox4.Checked = true;
                }
                else if (checkBox6.Checked)
                {
                    checkBox5.Checked = true;
                }
                else if (checkBox3.Checked)
                {
                    checkBox6.Checked = true;
                }
                else if (checkBox4.Checked)
                {
                    checkBox3.Checked = true;
                }
                if (checkBox9.Checked)
                {
                    checkBox4.Checked = true;
                }
            }
            if (e.KeyData == Keys.Left)
            {
                entrega.SelectAll();
            }
            // Right selects mixed payment, which opens mixpay and hides this form.
            if (e.KeyData == Keys.Right)
            {
                checkBox9.Checked = true;
            }
        }
        /// <summary>
        /// The compact layout draws no tax lines. Checking it also clears checkIva; unchecking it
        /// leaves checkIva as it is.
        /// </summary>
        private void CheckSmall_CheckedChanged(object sender, EventArgs e)
        {
            if (checkSmall.Checked)
            {
                checkIva.Checked = false;
            }
        }
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Narrow off-mode receipt, 180 px wide. Compared with printDocument1_PrintPage, it adds
        /// the LED and Serie values from f1, the customer name and NIF, and a tax summary. It also
        /// adds a fixed contingency notice and the first part of the sale number as "From PC".
        /// Lines are taken from f1's grid.
        /// </summary>
        private void printDocument4_PrintPage(object sender, PrintPageEventArgs e)
        {
            double num = double.Parse(Class4.Lojaiva) / 100.0;
            double num2 = 0.0;
            // The split needs at least four '-'-separated parts. With fewer, array[3] throws
            // before anything is drawn.
            string[] array = this.numxx.Split(new char[]
            {
            '-'
            });
            // A local numxx takes the short "date-counter" form. The field keeps the full number
            // after printing, so later readers of numxx see it whole. array[0] is kept for the
            // "From PC" line.
            string numxx=array[2] + "-" + array[3];
            Pen pen = new Pen(Color.Black);
            Font font = new Font("arial", 11f, FontStyle.Regular);
            Font font2 = new Font("arial", 9f, FontStyle.Regular);
            Font font3 = new Font("arial", 8f, FontStyle.Regular);
            Font font4 = new Font("arial", 7f, FontStyle.Regular);
            // The short form "yyyyMMdd-n" has 10 characters for n below 10 and 12 for n up to 999,
            // so it takes the first branch. Only a counter of 1000 or more reaches the split
            // heading.
            if (numxx.Length <= 12)
            {
                e.Graphics.DrawString("Talao (off modo) Nº" + numxx, font3, Brushes.Black, 0f, 10f);
                if (Class4.Lojaname.Length > 26)
                {
                    e.Graphics.DrawString(Class4.Lojaname.Substring(0, 25), font3, Brushes.Black, 0f, 25f);
                    e.Graphics.DrawString(Class4.Lojaname.Substring(25, Class4.Lojaname.Length - 25), font3, Brushes.Black, 0f, 35f);
                }
                else
                {
                    e.Graphics.DrawString(Class4.Lojaname, font3, Brushes.Black, 0f, 25f);
                }
                e.Graphics.DrawString("Nif:" + Class4.Lojanif, font2, Brushes.Black, 0f, 55f);
                e.Graphics.DrawString("Tel:" + Class4.Lojatel, font2, Brushes.Black, 0f, 70f);
                e.Graphics.DrawString("Movel:" + Class4.Lojamovel, font2, Brushes.Black, 0f, 85f);
                e.Graphics.DrawString("Local:" + Class4.Lojalocal, font4, Brushes.Black, 0f, 100f);
                // The LED and Serie values are read from f1's txtLED and txtSerie text boxes at
                // print time.
                e.Graphics.DrawString("   LED: " + f1.txtLED.Text + "/ Serie:" + f1.txtSerie.Text, font4, Brushes.Black, 0f, 115f);
                
            }
            else
            {
                e.Graphics.DrawString("Talao N/Pc(" + numxx.Substring(0, 12) + ")", font3, Brushes.Black, 0f, 10f);
                e.Graphics.DrawString("               " + numxx.Substring(12, numxx.Length - 12), font3, Brushes.Black, 0f, 25f);
                if (Class4.Lojaname.Length > 26)
                {
                    e.Graphics.DrawString(Class4.Lojaname.Substring(0, 25), font3, Brushes.Black, 0f, 40f);
                    e.Graphics.DrawString(Class4.Lojaname.Substring(25, Class4.Lojaname.Length - 25), font3, Brushes.Black, 0f, 55f);
                }
                else
                {
                    e.Graphics.DrawString(Class4.Lojaname, font3, Brushes.Black, 0f, 40f);
                }
                e.Graphics.DrawString("Nif:" + Class4.Lojanif, font2, Brushes.Black, 0f, 70f);
                e.Graphics.DrawString("Tel:" + Class4.Lojatel, font2, Brushes.Black, 0f, 85f);
                e.Graphics.DrawString("Movel:" + Class4.Lojamovel, font2, Brushes.Black, 0f, 100f);
                e.Graphics.DrawString("Local:" + Class4.Lojalocal, font4, Brushes.Black, 0f, 115f);
                e.Graphics.DrawString("   LED: " + f1.txtLED.Text + " / Serie:" + f1.txtSerie.Text, font4, Brushes.Black, 0f, 130f);
            }
            
            // The operator line and the customer name and NIF entered on this form start at fixed
            // y 130, whichever header branch ran.
            e.Graphics.DrawString("Operador:" + caixa, font2, Brushes.Black, 0f, 130f);
            e.Graphics.DrawString("Cliente:" + txtCliente.Text, font2, Brushes.Black, 0f, 145f);
            e.Graphics.DrawString("NIF:" + txtNif.Text, font2, Brushes.Black, 0f, 160f);
            e.Graphics.DrawString("Cod --  descrição", font2, Brushes.Black, 0f, 180f);
            e.Graphics.DrawString("Quanti x preco = subtotal", font2, Brushes.Black, 0f, 195f);
            e.Graphics.DrawLine(pen, 0, 210, 180, 210);
            int count = f1.dataGridView1.Rows.Count;
            double num3 = 0.0;
            
            int num4 = 215;
            for (int i = 0; i < count; i++)
            {
                string text = f1.dataGridView1.Rows[i].Cells[0].Value.ToString();
                string text2 = f1.dataGridView1.Rows[i].Cells[1].Value.ToString();
                float num5 = float.Parse(f1.dataGridView1.Rows[i].Cells[2].Value.ToString());
                double num6 = double.Parse(f1.dataGridView1.Rows[i].Cells[5].Value.ToString());
                double num7 = double.Parse(f1.dataGridView1.Rows[i].Cells[3].Value.ToString());
                float num8 = float.Parse(f1.dataGridView1.Rows[i].Cells[4].Value.ToString());
                int num9;
                // Column 7 is read through Convert.ToBoolean, so a checked cell (true) means
                // exempt.
                if (Convert.ToBoolean(f1.dataGridView1.Rows[i].Cells[7].Value))
                {
                    num9 = 1;
                }
                else
                {
                    num9 = 0;
                }
                double num10 = double.Parse(f1.dataGridView1.Rows[i].Cells[6].Value.ToString());
                if (text2.Length > 29)
                {
                    e.Graphics.DrawString("#" + text2.Substring(0, 28), font3, Brushes.Black, 0f, num4);
                    e.Graphics.DrawString(" " + text2.Substring(28, text2.Length - 28), font3, Brushes.Black, 0f, num4 + 15);
                    e.Graphics.DrawString(text, font3, Brushes.Black, 0f, num4 + 30);
                    e.Graphics.DrawString("Preco ori:" + num7.ToString() + " des%:" + num8.ToString(), font3, Brushes.Black, 0f, num4 + 45);
                    e.Graphics.DrawString(num5.ToString() + "  X  " + num6.ToString() + "  = " + num10.ToString(), font3, Brushes.Black, 0f, num4 + 60);
                    // With Class6.isRempe on, every line prints "(isento N/A 20)" and adds no tax,
                    // matching the code 20 that normalprint saves.
                    if (IxneMex.Class6.isRempe)
                    {
                        e.Graphics.DrawString("(isento N/A 20)", font3, Brushes.Black, 0f, num4 + 75);
                        num3 += num7 * (double)num5;
                        num4 += 90;
                    }
                    else
                    {
                        if (num9 == 0)
                        {
                            // The label shows the rate as a fraction in the current culture's
                            // format. For example, Lojaiva "15" and a line of 1150 print 0.15
                            // followed by "%iva: 150".
                            e.Graphics.DrawString("("+num.ToString()+"%iva: " + Math.Round(num10 - num10 / (1.0 + num), 0).ToString() + ")", font3, Brushes.Black, 0f, num4 + 75);
                            num3 += num7 * (double)num5;
                            num2 += Math.Round(num10 - num10 / (1.0 + num), 0);
                            num4 += 90;
                        }
                        else
                        {
                            e.Graphics.DrawString("(isento)", font3, Brushes.Black, 0f, num4 + 75);
                            num3 += num7 * (double)num5;
                            num4 += 90;
                        }
                    }
                    
                }
                else
                {
                    e.Graphics.DrawString("#" + text2, font4, Brushes.Black, 0f, num4);
                    e.Graphics.DrawString(text, font3, Brushes.Black, 0f, num4 + 15);
                    e.Graphics.DrawString("Preco ori:" + num7.ToString() + " des%:" + num8.ToString(), font3, Brushes.Black, 0f, num4 + 30);
                    e.Graphics.DrawString(num5.ToString() + "  X  " + num6.ToString() + "  = " + num10.ToString(), font3, Brushes.Black, 0f, num4 + 45);
                    if (IxneMex.Class6.isRempe)
                    {
                        e.Graphics.DrawString("(isento N/A 20)", font3, Brushes.Black, 0f, num4 + 60);
                        num3 += num7 * (double)num5;
                        num4 += 75;
                    }
                    else
                    {
                        if (num9 == 0)
                        {
                            e.Graphics.DrawString("("+num.ToString()+"%iva: " + Math.Round(num10 - num10 / (1.0 + num), 0).ToString() + ")", font3, Brushes.Black, 0f, num4 + 60);
                            num2 += Math.Round(num10 - num10 / (1.0 + num), 0);
                            num3 += num7 * (double)num5;
                            num4 += 75;
                        }
                        else
                        {
                            e.Graphics.DrawString("(isento)", font3, Brushes.Black, 0f, num4 + 60);
                            num3 += num7 * (double)num5;
                            num4 += 75;
                        }
                    }
                   
                }
            }
            double num11 = num3 - double.Parse(f1.total.Text);
            // The totals are right- and bottom-aligned in a 180 × 75 box. Total Liquido is the
            // rounded total minus the summed tax, e.g. 1150 - 150 = 1000. Imposto, Total, Entrega
            // and Troco follow.
            Rectangle borden = new Rectangle(0, num4, 180, 75);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Far;
            format.LineAlignment = StringAlignment.Far;
            e.Graphics.DrawString("Total Liquido: " + (Math.Round(double.Parse(f1.total.Text)) - num2).ToString() + "$  \nImposto: " + num2.ToString() + "$  \n Total : " + Math.Round(double.Parse(f1.total.Text)).ToString() + "$  \nEntrega:" + entrega.Text + "$  \nTroco:" + troco.Text + "$  \n", font2, Brushes.Black, borden, format);
            num4 += 75;
            // The fixed contingency notice is centred in a 120 px box, followed by the date and
            // the PC part of the number.
            Rectangle neishen = new Rectangle(0, num4, 180, 120);
            StringFormat rotsen = new StringFormat();
            rotsen.Alignment = StringAlignment.Center;
            rotsen.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString("Tipo documento: \nTalao de Venda(Off modo)\n EMITIDO EM CONTINGÊNCIA OFF \n IUC___/_________\n Pendente de Autorização \n Este documento não confere direito a dedução de imposto, enquanto o\n documento associado não for  transmitido e autorizado \n pela Administração Fiscal.", font4, Brushes.Black, neishen, rotsen);
            num4 += 120;
            e.Graphics.DrawString("Processo pelo Computador", font3, Brushes.Black, 0f, num4);
            e.Graphics.DrawString("Data:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm"), font4, Brushes.Black, 0f, num4 + 15);
            // array[0], the part of the full number before the first '-', is printed as the PC
            // identifier.
            e.Graphics.DrawString("From PC:" + array[0], font3, Brushes.Black, 0f, num4 + 30);
            e.Graphics.DrawLine(pen, 0, num4 + 45, 180, num4 + 45);
        }

        /// <summary>
        /// Stores "1" or "0" under "Efatura" through c6.Insertshuju and sets the static flag that
        /// fills the modooff column of the next saved header. The background turns black in off
        /// mode and DimGray otherwise.
        /// </summary>
        private void ctbOffmodo_CheckedChanged(object sender, EventArgs e)
        {
            if (ctbOffmodo.Checked)
            {
                c6.Insertshuju("1", "Efatura", 0);
                ClassLocallojainfo.isEfaturaOffmodo = true;
                BackColor = Color.Black;
            }
            else
            {
                c6.Insertshuju("0", "Efatura", 0);
                ClassLocallojainfo.isEfaturaOffmodo = false;
                BackColor = Color.DimGray;
            }
        }

        /// <summary>
        /// Opens Lojainfo limited to its printer settings: tabPage2 is selected and tabPage1
        /// removed. TopMost is dropped first so this form no longer stays above the new window.
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            TopMost = false;
            Lojainfo lojainfo = new Lojainfo();
            lojainfo.onlySetPrinter = true;
            lojainfo.Show();
            lojainfo.BringToFront();
            lojainfo.tabControl1.SelectedTab = lojainfo.tabPage2;
            lojainfo.tabControl1.TabPages.Remove(lojainfo.tabPage1);
            lojainfo.isfromlocalPrint = true;
        }

        /// <summary>
        /// The quick-amount buttons replace entrega rather than append to it. entrega_TextChanged
        /// then updates troco, e.g. 5000 against a total of 4300 gives 700.
        /// </summary>
        private void button16_Click(object sender, EventArgs e)
        {
            entrega.Text = "5000";
        }

        private void button17_Click(object sender, EventArgs e)
        {
            entrega.Text = "2000";
        }

        private void button18_Click(object sender, EventArgs e)
        {
            entrega.Text = "1000";
        }

        private void button19_Click(object sender, EventArgs e)
        {
            entrega.Text = "500";
        }

        private void button20_Click(object sender, EventArgs e)
        {
            entrega.Text = "200";
        }

        private void button21_Click(object sender, EventArgs e)
        {
            entrega.Text = "100";
        }

        private void button22_Click(object sender, EventArgs e)
        {
            entrega.Text = "50";
        }

        /// <summary>
        /// When an L4 form is open, it is shown again and isfromL4 is reset. Otherwise f1 is shown.
        /// This runs on every close, including the closes at the end of a sale.
        /// </summary>
        private void L6_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (Class2.checkFormOpen("L4"))
            {
                L4 l = (L4)Application.OpenForms["L4"];
                l.Show();
                l.BringToFront();
                isfromL4 = false;
            }
            else
            {
                f1.Show();
                f1.BringToFront();
            }
        }

        /// <summary>
        /// Stores "1" or "0" under "Rempe" through c6.Insertshuju and sets the static
        /// Class6.isRempe, which normalprint and the off-mode layouts read.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                c6.Insertshuju("1", "Rempe", 1);
                Class6.isRempe = true;
            }
            else
            {
                c6.Insertshuju("0", "Rempe", 1);
                Class6.isRempe = false;
            }
        }

        /// <summary>
        /// 80 mm counterpart of printDocument4_PrintPage, 275 px wide. Store names break after 35
        /// characters for short numbers and after 30 for long ones. Descriptions longer than 36
        /// characters break after the 35th. A wrapped Rempe line shows "(NA: 20)"; an unwrapped one
        /// shows "(isento N/A 20)".
        /// </summary>
        private void printDocument5_PrintPage(object sender, PrintPageEventArgs e)
        {
            double num = double.Parse(Class4.Lojaiva) / 100.0;
            double num2 = 0.0;
            string[] array = this.numxx.Split(new char[]
            {
            '-'
            });
            string numxx = array[2] + "-" + array[3];
            Pen pen = new Pen(Color.Black);
            Font font = new Font("arial", 11f, FontStyle.Regular);
            Font font2 = new Font("arial", 9f, FontStyle.Regular);
            Font font3 = new Font("arial", 8f, FontStyle.Regular);
            Font font4 = new Font("arial", 7f, FontStyle.Regular);
            if (numxx.Length <= 12)
            {
                e.Graphics.DrawString("Talao (off modo) Nº" + numxx, font3, Brushes.Black, 0f, 10f);
                if (Class4.Lojaname.Length > 36)
                {
                    e.Graphics.DrawString(Class4.Lojaname.Substring(0, 35), font3, Brushes.Black, 0f, 25f);
                    e.Graphics.DrawString(Class4.Lojaname.Substring(35, Class4.Lojaname.Length - 35), font3, Brushes.Black, 0f, 35f);
                }
                else
                {
                    e.Graphics.DrawString(Class4.Lojaname, font3, Brushes.Black, 0f, 25f);
                }
                e.Graphics.DrawString("Nif:" + Class4.Lojanif, font2, Brushes.Black, 0f, 55f);
                e.Graphics.DrawString("Tel:" + Class4.Lojatel, font2, Brushes.Black, 0f, 70f);
                e.Graphics.DrawString("Movel:" + Class4.Lojamovel, font2, Brushes.Black, 0f, 85f);
                e.Graphics.DrawString("Local:" + Class4.Lojalocal, font4, Brushes.Black, 0f, 100f);
                e.Graphics.DrawString("   LED: " + f1.txtLED.Text + "/ Serie:" + f1.txtSerie.Text, font4, Brushes.Black, 0f, 115f);

            }
            else
            {
                e.Graphics.DrawString("Talao N/Pc(" + numxx.Substring(0, 12) + ")", font3, Brushes.Black, 0f, 10f);
                e.Graphics.DrawString("               " + numxx.Substring(12, numxx.Length - 12), font3, Brushes.Black, 0f, 25f);
                if (Class4.Lojaname.Length > 31)
                {
                    e.Graphics.DrawString(Class4.Lojaname.Substring(0, 30), font3, Brushes.Black, 0f, 40f);
                    e.Graphics.DrawString(Class4.Lojaname.Substring(30, Class4.Lojaname.Length - 30), font3, Brushes.Black, 0f, 55f);
                }
                else
                {
                    e.Graphics.DrawString(Class4.Lojaname, font3, Brushes.Black, 0f, 40f);
                }
                e.Graphics.DrawString("Nif:" + Class4.Lojanif, font2, Brushes.Black, 0f, 70f);
                e.Graphics.DrawString("Tel:" + Class4.Lojatel, font2, Brushes.Black, 0f, 85f);
                e.Graphics.DrawString("Movel:" + Class4.Lojamovel, font2, Brushes.Black, 0f, 100f);
                e.Graphics.DrawString("Local:" + Class4.Lojalocal, font4, Brushes.Black, 0f, 115f);
                e.Graphics.DrawString("   LED: " + f1.txtLED.Text + " / Serie:" + f1.txtSerie.Text, font4, Brushes.Black, 0f, 130f);
            }

            e.Graphics.DrawString("Operador:" + caixa, font2, Brushes.Black, 0f, 130f);
            e.Graphics.DrawString("Cliente:" + txtCliente.Text, font2, Brushes.Black, 0f, 145f);
            e.Graphics.DrawString("NIF:" + txtNif.Text, font2, Brushes.Black, 0f, 160f);
            e.Graphics.DrawString("Cod --  descrição", font2, Brushes.Black, 0f, 180f);
            e.Graphics.DrawString("Quanti x preco = subtotal", font2, Brushes.Black, 0f, 195f);
            e.Graphics.DrawLine(pen, 0, 210, 180, 210);
            int count = f1.dataGridView1.Rows.Count;
            double num3 = 0.0;

            int num4 = 215;
            for (int i = 0; i < count; i++)
            {
                string text = f1.dataGridView1.Rows[i].Cells[0].Value.ToString();
                string text2 = f1.dataGridView1.Rows[i].Cells[1].Value.ToString();
                float num5 = float.Parse(f1.dataGridView1.Rows[i].Cells[2].Value.ToString());
                double num6 = double.Parse(f1.dataGridView1.Rows[i].Cells[5].Value.ToString());
                double num7 = double.Parse(f1.dataGridView1.Rows[i].Cells[3].Value.ToString());
                float num8 = float.Parse(f1.dataGridView1.Rows[i].Cells[4].Value.ToString());
                int num9;
                if (Convert.ToBoolean(f1.dataGridView1.Rows[i].Cells[7].Value))
                {
                    num9 = 1;
                }
                else
                {
                    num9 = 0;
                }
                double num10 = double.Parse(f1.dataGridView1.Rows[i].Cells[6].Value.ToString());
                if (text2.Length > 36)
                {
                    e.Graphics.DrawString("#" + text2.Substring(0, 35), font3, Brushes.Black, 0f, num4);
                    e.Graphics.DrawString(" " + text2.Substring(35, text2.Length - 35), font3, Brushes.Black, 0f, num4 + 15);
                    e.Graphics.DrawString(text, font3, Brushes.Black, 0f, num4 + 30);
                    e.Graphics.DrawString("Preco ori:" + num7.ToString() + " des%:" + num8.ToString(), font3, Brushes.Black, 0f, num4 + 45);
                    e.Graphics.DrawString(num5.ToString() + "  X  " + num6.ToString() + "  = " + num10.ToString(), font3, Brushes.Black, 0f, num4 + 60);
                    if (IxneMex.Class6.isRempe)
                    {
                        e.Graphics.DrawString("(NA: 20)", font3, Brushes.Black, 0f, num4 + 75);
                        num3 += num7 * (double)num5;
                        num4 += 90;
                    }
                    else
                    {
                        if (num9 == 0)
                        {
                            e.Graphics.DrawString("(" + num.ToString() + "%iva: " + Math.Round(num10 - num10 / (1.0 + num), 0).ToString() + ")", font3, Brushes.Black, 0f, num4 + 75);
                            num3 += num7 * (double)num5;
                            num2 += Math.Round(num10 - num10 / (1.0 + num), 0);
                            num4 += 90;
                        }
                        else
                        {
                            e.Graphics.DrawString("(isento)", font3, Brushes.Black, 0f, num4 + 75);
                            num3 += num7 * (double)num5;
                            num4 += 90;
                        }
                    }

                }
                else
                {
                    e.Graphics.DrawString("#" + text2, font4, Brushes.Black, 0f, num4);
                    e.Graphics.DrawString(text, font3, Brushes.Black, 0f, num4 + 15);
                    e.Graphics.DrawString("Preco ori:" + num7.ToString() + " des%:" + num8.ToString(), font3, Brushes.Black, 0f, num4 + 30);
                    e.Graphics.DrawString(num5.ToString() + "  X  " + num6.ToString() + "  = " + num10.ToString(), font3, Brushes.Black, 0f, num4 + 45);
                    if (IxneMex.Class6.isRempe)
                    {
                        e.Graphics.DrawString("(isento N/A 20)", font3, Brushes.Black, 0f, num4 + 60);
                        num3 += num7 * (double)num5;
                        num4 += 75;
                    }
                    else
                    {
                        if (num9 == 0)
                        {
                            e.Graphics.DrawString("(" + num.ToString() + "%iva: " + Math.Round(num10 - num10 / (1.0 + num), 0).ToString() + ")", font3, Brushes.Black, 0f, num4 + 60);
                            num2 += Math.Round(num10 - num10 / (1.0 + num), 0);
                            num3 += num7 * (double)num5;
                            num4 += 75;
                        }
                        else
                        {
                            e.Graphics.DrawString("(isento)", font3, Brushes.Black, 0f, num4 + 60);
                            num3 += num7 * (double)num5;
                            num4 += 75;
                        }
                    }

                }
            }
            double num11 = num3 - double.Parse(f1.total.Text);
            Rectangle borden = new Rectangle(0, num4, 275, 75);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Far;
            format.LineAlignment = StringAlignment.Far;
            e.Graphics.DrawString("Total Liquido: " + (Math.Round(double.Parse(f1.total.Text)) - num2).ToString() + "$  \nImposto: " + num2.ToString() + "$  \n Total : " + Math.Round(double.Parse(f1.total.Text)).ToString() + "$  \nEntrega:" + entrega.Text + "$  \nTroco:" + troco.Text + "$  \n", font2, Brushes.Black, borden, format);
            num4 += 75;
            Rectangle neishen = new Rectangle(0, num4, 275, 120);
            StringFormat rotsen = new StringFormat();
            rotsen.Alignment = StringAlignment.Center;
            rotsen.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString("Tipo documento: Talao de Venda(Off modo) \nEMITIDO EM CONTINGÊNCIA OFF \n IUC___/_________ \n Pendente de Autorização  Este documento não confere direito a dedução de imposto, enquanto o  documento associado não for  transmitido e autorizado  pela Administração Fiscal.", font4, Brushes.Black, neishen, rotsen);
            num4 += 120;
            e.Graphics.DrawString("Processo pelo Computador", font3, Brushes.Black, 0f, num4);
            e.Graphics.DrawString("Data:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm"), font4, Brushes.Black, 0f, num4 + 15);
            e.Graphics.DrawString("From PC:" + array[0], font3, Brushes.Black, 0f, num4 + 30);
            e.Graphics.DrawLine(pen, 0, num4 + 45, 275, num4 + 45);
        }

        /// <summary>
        /// Enter searches customers by the trimmed name typed here. An open kehuShowLocal window is
        /// reused if there is one, otherwise a new one is created; its grid is filled through
        /// Class4.loadKehunameLocal.
        /// </summary>
        private void txtCliente_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                TopMost = false;
                if (Class2.checkFormOpen("kehuShowLocal"))
                {
                    kehuShowLocal kehuShowLocal = (kehuShowLocal)Application.OpenForms["kehuShowLocal"];
                    kehuShowLocal.Show();
                    Class4 class4 = new Class4();
                    class4.loadKehunameLocal(kehuShowLocal.dataGridView1, txtCliente.Text.Trim());
                    kehuShowLocal.BringToFront();
                }
                else
                {
                    kehuShowLocal kehuShowLocal2 = new kehuShowLocal();
                    kehuShowLocal2.Show();
                    Class4 class2 = new Class4();
                    class2.loadKehunameLocal(kehuShowLocal2.dataGridView1, txtCliente.Text.Trim());
                    kehuShowLocal2.BringToFront();
                }
            }
        }

        private void button15_Click(object sender, EventArgs e)
        {
            
        }

        private void txtCliente_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Cash payment: unchecks the other payment boxes, focuses entrega for typing and sets
        /// payway to "DINHEIRO". The amount already in entrega is left as it is.
        /// </summary>
        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox5.Checked)
            {
                checkBox9.Checked = false;
                checkBox3.Checked = false;
                checkBox6.Checked = false;
                checkBox4.Checked = false;
                entrega.Focus();
                payway.Text = "DINHEIRO";
            }
        }

        /// <summary>
        /// Non-cash payment: copying total into entrega makes entrega_TextChanged set troco to 0,
        /// so the confirm check passes without typing an amount.
        /// </summary>
        private void checkBox6_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox6.Checked)
            {
                checkBox9.Checked = false;
                checkBox3.Checked = false;
                checkBox4.Checked = false;
                checkBox5.Checked = false;
                entrega.Text = total.Text;
                payway.Text = "VINT4";
            }
        }

        /// <summary>
        /// Same as VINT4, recording "CHEQUE" as the payment way.
        /// </summary>
        private void checkBox3_CheckedChanged_1(object sender, EventArgs e)
        {
            if (checkBox3.Checked)
            {
                checkBox9.Checked = false;
                checkBox6.Checked = false;
                checkBox4.Checked = false;
                checkBox5.Checked = false;
                entrega.Text = total.Text;
                payway.Text = "CHEQUE";
            }
        }

        /// <summary>
        /// Same as VINT4, recording "TRANSFERÊNCIA" as the payment way.
        /// </summary>
        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox4.Checked)
            {
                checkBox9.Checked = false;
                checkBox3.Checked = false;
                checkBox5.Checked = false;
                checkBox6.Checked = false;
                entrega.Text = total.Text;
                payway.Text = "TRANSFERÊNCIA";
            }
        }

        /// <summary>
        /// Mixed payment: clears checkBox2 and the CHEQUE, TRANSFERÊNCIA and DINHEIRO boxes, opens
        /// mixpay with the total and fromlocalpay set, and then hides this form. Hide keeps the
        /// form and its fields alive while mixpay is open.
        /// </summary>
        private void checkBox9_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox9.Checked)
            {
                checkBox2.Checked = false;
                checkBox3.Checked=false;
                checkBox4.Checked=false;
                checkBox5.Checked=false;
                mixpay mixpay = new mixpay();
                mixpay.Show();
                mixpay.BringToFront();
                mixpay.txttotal.Text = total.Text;
                mixpay.fromlocalpay = true;
                Hide();
            }
        }

        /// <summary>
        /// Close button. Close raises L6_FormClosed, which shows L4 or f1 again as well, so the
        /// target form is shown twice and isfromL4 ends up false.
        /// </summary>
        private void button15_Click_1(object sender, EventArgs e)
        {
            if (isfromL4)
            {
                if (Class2.checkFormOpen("L4"))
                {
                    L4 l = (L4)Application.OpenForms["L4"];
                    l.Show();
                    l.BringToFront();
                    isfromL4 = false;
                    Close();
                    return;
                }
            }
            f1.Show();
            f1.BringToFront();
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It wires the keypad and quick-amount buttons to entrega, binds
        /// printDocument1 to printDocument5 to their PrintPage layouts, and starts with checkBox5
        /// checked and payway "DINHEIRO". The option boxes checkBox2, checkIva, checkNoPRINT,
        /// checkSmall, checkBox1 and quantiPrint are hidden, so only code or shortcuts change them.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(L6));
            button10 = new Button();
            button11 = new Button();
            button12 = new Button();
            button13 = new Button();
            button6 = new Button();
            button7 = new Button();
            button8 = new Button();
            button9 = new Button();
            button4 = new Button();
            button5 = new Button();
            button3 = new Button();
            button2 = new Button();
            tableLayoutPanel1 = new TableLayoutPanel();
            totaldesconto = new Label();
            label9 = new Label();
            totalsemdesconto = new Label();
            label3 = new Label();
            troco = new Label();
            label2 = new Label();
            entrega = new TextBox();
            label1 = new Label();
            total = new Label();
            label7 = new Label();
            button1 = new Button();
            printDialog1 = new PrintDialog();
            printDocument1 = new PrintDocument();
            printDocument2 = new PrintDocument();
            quantiPrint = new TextBox();
            label8 = new Label();
            printDocument3 = new PrintDocument();
            checkBox2 = new CheckBox();
            checkIva = new CheckBox();
            checkNoPRINT = new CheckBox();
            checkSmall = new CheckBox();
            txtNif = new TextBox();
            label4 = new Label();
            groupBox1 = new GroupBox();
            txtkehuid = new Label();
            txtCliente = new TextBox();
            label5 = new Label();
            txtLocal = new Label();
            txtNifloja = new Label();
            printDocument4 = new PrintDocument();
            ctbOffmodo = new CheckBox();
            button22 = new Button();
            button21 = new Button();
            button20 = new Button();
            button19 = new Button();
            button18 = new Button();
            button17 = new Button();
            button16 = new Button();
            checkBox1 = new CheckBox();
            printDocument5 = new PrintDocument();
            button14 = new Button();
            printDocument6 = new PrintDocument();
            checkBox9 = new CheckBox();
            checkBox5 = new CheckBox();
            checkBox4 = new CheckBox();
            checkBox3 = new CheckBox();
            checkBox6 = new CheckBox();
            payway = new Label();
            button15 = new Button();
            tableLayoutPanel1.SuspendLayout();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // button10
            button10.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            button10.ForeColor = Color.Blue;
            button10.Location = new Point(305, 385);
            button10.Name = "button10";
            button10.Size = new Size(64, 46);
            button10.TabIndex = 30;
            button10.Text = "X";
            button10.UseVisualStyleBackColor = true;
            button10.Click += button10_Click;
            // button11
            button11.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            button11.ForeColor = Color.Blue;
            button11.Location = new Point(235, 385);
            button11.Name = "button11";
            button11.Size = new Size(64, 46);
            button11.TabIndex = 29;
            button11.Text = "00";
            button11.UseVisualStyleBackColor = true;
            button11.Click += button11_Click;
            // button12
            button12.Font = new Font("Times New Roman", 15f, FontStyle.Regular, GraphicsUnit.Point, 0);
            button12.ForeColor = Color.Blue;
            button12.Location = new Point(165, 385);
            button12.Name = "button12";
            button12.Size = new Size(64, 46);
            button12.TabIndex = 28;
            button12.Text = "0";
            button12.UseVisualStyleBackColor = true;
            button12.Click += button12_Click;
            // button13
            button13.Font = new Font("Times New Roman", 15f, FontStyle.Regular, GraphicsUnit.Point, 0);
            button13.ForeColor = Color.Blue;
            button13.Location = new Point(95, 385);
            button13.Name = "button13";
            button13.Size = new Size(64, 46);
            button13.TabIndex = 27;
            button13.Text = "9";
            button13.UseVisualStyleBackColor = true;
            button13.Click += button13_Click;
            // button6
            button6.Font = new Font("Times New Roman", 15f, FontStyle.Regular, GraphicsUnit.Point, 0);
            button6.ForeColor = Color.Blue;
            button6.Location = new Point(305, 321);
            button6.Name = "button6";
            button6.Size = new Size(64, 46);
            button6.TabIndex = 26;
            button6.Text = "8";
            button6.UseVisualStyleBackColor = true;
            button6.Click += button6_Click;
            // button7
            button7.Font = new Font("Times New Roman", 15f, FontStyle.Regular, GraphicsUnit.Point, 0);
            button7.ForeColor = Color.Blue;
            button7.Location = new Point(235, 321);
            button7.Name = "button7";
            button7.Size = new Size(64, 46);
            button7.TabIndex = 25;
            button7.Text = "7";
            button7.UseVisualStyleBackColor = true;
            button7.Click += button7_Click;
            // button8
            button8.Font = new Font("Times New Roman", 15f, FontStyle.Regular, GraphicsUnit.Point, 0);
            button8.ForeColor = Color.Blue;
            button8.Location = new Point(165, 321);
            button8.Name = "button8";
            button8.Size = new Size(64, 46);
            button8.TabIndex = 24;
            button8.Text = "6";
            button8.UseVisualStyleBackColor = true;
            button8.Click += button8_Click;
            // button9
            button9.Font = new Font("Times New Roman", 15f, FontStyle.Regular, GraphicsUnit.Point, 0);
            button9.ForeColor = Color.Blue;
            button9.Location = new Point(95, 321);
            button9.Name = "button9";
            button9.Size = new Size(64, 46);
            button9.TabIndex = 23;
            button9.Text = "5";
            button9.UseVisualStyleBackColor = true;
            button9.Click += button9_Click;
            // button4
            button4.Font = new Font("Times New Roman", 15f, FontStyle.Regular, GraphicsUnit.Point, 0);
            button4.ForeColor = Color.Blue;
            button4.Location = new Point(305, 257);
            button4.Name = "button4";
            button4.Size = new Size(64, 46);
            button4.TabIndex = 22;
            button4.Text = "4";
            button4.UseVisualStyleBackColor = true;
            button4.Click += button4_Click;
            // button5
            button5.Font = new Font("Times New Roman", 15f, FontStyle.Regular, GraphicsUnit.Point, 0);
            button5.ForeColor = Color.Blue;
            button5.Location = new Point(235, 257);
            button5.Name = "button5";
            button5.Size = new Size(64, 46);
            button5.TabIndex = 21;
            button5.Text = "3";
            button5.UseVisualStyleBackColor = true;
            button5.Click += button5_Click;
            // button3
            button3.Font = new Font("Times New Roman", 15f, FontStyle.Regular, GraphicsUnit.Point, 0);
            button3.ForeColor = Color.Blue;
            button3.Location = new Point(165, 257);
            button3.Name = "button3";
            button3.Size = new Size(64, 46);
            button3.TabIndex = 20;
            button3.Text = "2";
            button3.UseVisualStyleBackColor = true;
            button3.Click += button3_Click;
            // button2
            button2.Font = new Font("Times New Roman", 15f, FontStyle.Regular, GraphicsUnit.Point, 0);
            button2.ForeColor = Color.Blue;
            button2.Location = new Point(95, 257);
            button2.Name = "button2";
            button2.Size = new Size(64, 46);
            button2.TabIndex = 19;
            button2.Text = "1";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            // tableLayoutPanel1
            tableLayoutPanel1.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 41.83007f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 58.16993f));
            tableLayoutPanel1.Controls.Add(totaldesconto, 1, 1);
            tableLayoutPanel1.Controls.Add(label9, 0, 1);
            tableLayoutPanel1.Controls.Add(totalsemdesconto, 1, 0);
            tableLayoutPanel1.Controls.Add(label3, 0, 4);
            tableLayoutPanel1.Controls.Add(troco, 1, 4);
            tableLayoutPanel1.Controls.Add(label2, 0, 3);
            tableLayoutPanel1.Controls.Add(entrega, 1, 3);
            tableLayoutPanel1.Controls.Add(label1, 0, 2);
            tableLayoutPanel1.Controls.Add(total, 1, 2);
            tableLayoutPanel1.Controls.Add(label7, 0, 0);
            tableLayoutPanel1.Location = new Point(113, 33);
            tableLayoutPanel1.Margin = new Padding(3, 4, 3, 4);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 5;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 56.84211f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 43.15789f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 28f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            tableLayoutPanel1.Size = new Size(307, 174);
            tableLayoutPanel1.TabIndex = 18;
            // totaldesconto
            totaldesconto.Anchor = AnchorStyles.Right;
            totaldesconto.AutoSize = true;
            totaldesconto.Location = new Point(288, 49);
            totaldesconto.Name = "totaldesconto";
            totaldesconto.Size = new Size(15, 14);
            totaldesconto.TabIndex = 17;
            totaldesconto.Text = "0";
            // label9
            label9.AutoSize = true;
            label9.Location = new Point(4, 41);
            label9.Name = "label9";
            label9.Size = new Size(71, 14);
            label9.TabIndex = 17;
            label9.Text = "Desconto:";
            // totalsemdesconto
            totalsemdesconto.Anchor = AnchorStyles.Right;
            totalsemdesconto.AutoSize = true;
            totalsemdesconto.Location = new Point(288, 13);
            totalsemdesconto.Name = "totalsemdesconto";
            totalsemdesconto.Size = new Size(15, 14);
            totalsemdesconto.TabIndex = 17;
            totalsemdesconto.Text = "0";
            // label3
            label3.AutoSize = true;
            label3.Location = new Point(4, 144);
            label3.Name = "label3";
            label3.Size = new Size(40, 14);
            label3.TabIndex = 2;
            label3.Text = "Troco";
            // troco
            troco.Anchor = AnchorStyles.Right;
            troco.AutoSize = true;
            troco.Font = new Font("Times New Roman", 15f, FontStyle.Regular, GraphicsUnit.Point, 0);
            troco.Location = new Point(283, 147);
            troco.Name = "troco";
            troco.Size = new Size(20, 22);
            troco.TabIndex = 4;
            troco.Text = "0";
            // label2
            label2.AutoSize = true;
            label2.Location = new Point(4, 103);
            label2.Name = "label2";
            label2.Size = new Size(62, 14);
            label2.TabIndex = 1;
            label2.Text = "Entrega:";
            // entrega
            entrega.Dock = DockStyle.Fill;
            entrega.Font = new Font("Verdana", 15f, FontStyle.Bold, GraphicsUnit.Point, 0);
            entrega.Location = new Point(132, 106);
            entrega.Name = "entrega";
            entrega.Size = new Size(171, 32);
            entrega.TabIndex = 0;
            entrega.TextAlign = HorizontalAlignment.Right;
            entrega.TextChanged += entrega_TextChanged;
            entrega.KeyUp += entrega_KeyUp;
            // label1
            label1.AutoSize = true;
            label1.Location = new Point(4, 72);
            label1.Name = "label1";
            label1.Size = new Size(42, 14);
            label1.TabIndex = 0;
            label1.Text = "Total:";
            // total
            total.Anchor = AnchorStyles.Right;
            total.AutoSize = true;
            total.Font = new Font("Verdana", 15f, FontStyle.Bold, GraphicsUnit.Point, 0);
            total.Location = new Point(277, 74);
            total.Name = "total";
            total.Size = new Size(26, 25);
            total.TabIndex = 3;
            total.Text = "0";
            // label7
            label7.AutoSize = true;
            label7.Location = new Point(4, 1);
            label7.Name = "label7";
            label7.Size = new Size(65, 14);
            label7.TabIndex = 17;
            label7.Text = "Subtotal:";
            // button1
            button1.BackColor = Color.IndianRed;
            button1.FlatAppearance.BorderSize = 0;
            button1.FlatStyle = FlatStyle.Flat;
            button1.Font = new Font("Verdana", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            button1.ForeColor = Color.White;
            button1.Location = new Point(467, 385);
            button1.Margin = new Padding(3, 4, 3, 4);
            button1.Name = "button1";
            button1.Size = new Size(178, 46);
            button1.TabIndex = 17;
            button1.Text = "Ok print";
            button1.UseVisualStyleBackColor = false;
            button1.Click += button1_Click;
            // printDialog1
            printDialog1.UseEXDialog = true;
            // printDocument1
            printDocument1.PrintPage += printDocument1_PrintPage;
            // printDocument2
            printDocument2.PrintPage += PrintDocument2_PrintPage;
            // quantiPrint
            quantiPrint.Location = new Point(362, 493);
            quantiPrint.Name = "quantiPrint";
            quantiPrint.Size = new Size(58, 22);
            quantiPrint.TabIndex = 34;
            quantiPrint.Text = "1";
            quantiPrint.Visible = false;
            quantiPrint.TextChanged += quantiPrint_TextChanged;
            // label8
            label8.AutoSize = true;
            label8.Location = new Point(271, 496);
            label8.Name = "label8";
            label8.Size = new Size(76, 14);
            label8.TabIndex = 35;
            label8.Text = "quantiPrint";
            label8.Visible = false;
            // printDocument3
            printDocument3.PrintPage += PrintDocument3_PrintPage;
            // checkBox2
            checkBox2.AutoSize = true;
            checkBox2.Location = new Point(559, 479);
            checkBox2.Name = "checkBox2";
            checkBox2.Size = new Size(119, 18);
            checkBox2.TabIndex = 36;
            checkBox2.Text = "80MM PRINTER";
            checkBox2.UseVisualStyleBackColor = true;
            checkBox2.Visible = false;
            checkBox2.CheckedChanged += checkBox2_CheckedChanged;
            // checkIva
            checkIva.AutoSize = true;
            checkIva.Location = new Point(559, 503);
            checkIva.Name = "checkIva";
            checkIva.Size = new Size(44, 18);
            checkIva.TabIndex = 37;
            checkIva.Text = "iva";
            checkIva.UseVisualStyleBackColor = true;
            checkIva.Visible = false;
            // checkNoPRINT
            checkNoPRINT.AutoSize = true;
            checkNoPRINT.Location = new Point(559, 524);
            checkNoPRINT.Name = "checkNoPRINT";
            checkNoPRINT.Size = new Size(75, 18);
            checkNoPRINT.TabIndex = 38;
            checkNoPRINT.Text = "no print";
            checkNoPRINT.UseVisualStyleBackColor = true;
            checkNoPRINT.Visible = false;
            checkNoPRINT.CheckedChanged += CheckBox3_CheckedChanged;
            // checkSmall
            checkSmall.AutoSize = true;
            checkSmall.Location = new Point(559, 455);
            checkSmall.Name = "checkSmall";
            checkSmall.Size = new Size(113, 18);
            checkSmall.TabIndex = 39;
            checkSmall.Text = "no Simplifique";
            checkSmall.UseVisualStyleBackColor = true;
            checkSmall.Visible = false;
            checkSmall.CheckedChanged += CheckSmall_CheckedChanged;
            // txtNif
            txtNif.Location = new Point(217, 74);
            txtNif.Name = "txtNif";
            txtNif.Size = new Size(275, 22);
            txtNif.TabIndex = 41;
            // label4
            label4.AutoSize = true;
            label4.ForeColor = Color.Black;
            label4.Location = new Point(122, 21);
            label4.Name = "label4";
            label4.Size = new Size(56, 14);
            label4.TabIndex = 42;
            label4.Text = "Cliente:";
            // groupBox1
            groupBox1.BackColor = Color.FromArgb(224, 224, 224);
            groupBox1.Controls.Add(txtkehuid);
            groupBox1.Controls.Add(txtCliente);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(txtNif);
            groupBox1.Dock = DockStyle.Bottom;
            groupBox1.Location = new Point(0, 556);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(784, 108);
            groupBox1.TabIndex = 43;
            groupBox1.TabStop = false;
            groupBox1.Text = "input keyword and press ENTER PA PESQUISA";
            // txtkehuid
            txtkehuid.AutoSize = true;
            txtkehuid.ForeColor = Color.Black;
            txtkehuid.Location = new Point(509, 18);
            txtkehuid.Name = "txtkehuid";
            txtkehuid.Size = new Size(21, 14);
            txtkehuid.TabIndex = 50;
            txtkehuid.Text = "ID";
            // txtCliente
            txtCliente.Location = new Point(217, 18);
            txtCliente.Multiline = true;
            txtCliente.Name = "txtCliente";
            txtCliente.ScrollBars = ScrollBars.Vertical;
            txtCliente.Size = new Size(275, 35);
            txtCliente.TabIndex = 49;
            txtCliente.TextChanged += txtCliente_TextChanged;
            txtCliente.KeyUp += txtCliente_KeyUp;
            // label5
            label5.AutoSize = true;
            label5.ForeColor = Color.Black;
            label5.Location = new Point(124, 77);
            label5.Name = "label5";
            label5.Size = new Size(33, 14);
            label5.TabIndex = 43;
            label5.Text = "NIF:";
            // txtLocal
            txtLocal.AutoSize = true;
            txtLocal.Location = new Point(25, 528);
            txtLocal.Name = "txtLocal";
            txtLocal.Size = new Size(48, 14);
            txtLocal.TabIndex = 45;
            txtLocal.Text = "LOCAL";
            // txtNifloja
            txtNifloja.AutoSize = true;
            txtNifloja.Location = new Point(25, 504);
            txtNifloja.Name = "txtNifloja";
            txtNifloja.Size = new Size(28, 14);
            txtNifloja.TabIndex = 44;
            txtNifloja.Text = "NIF";
            // printDocument4
            printDocument4.PrintPage += printDocument4_PrintPage;
            // ctbOffmodo
            ctbOffmodo.AutoSize = true;
            ctbOffmodo.Location = new Point(99, 455);
            ctbOffmodo.Name = "ctbOffmodo";
            ctbOffmodo.Size = new Size(137, 18);
            ctbOffmodo.TabIndex = 46;
            ctbOffmodo.Text = "modo off(Efatura)";
            ctbOffmodo.UseVisualStyleBackColor = true;
            ctbOffmodo.CheckedChanged += ctbOffmodo_CheckedChanged;
            // button22
            button22.Font = new Font("Verdana", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
            button22.ForeColor = Color.Black;
            button22.Location = new Point(375, 258);
            button22.Name = "button22";
            button22.Size = new Size(86, 45);
            button22.TabIndex = 54;
            button22.Text = "50";
            button22.UseVisualStyleBackColor = true;
            button22.Click += button22_Click;
            // button21
            button21.Font = new Font("Verdana", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
            button21.ForeColor = Color.Black;
            button21.Location = new Point(467, 258);
            button21.Name = "button21";
            button21.Size = new Size(86, 46);
            button21.TabIndex = 53;
            button21.Text = "100";
            button21.UseVisualStyleBackColor = true;
            button21.Click += button21_Click;
            // button20
            button20.Font = new Font("Verdana", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
            button20.ForeColor = Color.Black;
            button20.Location = new Point(560, 258);
            button20.Name = "button20";
            button20.Size = new Size(86, 45);
            button20.TabIndex = 52;
            button20.Text = "200";
            button20.UseVisualStyleBackColor = true;
            button20.Click += button20_Click;
            // button19
            button19.Font = new Font("Verdana", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
            button19.ForeColor = Color.Black;
            button19.Location = new Point(375, 321);
            button19.Name = "button19";
            button19.Size = new Size(86, 46);
            button19.TabIndex = 51;
            button19.Text = "500";
            button19.UseVisualStyleBackColor = true;
            button19.Click += button19_Click;
            // button18
            button18.Font = new Font("Verdana", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
            button18.ForeColor = Color.Black;
            button18.Location = new Point(467, 322);
            button18.Name = "button18";
            button18.Size = new Size(86, 46);
            button18.TabIndex = 50;
            button18.Text = "1000";
            button18.UseVisualStyleBackColor = true;
            button18.Click += button18_Click;
            // button17
            button17.Font = new Font("Verdana", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
            button17.ForeColor = Color.Black;
            button17.Location = new Point(560, 322);
            button17.Name = "button17";
            button17.Size = new Size(86, 45);
            button17.TabIndex = 49;
            button17.Text = "2000";
            button17.UseVisualStyleBackColor = true;
            button17.Click += button17_Click;
            // button16
            button16.Font = new Font("Verdana", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
            button16.ForeColor = Color.Black;
            button16.Location = new Point(375, 385);
            button16.Name = "button16";
            button16.Size = new Size(86, 46);
            button16.TabIndex = 48;
            button16.Text = "5000";
            button16.UseVisualStyleBackColor = true;
            button16.Click += button16_Click;
            // checkBox1
            checkBox1.AutoSize = true;
            checkBox1.Enabled = false;
            checkBox1.Location = new Point(274, 455);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new Size(76, 18);
            checkBox1.TabIndex = 55;
            checkBox1.Text = "Rempe?";
            checkBox1.UseVisualStyleBackColor = true;
            checkBox1.Visible = false;
            checkBox1.CheckedChanged += checkBox1_CheckedChanged;
            // printDocument5
            printDocument5.PrintPage += printDocument5_PrintPage;
            // button14
            button14.BackgroundImage = Properties.Resources.configuration_config_system_1540;
            button14.BackgroundImageLayout = ImageLayout.Zoom;
            button14.Location = new Point(502, 455);
            button14.Name = "button14";
            button14.Size = new Size(46, 43);
            button14.TabIndex = 47;
            button14.UseVisualStyleBackColor = true;
            button14.Click += button14_Click;
            // checkBox9
            checkBox9.AutoSize = true;
            checkBox9.BackColor = Color.MediumOrchid;
            checkBox9.Font = new Font("Verdana", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
            checkBox9.ForeColor = Color.Black;
            checkBox9.Location = new Point(485, 200);
            checkBox9.Name = "checkBox9";
            checkBox9.Size = new Size(161, 21);
            checkBox9.TabIndex = 71;
            checkBox9.Text = "misto pagamento";
            checkBox9.UseVisualStyleBackColor = false;
            checkBox9.CheckedChanged += checkBox9_CheckedChanged;
            // checkBox5
            checkBox5.AutoSize = true;
            checkBox5.BackColor = Color.FromArgb(255, 255, 128);
            checkBox5.Checked = true;
            checkBox5.CheckState = CheckState.Checked;
            checkBox5.Font = new Font("Verdana", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
            checkBox5.ForeColor = Color.Black;
            checkBox5.Location = new Point(485, 34);
            checkBox5.Name = "checkBox5";
            checkBox5.Size = new Size(101, 21);
            checkBox5.TabIndex = 70;
            checkBox5.Text = "DINHERO";
            checkBox5.UseVisualStyleBackColor = false;
            checkBox5.CheckedChanged += checkBox5_CheckedChanged;
            // checkBox4
            checkBox4.AutoSize = true;
            checkBox4.BackColor = Color.FromArgb(128, 128, 255);
            checkBox4.Font = new Font("Verdana", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
            checkBox4.ForeColor = Color.Black;
            checkBox4.Location = new Point(485, 157);
            checkBox4.Name = "checkBox4";
            checkBox4.Size = new Size(161, 21);
            checkBox4.TabIndex = 69;
            checkBox4.Text = "TRANSFERÊNCIA";
            checkBox4.UseVisualStyleBackColor = false;
            checkBox4.CheckedChanged += checkBox4_CheckedChanged;
            // checkBox3
            checkBox3.AutoSize = true;
            checkBox3.BackColor = Color.FromArgb(128, 255, 128);
            checkBox3.Font = new Font("Verdana", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
            checkBox3.ForeColor = Color.Black;
            checkBox3.Location = new Point(485, 115);
            checkBox3.Name = "checkBox3";
            checkBox3.Size = new Size(92, 21);
            checkBox3.TabIndex = 68;
            checkBox3.Text = "CHEQUE";
            checkBox3.UseVisualStyleBackColor = false;
            checkBox3.CheckedChanged += checkBox3_CheckedChanged_1;
            // checkBox6
            checkBox6.AutoSize = true;
            checkBox6.BackColor = Color.FromArgb(255, 128, 128);
            checkBox6.Font = new Font("Verdana", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
            checkBox6.ForeColor = Color.Black;
            checkBox6.Location = new Point(485, 73);
            checkBox6.Name = "checkBox6";
            checkBox6.Size = new Size(77, 21);
            checkBox6.TabIndex = 67;
            checkBox6.Text = "VINT4";
            checkBox6.UseVisualStyleBackColor = false;
            checkBox6.CheckedChanged += checkBox6_CheckedChanged;
            // payway
            payway.AutoSize = true;
            payway.Location = new Point(112, 225);
            payway.Name = "payway";
            payway.Size = new Size(70, 14);
            payway.TabIndex = 72;
            payway.Text = "DINHEIRO";
            // button15
            button15.Font = new Font("Verdana", 18f, FontStyle.Regular, GraphicsUnit.Point, 0);
            button15.ForeColor = Color.Black;
            button15.Location = new Point(711, 1);
            button15.Name = "button15";
            button15.Size = new Size(73, 59);
            button15.TabIndex = 73;
            button15.Text = "X";
            button15.UseVisualStyleBackColor = true;
            button15.Click += button15_Click_1;
            // L6
            AutoScaleDimensions = new SizeF(8f, 14f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(64, 64, 64);
            ClientSize = new Size(784, 664);
            ControlBox = false;
            Controls.Add(button15);
            Controls.Add(payway);
            Controls.Add(checkBox9);
            Controls.Add(checkBox5);
            Controls.Add(checkBox4);
            Controls.Add(checkBox3);
            Controls.Add(checkBox6);
            Controls.Add(checkBox1);
            Controls.Add(button22);
            Controls.Add(txtLocal);
            Controls.Add(button21);
            Controls.Add(button14);
            Controls.Add(button20);
            Controls.Add(txtNifloja);
            Controls.Add(button19);
            Controls.Add(button18);
            Controls.Add(button17);
            Controls.Add(button16);
            Controls.Add(ctbOffmodo);
            Controls.Add(groupBox1);
            Controls.Add(checkSmall);
            Controls.Add(checkNoPRINT);
            Controls.Add(checkIva);
            Controls.Add(checkBox2);
            Controls.Add(label8);
            Controls.Add(quantiPrint);
            Controls.Add(button10);
            Controls.Add(button11);
            Controls.Add(button12);
            Controls.Add(button13);
            Controls.Add(button6);
            Controls.Add(button7);
            Controls.Add(button8);
            Controls.Add(button9);
            Controls.Add(button4);
            Controls.Add(button5);
            Controls.Add(button3);
            Controls.Add(button2);
            Controls.Add(tableLayoutPanel1);
            Controls.Add(button1);
            Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            Margin = new Padding(4, 3, 4, 3);
            Name = "L6";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = " F2 no print，ENTER print";
            TopMost = true;
            FormClosed += L6_FormClosed;
            Load += L6_Load;
            KeyUp += L6_KeyUp;
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
