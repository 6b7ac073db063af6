/*
 * Event handlers for the main sales form: menu items and buttons open other forms or bring an open
 * one to the front, three checkboxes switch between discount modes, and each mode change
 * recalculates the grid through `c1.contazhu`. Many handlers first call `chaoqiTishi`, which reads
 * `Class2.daypass`, warns about the expired period, and returns true when the action must be
 * blocked. Invoice actions read `total.Text` and `id.Text` before they open `ProformaCria` or
 * `Form17`, and `isnewFRE` records which path was taken. A timer runs a one-time start-up routine
 * that connects to SignalR, loads stored settings into static fields of `Class2`, `Class6` and
 * `ClassPdfprint`, and then disposes of itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxneMex
{
    public partial class zhu : Form
    {

        private void setup设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // When `chaoqiTishi` returns true the empty branch runs and nothing opens. Many
            // handlers below use the same guard, so an expired period past its grace days blocks
            // them all.
            if (chaoqiTishi())
            {
            }
            else
            {
                Form7 ggg = new Form7();
                ggg.Show();
            }
        }

        private void FACTURAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (chaoqiTishi())
            {
            }
            else
            {
                // An empty sale is detected only by the exact text "0" in `total`. Any other text
                // goes on to `printnow`.
                if (total.Text == "0")
                {
                    // With no sale, the invoice form is reused if it is already open.
                    // `Application.OpenForms` is looked up by the form's `Name`, and
                    // `checkFormOpen` is checked first so the cast never sees a missing form.
                    if (class4.checkFormOpen("Form17"))
                    {
                        Form17 pp = (Form17)System.Windows.Forms.Application.OpenForms["Form17"];
                        pp.Show();
                        pp.BringToFront();
                        // The reused form runs its own `Button2_Click` first, and only then are
                        // the customer, phone and nif boxes cleared. A new `Form17` starts with
                        // its designer defaults and needs no reset.
                        pp.Button2_Click(sender, e);
                        pp.cliente.Text = "";
                        pp.tel.Text = "";
                        pp.nif.Text = "";
                    }
                    else
                    {
                        Form17 rrr = new Form17();
                        rrr.Show();
                    }
                    // On both exits of the empty-sale path `isnewFRE` is false. The non-empty path
                    // below sets it to true before `printnow`, so `button21_Click`'s earlier
                    // assignment is always overwritten here.
                    isnewFRE = false;
                    return;
                }

                isnewFRE = true;
                printnow();
            }
        }
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                // Unchecking checkVIPpro here re-enters checkVIPpro_CheckedChanged, which sets
                // checkBox1 to true unless points mode is on. This box is already true, so no
                // further change event fires.
                checkVIPpro.Checked = false;
                checkjifen.Checked = false;
                c1.contazhu(true);
            }
            else
            {
                // Leaving this mode writes 0 into column 4 of every grid row before the
                // recalculation. On an empty grid the loop runs zero times and only the
                // recalculation happens.
                int reslhang = dataGridView1.Rows.Count;
                for (int lhang = 0; lhang < reslhang; lhang++)
                {
                    dataGridView1.Rows[lhang].Cells[4].Value = 0;
                }

                c1.contazhu(false);
            }
        }

        private void Button13_Click(object sender, EventArgs e)
        {
            // The pro-forma window is a single instance. An open one is raised and `isfromwait` is
            // reset to false; otherwise a new one is created.
            if (c1.checkFormOpen("PROFORMA"))
            {
                PROFORMA f = (PROFORMA)System.Windows.Forms.Application.OpenForms["PROFORMA"];
                f.BringToFront();
                f.Show();
                f.isfromwait = false;
            }
            else
            {
                PROFORMA fn = new PROFORMA();
                fn.Show();
                // The new window is pinned to the top-right of the primary screen's working area.
                // For example, with a 1920-pixel-wide working area and a 400-pixel-wide form, x =
                // 1920 − 400 = 1520 and y = 0.
                int w = Screen.PrimaryScreen.WorkingArea.Width;
                int h = fn.Width;
                fn.Location = new System.Drawing.Point((w - h), 0);
            }

        }

        private void 账号管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void Button14_Click(object sender, EventArgs e)
        {
            // With no rows there is nothing to clear, so no confirmation is shown and focus goes
            // straight back to the input box.
            int res = dataGridView1.Rows.Count;
            if (res == 0)
            {
                textBox1.Focus();
                return;
            }

            // The Portuguese prompt is the default. The Chinese one replaces it only when
            // `class4.getYuyan()` returns "2".
            string tishi1 = "Quer limpa tudo?";
            if (class4.getYuyan() == "2")
            {
                tishi1 = "要删除全部吗？";
            }
            DialogResult dr = MessageBox.Show(tishi1, "DELETE", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                // Clearing the rows also resets `shujuDuijie.fromOut` to false. Answering No
                // leaves both unchanged, and focus returns to `textBox1` either way.
                dataGridView1.Rows.Clear();
                shujuDuijie.fromOut = false;
            }
            textBox1.Focus();
        }

        public void XIAOXI_Click(object sender, EventArgs e)
        {
            // A zero result from `Class3.xiaoxi` for this `empresaid` hides the `XIAOXI` control
            // instead of opening the `XIAOXI` form. Any other value opens a new form on each
            // click.
            Class3 cm = new Class3();
            if (cm.xiaoxi(empresaid.Text) == 0)
            {
                XIAOXI.Visible = false;
            }
            else
            {
                XIAOXI f = new XIAOXI();
                f.Show();
            }
        }

        private void Message技术服务ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the exact role text "Caixa" is refused. Every other value of `zhiwei.Text`
            // opens the form.
            if (zhiwei.Text == "Caixa")
            {
                MessageBox.Show("sorry,Gerente only,you have no right");
            }
            else
            {
                XIAOXI f = new XIAOXI();
                f.Show();
            }
        }

        private void 房间管理RoomControlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form20 f = new Form20();
            f.Show();
        }

        private void Button15_Click(object sender, EventArgs e)
        {
            // A reused `chen` window has `gongjin` cleared and focus put in its `TextBox1`. A new
            // one is pinned to the top-right corner in the same way as the pro-forma window.
            if (class4.checkFormOpen("chen"))
            {
                chen f = (chen)System.Windows.Forms.Application.OpenForms["chen"];
                f.BringToFront();
                f.gongjin.Text = "";
                f.Show();
                f.TextBox1.Focus();
            }
            else
            {
                chen fn = new chen();
                fn.Show();
                int w = Screen.PrimaryScreen.WorkingArea.Width;
                int h = fn.Width;
                fn.Location = new System.Drawing.Point((w - h), 0);
            }
        }

        private void History历史记录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (chaoqiTishi())
            {
            }
            else
            {
                // When `Class2.estoqueRight` is false, nothing happens and no message is shown.
                if (Class2.estoqueRight)
                {
                    History fff = new History();
                    fff.Show();
                }
            }
        }

        private void CheckBox2_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void Label4_Click(object sender, EventArgs e)
        {

        }

        private void Label4_TextChanged(object sender, EventArgs e)
        {
            // Any change to `Label4`'s text triggers a recalculation with true, whatever state
            // `checkBox1` is in.
            c1.contazhu(true);
        }

        private void TextBox1_Leave(object sender, EventArgs e)
        {
            // Placeholder text for the search box. It is shown in grey only when the box is left
            // empty, and its language follows `Class4.isZhongwen`.
            if (Class4.isZhongwen)
            {
                if (textBox1.Text.Length == 0)
                {
                    textBox1.Text = "输入条码或关键字";
                    textBox1.ForeColor = SystemColors.GrayText;
                }
            }
            else
            {
                if (textBox1.Text.Length == 0)
                {
                    textBox1.Text = "Código de barras ou keywords";
                    textBox1.ForeColor = SystemColors.GrayText;
                }
            }

        }

        private void TextBox1_Enter(object sender, EventArgs e)
        {
            if (Class4.isZhongwen)
            {
                // The box is cleared on entry only when its text equals the placeholder for the
                // current language, so text the user typed survives focus changes.
                if (textBox1.Text == "输入条码或关键字")
                {
                    textBox1.Text = "";
                    textBox1.ForeColor = SystemColors.WindowText;
                }
            }
            else
            {
                if (textBox1.Text == "Código de barras ou keywords")
                {
                    textBox1.Text = "";
                    textBox1.ForeColor = SystemColors.WindowText;
                }
            }

        }

        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void 统计ToolStripMenuItem_Click(object sender, EventArgs e)
        {


        }

        private void textBox2_Leave(object sender, EventArgs e)
        {
            // `textBox2` uses a single bilingual placeholder, so unlike `textBox1` it does not
            // depend on the language flag.
            if (textBox2.Text.Length == 0)
            {
                textBox2.Text = "Input so preço 输入价格";
                textBox2.ForeColor = SystemColors.GrayText;
            }
        }

        private void textBox2_Enter(object sender, EventArgs e)
        {
            if (textBox2.Text == "Input so preço 输入价格")
            {
                textBox2.Text = "";
                textBox2.ForeColor = SystemColors.WindowText;
            }
        }

        private void textBox2_MouseHover(object sender, EventArgs e)
        {

        }

        private void textBox2_MouseLeave(object sender, EventArgs e)
        {

        }

        private void label6_MouseHover(object sender, EventArgs e)
        {
            // `tableLayoutPanel3` is visible only while the pointer is over `label6`. Leaving the
            // label hides it again.
            tableLayoutPanel3.Visible = true;
        }

        private void label6_MouseLeave(object sender, EventArgs e)
        {
            tableLayoutPanel3.Visible = false;
        }

        private void button16_Click(object sender, EventArgs e)
        {
        }

        private void panel1_MouseHover(object sender, EventArgs e)
        {

        }

        private void panel1_MouseLeave(object sender, EventArgs e)
        {

        }

        private void label12_Click(object sender, EventArgs e)
        {
            // Closing the panel resets the discount state: `c6.UpdatelabelPath` is called with "0"
            // and "desconto", then all three mode boxes are unchecked.
            if (panel1.Visible)
            {
                panel1.Visible = false;
                label12.Text = "三";

                c6.UpdatelabelPath("0", "desconto", 0);
                // The order matters. Unchecking `checkjifen` first means that, when unchecking
                // `checkVIPpro` fires its handler, `checkjifen` is already false, so `checkBox1`
                // gets turned on. The next line then turns it off again, and that fires its
                // zeroing branch.
                checkjifen.Checked = false;
                checkVIPpro.Checked = false;
                checkBox1.Checked = false;
            }
            else
            {
                panel1.Visible = true;
                label12.Text = "X";
            }
            textBox1.Focus();
        }

        private void label12_MouseHover(object sender, EventArgs e)
        {
            // Hovering opens the panel like a click does, but it runs none of the reset done when
            // the panel is closed.
            panel1.Visible = true;
            label12.Text = "X";
        }

        private void button17_Click(object sender, EventArgs e)
        {
        }

        private void volorLojaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A `softwareQuanxian` of 1 blocks this function for everyone with a
            // language-dependent message. Other levels continue to the admin check.
            if (Class2.softwareQuanxian == 1)
            {
                if (Class4.isZhongwen)
                {
                    MessageBox.Show("您是基础版本用户，该功能只对普通版本和高级版本用户开放，请联系技术人员升级开通！");
                }
                else
                {
                    MessageBox.Show("Você é um usuário da versão básica, esta função está disponível apenas para usuários da versão normal e da versão avançada, entre em contato com a equipe técnica para atualizar e abri-la!");
                }
            }
            else
            {
                // Only the operator "admin" gets past this point, and the expiry guard is checked
                // after the admin check.
                if (operador.Text == "admin")
                {
                    if (chaoqiTishi())
                    {
                        return;
                    }

                    DownloadR2 dr = new DownloadR2();
                    dr.Show();
                    // After one successful open the menu item stays disabled. Nothing in these
                    // handlers enables it again.
                    volorLojaToolStripMenuItem.Enabled = false;
                }
                else
                {
                    MessageBox.Show("gerente only!");
                }
            }
        }

        private void contaCaixaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (chaoqiTishi())
            {
            }
            else
            {
                TongjiCaixa f = new TongjiCaixa();
                f.Show();
            }
        }

        private void 分店ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (chaoqiTishi())
            {
            }
            else
            {
                FendianP f = new FendianP();
                f.Show();
            }
        }

        private void textBox1_Click(object sender, EventArgs e)
        {
            textBox2.Visible = false;
        }

        private void label18_Click(object sender, EventArgs e)
        {
            textBox1.Visible = true;
            label18.Visible = false;
        }

        private void tableLayoutPanel4_MouseHover(object sender, EventArgs e)
        {
            // The window title is used as a hint. The Portuguese text is set first, and the
            // Chinese text replaces it when `getYuyan` returns "2".
            this.Text = "nao vai calculado se preco de comprar fica zero!";
            if (class4.getYuyan() == "2")
            {
                this.Text = "如果进价为0，则不纳入计算！";
            }
        }

        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            // Only "admin" can toggle grid column 8 together with `tableLayoutPanel4`. For any
            // other operator the checkbox hides itself on the first change, and the column's
            // visibility is left as it was.
            if (operador.Text == "admin")
            {
                if (checkBox5.Checked)
                {
                    dataGridView1.Columns[8].Visible = true;
                    tableLayoutPanel4.Visible = true;
                }
                else
                {
                    dataGridView1.Columns[8].Visible = false;
                    tableLayoutPanel4.Visible = false;
                }
            }
            else
            {
                checkBox5.Visible = false;
            }
        }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Char 13 (carriage return) is marked as handled, so the text box does not process
            // Enter as a typed key.
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
            }
        }

        private void checkjifen_CheckedChanged(object sender, EventArgs e)
        {
            // Entering points mode unchecks the other two boxes. If `checkBox1` was on, its
            // handler runs the zeroing branch. The VIP handler does nothing more because
            // `checkjifen` is already true. Then a final recalculation runs with false.
            if (checkjifen.Checked)
            {
                checkBox1.Checked = false;
                checkVIPpro.Checked = false;
                c1.contazhu(false);
            }
            else
            {
                // On leaving points mode, column 4 of every row is zeroed. The recalculation then
                // follows whatever state `checkBox1` is in.
                int reslhang = dataGridView1.Rows.Count;
                for (int lhang = 0; lhang < reslhang; lhang++)
                {
                    dataGridView1.Rows[lhang].Cells[4].Value = 0;
                }

                if (checkBox1.Checked)
                {
                    c1.contazhu(true);
                }
                else
                {
                    c1.contazhu(false);
                }
            }
        }

        private void button17_Click_1(object sender, EventArgs e)
        {
            Solution f = new Solution();
            f.Show();
        }

        /// <summary>
        /// Checking VIP unchecks checkBox1. Unchecking VIP checks checkBox1, which fires that box's
        /// recalculation, unless points mode (checkjifen) is on; then both stay off.
        /// </summary>
        private void checkVIPpro_CheckedChanged(object sender, EventArgs e)
        {
            if (checkVIPpro.Checked)
            {
                checkBox1.Checked = false;
            }
            else if (!checkjifen.Checked)
            {
                checkBox1.Checked = true;
            }
        }

        private void 员工管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (chaoqiTishi())
            {
            }
            else
            {
                Worker f = new Worker();
                f.Show();
            }
        }

        private void compartilhaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // When `c7.pathShare` returns "0` for this `fendianid`, the sharing form is not
            // opened. Answering Yes opens `Form7` on `tabPage8`, and either answer returns.
            if (c7.pathShare(fendianid.Text) == "0")
            {
                DialogResult dr = MessageBox.Show("this function only for FABRICA!", "", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    Form7 ff = new Form7();
                    ff.Show();
                    ff.tabControl1.SelectedTab = ff.tabPage8;
                }
                return;
            }

            SharePasta f = new SharePasta();
            f.Show();
        }

        private void button18_Click(object sender, EventArgs e)
        {
            if (chaoqiTishi())
            {
            }
            else
            {
                PCM f = new PCM();
                f.Show();
            }
        }

        private void pointPayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (chaoqiTishi())
            {
            }
            else
            {
                PCM f = new PCM();
                f.Show();
            }
        }

        private void button19_Click(object sender, EventArgs e)
        {
        }

        private void button19_Click_1(object sender, EventArgs e)
        {
        }

        private void restauranteModoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (chaoqiTishi())
            {
            }
            else
            {
                Res f = new Res();
                f.Show();
                // The main form is hidden, not closed, while the `Res` form is shown.
                this.Hide();
            }
        }

        private void registerEfaturaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (class4.checkFormOpen("efatura"))
            {
                efatura f = (efatura)System.Windows.Forms.Application.OpenForms["efatura"];
                f.Show();
                f.BringToFront();
            }
            else
            {
                efatura f = new efatura();
                f.Show();
            }



        }

        private void textBox4_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // A code accepted by `checkvipcodGood` only triggers a recalculation that follows
                // `checkBox1`. Anything else is handed to `kehushow` as a search.
                if (checkvipcodGood(textBox4.Text))
                {
                    if (checkBox1.Checked)
                    {
                        c1.contazhu(true);
                    }
                    else
                    {
                        c1.contazhu(false);
                    }

                }
                else
                {
                    // An already open `kehushow` gets the text, runs its search handler and is
                    // then closed. A new one stays open to show its results.
                    if (c1.checkFormOpen("kehushow"))
                    {
                        kehushow f = (kehushow)System.Windows.Forms.Application.OpenForms["kehushow"];
                        f.textBox1.Text = textBox4.Text;
                        f.button1_Click(sender, e);
                        f.Close();
                    }
                    else
                    {
                        // The new form is shown before its text box is filled and before
                        // `button1_Click` runs, so the search happens on a form that has already
                        // loaded.
                        kehushow fff = new kehushow();
                        fff.Show();
                        fff.BringToFront();
                        fff.textBox1.Text = textBox4.Text;
                        fff.button1_Click(sender, e);
                    }



                }
            }
        }

        private void button19_Click_2(object sender, EventArgs e)
        {

            if (chaoqiTishi())
            {
            }
            else
            {
                // Creating a pro-forma needs a total other than the exact text "0". Otherwise a
                // language-dependent message is shown and focus returns to the input box.
                if (total.Text == "0")
                {
                    if (Class4.isZhongwen)
                    {
                        MessageBox.Show("请选择商品先！");
                    }
                    else
                    {
                        MessageBox.Show("no pro selected!");
                    }

                    textBox1.Focus();
                    return;
                }
                ProformaCria fff = new ProformaCria();
                fff.Show();
                fff.BringToFront();
                // The sales form hides itself before the new window is filled in. The total is
                // copied into `label5`, and the pro-forma button replaces the invoice button.
                this.Hide();
                fff.label5.Text = total.Text;
                fff.btnFatura.Visible = false;
                fff.button1.Visible = true;

                // `iniciar` runs before any customer data is filled in. When `id.Text` is "0" the
                // method stops there and the customer fields keep what `iniciar` left.
                fff.iniciar();
                if (id.Text == "0")
                {
                    return;
                }

                // Customer details are loaded through `ClassKehu` from `id.Text`. The mobile
                // number is preferred, and the landline is used only when `movel` is the empty
                // string.
                ClassKehu ckh = new ClassKehu();
                ckh.getKehu(id.Text);

                fff.cliente.Text = ckh.name;
                fff.nif.Text = ckh.nif;
                fff.kehuid.Text = id.Text;
                if (ckh.movel == "")
                {
                    fff.tel.Text = ckh.tel;
                }
                else
                {
                    fff.tel.Text = ckh.movel;
                }
            }

        }

        //检测使用期限
        public bool chaoqiTishi()
        {

            // Both messages show the number of overdue days as `0 - Class2.daypass`. For example,
            // a `daypass` of −3 is shown as 3.
            string tishiEMP, tishiGP;
            if (Class4.isZhongwen)
            {
                tishiEMP = "已经超过使用期限：" + (0 - Class2.daypass).ToString() + " 天，请和技术联系，谢谢!";
            }
            else
            {
                tishiEMP = "ja expirou " + (0 - Class2.daypass).ToString() + "dias,contato com o tecnico de software,obrigado! ";
            }

            // At −7 or below, the prompt is shown and true is returned whatever the answer, so
            // callers skip their action. Yes also opens `XIAOXI`. For example, −10 shows 10 days
            // and blocks.
            if (Class2.daypass <= -7)
            {
                DialogResult dr = MessageBox.Show(tishiEMP, "Notificação", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    XIAOXI f = new XIAOXI();
                    f.Show();
                }
                return true;

            }
            else
            {
                if (Class4.isZhongwen)
                {
                    tishiGP = "已经超过使用期限：" + (0 - Class2.daypass).ToString() + " 天，超过7天，该功能将受到限制，请尽快缴费，以免影响使用!";
                }
                else
                {
                    tishiGP = "ja expirou " + (0 - Class2.daypass).ToString() + "  dias,vai ficar restrito por mais de 7 dias nao faz pagamento,por favor contacto com nos Agente em seu pais!";
                }
                // Because −7 is already taken by the branch above, this warning covers −6 to −1.
                // The prompt is shown but false is returned, so the action still goes ahead.
                if (Class2.daypass >= -7 && Class2.daypass < 0)
                {
                    DialogResult dr = MessageBox.Show(tishiGP, "Notificação", MessageBoxButtons.YesNo);
                    if (dr == DialogResult.Yes)
                    {
                        XIAOXI f = new XIAOXI();
                        f.Show();
                    }
                }
            }
            // A `daypass` of 0 or more gives no message, and false is returned.
            return false;
        }

        private void button20_Click(object sender, EventArgs e)
        {
            if (Class2.checkFormOpen("Res"))
            {
                Res f = (Res)System.Windows.Forms.Application.OpenForms["Res"];
                f.Show();
                f.BringToFront();
            }
            else
            {
                Res f = new Res();
                f.Show();
                f.BringToFront();
            }
            // The `Res` window is shown or reused first, then this form's `button7_Click` handler
            // runs, and only then is the sales form hidden.
            button7_Click(sender, e);
            this.Hide();

        }

        private void btnfatura_Click(object sender, EventArgs e)
        {
            if (total.Text == "0")
            {
                if (Class4.isZhongwen)
                {
                    MessageBox.Show("请选择商品先！");
                }
                else
                {
                    MessageBox.Show("no pro selected!");
                }

                textBox1.Focus();
                return;
            }
            ProformaCria fff = new ProformaCria();
            fff.Show();
            fff.BringToFront();
            this.Hide();
            fff.label5.Text = total.Text;
            fff.Text = "Cria fatura!";
            fff.btnFatura.Visible = true;
            fff.button1.Visible = false;
            fff.BackColor = Color.LightGray;
            fff.pictureBox1.Visible = true;

            // `isfromfatura` is set before `iniciar` is called, unlike the pro-forma path, which
            // never sets it. The remaining setup makes this window visibly different, with a grey
            // background and `pictureBox1` shown.
            fff.isfromfatura = true;
            fff.iniciar();
            fff.label25.Visible = true;

            // When `id.Text` is "0" no customer fields are copied.
            if (id.Text == "0")
            {
                return;
            }
            try
            {
                // Here the customer data comes from this form's own boxes, not from `ClassKehu`.
                // `int.Parse` works as a numeric check: if `id.Text` is not a number the parse
                // throws, and the catch skips all four assignments.
                int jj = int.Parse(id.Text);
                fff.cliente.Text = textBox4.Text.Trim();
                fff.nif.Text = nif.Text.Trim();
                fff.kehuid.Text = id.Text;
                fff.tel.Text = txttel.Text.Trim();
            }
            catch
            {
            }
        }

        private void efaturaContabilidadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (chaoqiTishi())
            {
            }
            else
            {
                if (operador.Text == "admin")
                {
                    Eventos ev = new Eventos();
                    ev.Show();
                    ev.BringToFront();
                    ev.tabControl1.SelectedTab = ev.tabPage2;
                    ev.button2_Click(sender, e);
                }
                else
                {
                    MessageBox.Show("Gerente only!");
                }
            }
        }

        public void button21_Click(object sender, EventArgs e)
        {

            // The handler called next assigns `isnewFRE` again on each of its paths, so the final
            // value depends on whether `total.Text` is "0".
            isnewFRE = true;
            FACTURAToolStripMenuItem_Click(sender, e);

        }

        private void zhu_Resize(object sender, EventArgs e)
        {
            // `button23` is hidden while the form is narrower than 1000 pixels. For example, a
            // width of 999 hides it and a width of 1000 shows it.
            if (this.Width < 1000)
            {
                button23.Visible = false;
            }
            else
            {
                button23.Visible = true;
            }
        }

        private void button22_Click(object sender, EventArgs e)
        {

            // A reused upload window is also restored from minimized. The menu path for the same
            // form below only brings it to the front.
            if (class4.checkFormOpen("talaoUpload"))
            {
                talaoUpload f = (talaoUpload)System.Windows.Forms.Application.OpenForms["talaoUpload"];
                f.Show();
                f.BringToFront();
                f.WindowState = FormWindowState.Normal;
            }
            else
            {
                talaoUpload f = new talaoUpload();
                f.Show();
                f.BringToFront();
            }
        }

        private void button23_Click(object sender, EventArgs e)
        {
            // `Form5` is single-instance: an open one is raised, otherwise a new one is created.
            if (Class2.checkFormOpen("Form5"))
            {
                Form5 f = (Form5)System.Windows.Forms.Application.OpenForms["Form5"];
                f.Show();
                f.BringToFront();
            }
            else
            {
                Form5 f = new Form5();
                f.Show();
                f.BringToFront();
            }
        }

        private void tableLayoutPanel2_MouseHover(object sender, EventArgs e)
        {
            // The customer picture loads only when `isclientehasPic` is set. The address is built
            // from `empresaid.Text` and `clientepicpath`, and `PictureBox.Load` downloads it
            // synchronously on the UI thread on each hover.
            if (isclientehasPic)
            {
                pictureBox1.Visible = true;
                pictureBox1.Load("http://www.shop-server.example/" + empresaid.Text + "/images/" + clientepicpath);
            }
        }

        private void tableLayoutPanel2_MouseLeave(object sender, EventArgs e)
        {

        }

        private void button24_Click(object sender, EventArgs e)
        {
            kehu kh = new kehu();
            kh.Show();
            kh.BringToFront();
            // The new `kehu` form is pre-filled with the trimmed name from `textBox4` and the
            // untrimmed `nif` text.
            kh.name.Text = textBox4.Text.Trim();
            kh.nif.Text = nif.Text;

        }

        private void mapaDeIvaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Emissao ei = new Emissao();
            ei.Show();
            ei.BringToFront();
        }

        private void menuStrip1_ItemClicked_1(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void button21_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void comprarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Comprar f = new Comprar();
            f.Show();
            f.BringToFront();
        }

        private void talaoDeControlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (operador.Text == "admin")
            {
                TcContabilidade tc = new TcContabilidade();
                tc.Show();
            }
            else
            {
                MessageBox.Show("gerente only!");
            }
        }

        private void button25_Click(object sender, EventArgs e)
        {
            if (operador.Text == "admin")
            {
                if (Class2.checkFormOpen("TcContabilidade"))
                {
                    TcContabilidade f = (TcContabilidade)System.Windows.Forms.Application.OpenForms["TcContabilidade"];
                    f.Show();
                    f.BringToFront();
                }
                else
                {
                    TcContabilidade f = new TcContabilidade();
                    f.Show();
                }
            }
            else
            {
                MessageBox.Show("gerente only!");
            }
        }

        private void label7_Click(object sender, EventArgs e)
        {
            if (checkvipcodGood(textBox4.Text))
            {
                if (checkBox1.Checked)
                {
                    c1.contazhu(true);
                }
                else
                {
                    c1.contazhu(false);
                }
                return;
            }

            if (c1.checkFormOpen("kehushow"))
            {
                kehushow f = (kehushow)System.Windows.Forms.Application.OpenForms["kehushow"];
                f.textBox1.Text = textBox4.Text;
                f.button1_Click(sender, e);
                f.Close();
            }
            else
            {
                kehushow fff = new kehushow();
                fff.Show();
                fff.BringToFront();
                fff.textBox1.Text = textBox4.Text;
                fff.button1_Click(sender, e);
            }
        }

        private void label17_DoubleClick(object sender, EventArgs e)
        {
            textBox2.Visible = true;
            textBox1.Visible = false;
            textBox2.Focus();
            label17.Visible = false;
            label18.Visible = true;
        }

        private void label18_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            textBox1.Visible = true;
            textBox2.Visible = false;
            label17.Visible = true;
            label18.Visible = false;
            textBox1.Focus();
        }

        private void zhu_MouseClick(object sender, MouseEventArgs e)
        {


            switch (e.Button)
            {
                case MouseButtons.Right:
                    // A right click opens the context menu at the click point. `e.X` and `e.Y` are
                    // relative to the form, and so is `Show(this, …)`.
                    contextMenuStrip1.Show(this, new System.Drawing.Point(e.X, e.Y));
                    break;
                default:
                    break;

            }
        }

        private void notaDeDebitoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NotadeDebito nd = new NotadeDebito();
            nd.Show();
            nd.BringToFront();
            // The sales form is hidden and `isfromzhu` is set after the debit-note form has
            // already been shown.
            this.Hide();
            nd.isfromzhu = true;
        }

        private void localdatadetailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LocalRecibodetail l = new LocalRecibodetail();
            l.Show();
            l.BringToFront();
        }

        private async void timer1_Tick(object sender, EventArgs e)
        {
            // The start-up work runs only on the tick where `xxx` reaches 2. The equality check
            // means later ticks, including those that fire while `ConnectAsync` is awaited, skip
            // the block until the timer is stopped at the end.
            xxx++;
            if (xxx == 2)
            {
                // The update handler is subscribed before the connection is awaited, so it is
                // already in place when `ConnectAsync` returns.
                SignalRService.Instance.OnProductVersionChanged+= HandleProductUpdate;

                await SignalRService.Instance.ConnectAsync(url, Class2.empresaid(),Class2.caixaid,Class2.caixa);
                // A discount of 0 hides the button. Otherwise the button shows the percentage. If
                // today falls outside `rangeString`, the stored discount is reset to 0, but the
                // button keeps the text it was given.
                if (Form7globais.blackfridayDesconto == 0)
                {
                    btnblackFriday.Visible = false;
                }
                else
                {
                    btnblackFriday.Visible = true;
                    btnblackFriday.Text = "Des " + Form7globais.blackfridayDesconto.ToString() + "%";
                    if (Form7globais.IsInRange(Form7globais.rangeString, DateTime.Now))
                    {
                        if (Class4.isZhongwen)
                        {
                            this.Text = "指定日期打折已设置，打折比例是： " + Form7globais.blackfridayDesconto.ToString() + "%  今天处于打折期！活动直到 " + Form7globais.day2;
                        }
                        else
                        {
                            this.Text = "blackfriday desconto has set up ,desconto is " + Form7globais.blackfridayDesconto.ToString() + "  hoje e desconto day! ate " + Form7globais.day2;
                        }
                    }
                    else
                    {
                        Form7globais.blackfridayDesconto = 0;
                    }
                }

                Class4.posSize = class4.PrinterSize();
                // This title is assigned after the discount title, so after a `loginAnte` start it
                // replaces any discount notice. Buttons `button1` and `button21` are disabled.
                if (Class2.loginAnte)
                {
                    button1.Enabled = false;
                    button21.Enabled = false;
                    this.Text = "fromlogin ante,nao recibo pode faz";
                }

                // Each `c6` setting follows the same pattern: when the key count is 0, a default
                // is stored, otherwise the stored value is read. For `labeldibu`, only the reading
                // branch assigns `Class6.labeldibu`.
                if (c6.countP("labeldibu") == 0)
                {
                    //Dizer BEM-VINDO
                    c6.Insertshuju("BEM-VINDO", "labeldibu", 0);
                }
                else
                {
                    Class6.labeldibu = c6.getPrinterPosPath("labeldibu");
                }

                // The three print flags store "0" and false on first run. After that, only the
                // exact value "1" gives true.
                if (c6.countP("naicaiDian") == 0)
                {
                    c6.Insertshuju("0", "naicaiDian", 0);
                    Class6.naicaiDian = false;
                }
                else
                {
                    if (c6.getPrinterPosPath("naicaiDian") == "1")
                    {
                        Class6.naicaiDian = true;
                    }
                    else
                    {
                        Class6.naicaiDian = false;
                    }
                }

                if (c6.countP("jiezhangprint") == 0)
                {
                    c6.Insertshuju("0", "jiezhangprint", 0);
                    Class6.jiezhangprint = false;
                }
                else
                {
                    if (c6.getPrinterPosPath("jiezhangprint") == "1")
                    {
                        Class6.jiezhangprint = true;
                    }
                    else
                    {
                        Class6.jiezhangprint = false;
                    }
                }
                if (c6.countP("pendingprint") == 0)
                {
                    c6.Insertshuju("0", "pendingprint", 0);
                    Class6.pendingprint = false;
                }
                else
                {
                    if (c6.getPrinterPosPath("pendingprint") == "1")
                    {
                        Class6.pendingprint = true;
                    }
                    else
                    {
                        Class6.pendingprint = false;
                    }
                }

                // With no stored `label` entry, `labelPrinter` and `xPoint` keep their existing
                // values.
                if (c6.countP("label") == 0)
                {

                }
                else
                {
                    Class6.labelPrinter = c6.getPrinterPosPath("label");
                    Class6.xPoint = c6.getxPoint("label");
                }


                if (clk.countP("precocomiva") == 0)
                {
                    // `insertOrUpdateKeydata` takes the value first and the key second. On first
                    // run `precocomiva` defaults to "1" and true.
                    clk.insertOrUpdateKeydata("1", "precocomiva");
                    Class2.precocomiva = true;
                }
                else
                {
                    if (clk.getKeydataZHI("precocomiva") == "1")
                    {
                        Class2.precocomiva = true;
                    }
                    else
                    {
                        Class2.precocomiva = false;
                    }
                }

                // These keys test for a count of exactly 1, so both a missing key and duplicate
                // entries lead to the default being written again.
                if (clk.countP("previsual") == 1)
                {
                    Class2.previsual = clk.getKeydataZHI("previsual");
                }
                else
                {
                    clk.insertOrUpdateKeydata("1", "previsual");
                    Class2.previsual = "1";
                }
                if (clk.countP("pdfprinter") == 1)
                {
                    Class2.pdfprinter = clk.getKeydataZHI("pdfprinter");
                }
                else
                {
                    clk.insertOrUpdateKeydata("", "pdfprinter");
                    Class2.pdfprinter = "";
                }

                if (clk.countP("papelsize") == 1)
                {
                    ClassPdfprint.papelsize = clk.getKeydataZHI("papelsize");
                }
                else
                {
                    clk.insertOrUpdateKeydata("A4", "papelsize");
                    ClassPdfprint.papelsize = "A4";
                }
                //仅仅pdf打印多少比例
                if (clk.countP("quantiPdfPrint") == 1)
                {
                    // The stored text is parsed as an integer. The default written on first run is
                    // 1.
                    ClassPdfprint.quantiPdfPrint = int.Parse(clk.getKeydataZHI("quantiPdfPrint"));
                }
                else
                {
                    clk.insertOrUpdateKeydata("1", "quantiPdfPrint");
                    ClassPdfprint.quantiPdfPrint = 1;
                }

                if (clk.countP("markBottom") == 1)
                {
                    // When `markBottom` is not stored exactly once, 75 is written and used.
                    ClassPdfprint.markBottom = int.Parse(clk.getKeydataZHI("markBottom"));
                }
                else
                {
                    clk.insertOrUpdateKeydata("75", "markBottom");
                    ClassPdfprint.markBottom = 75;
                }

                // `Class2.yuyan` is filled from the `yuyin` key. `Class2.yuyin` becomes true only
                // when that value is not empty, and it is never set to false here.
                if (c6.countP("yuyin") == 1)
                {
                    Class2.yuyan = c6.getPrinterPosPath("yuyin");
                    if (Class2.yuyan != "")
                    {
                        Class2.yuyin = true;
                    }
                }
                // batch (批号) pick at Ok print and the SAF-T company data, saved in Set up (Form7)
                Class2.checkExpira = c6.getPrinterPosPath("checkExpira") == "1";
                Class2.postalcode = clk.getKeydataZHI("postalcode");
                Class2.region = clk.getKeydataZHI("region");

                // Both outside-data menus are shown together when `Class2.outcompany` is set.
                if (Class2.outcompany)
                {
                    //外部公司对接显示菜单
                    apiOutsideToolStripMenuItem.Visible = true;
                    dataOutsideToolStripMenuItem.Visible = true;
                }

                // The certificate and shop checks run only in "cv" mode. In any other mode
                // `ClassEfatura.isefatura` keeps its current value.
                if (Class2.PiaojuMoshi == "cv")
                {
                   
                   //发票模式才验证证书
                    if (string.IsNullOrWhiteSpace(ClassEfatura.cerpath))
                    {
                        if (Class4.isZhongwen)
                        {
                            MessageBox.Show("系统未检测到电子证书，将无法开电子发票，请尽快联系技术人员，帮助申请佛得角电子证书 ");
                        }
                        else
                        {
                            MessageBox.Show("Ainda nao certificado bind ,O software não detectou o certificado eletrônico ,nao pode emitter fatura electronica, nem off line! ");

                        }
                        // With no certificate path, electronic invoicing and `talaoEnvia` are both
                        // switched off for this session.
                        ClassEfatura.isefatura = false;
                        Class2.talaoEnvia = false;
                    }
                    else if (Class2.nifloja.Trim().Length != 9)
                    {
                        // The shop nif must be exactly 9 characters after trimming. For example,
                        // "12345678" (8 characters) turns both flags off in the same way as a
                        // missing certificate.
                        if (Class4.isZhongwen)
                        {
                            MessageBox.Show("商店信息不正确，将无法开电子发票，请尽快联系技术人员，帮助申请佛得角电子证书 ");
                        }
                        else
                        {
                            MessageBox.Show("Loja info esta erro ,nao pode emitter fatura electronica, nem off line! ");
                        }
                        ClassEfatura.isefatura = false;
                        Class2.talaoEnvia = false;
                    }
                }
                // `button16` follows the final `isefatura` value. The `newNumE` form opens topmost
                // only when `Class2.newNumE` is set and `findNumEjishu` is not.
                if (ClassEfatura.isefatura)
                {
                    button16.Visible = true;
                    if (Class2.newNumE)
                    {
                        if (!Class2.findNumEjishu)
                        {
                            qianyi.newNumE NE = new qianyi.newNumE();
                            NE.Show();
                            NE.BringToFront();
                            NE.TopMost = true;
                        }

                    }
                }
                else
                {
                    button16.Visible = false;
                }

                // `Columns["pihao"]` returns null when the grid has no column of that name. The
                // resulting exception is swallowed, and start-up continues.
                try
                {
                    if (Class2.checkExpira)
                    {
                        dataGridView1.Columns["pihao"].Visible = true;
                    }
                    else
                    {
                        dataGridView1.Columns["pihao"].Visible = false;
                    }
                }
                catch
                {
                }

                // The timer is stopped and disposed, so the start-up block never runs a second
                // time.
                timer1.Stop();
                timer1.Enabled = false;
                timer1.Dispose();

            }

        }

        private void getlefttime()
        {
            // The token must be non-blank and split into exactly three dot-separated parts, as a
            // JWT does. Otherwise `iftokenOk` is false and nothing else is checked.
            if (string.IsNullOrWhiteSpace(ClassEfatura.tokenA) || ClassEfatura.tokenA.Split('.').Length != 3)
            {
                efatura.iftokenOk = false;
                return;
            }
            expiraTime = ctk.GetTokenExpirationTime(ClassEfatura.tokenA);
            // The remaining seconds are rounded. A token that has already expired gives a negative
            // value and also falls into the refresh branch.
            Leftsecond = Math.Round((expiraTime - DateTime.Now).TotalSeconds);

            // With less than an hour left, `ef.refreshToken` is called. For example, 50 minutes
            // left is 3000 seconds, which is below 3600. `iftokenOk` then follows
            // `ef.ifgetrefreshtoken`.
            if (Leftsecond < 3600)
            {
                //refresh token
                ef.refreshToken();
                if (ef.ifgetrefreshtoken)
                {
                    efatura.iftokenOk = true;
                }
                else
                {
                    efatura.iftokenOk = false;
                }
            }
            else
            {
                // With an hour or more left, the token is accepted and no refresh is attempted.
                efatura.iftokenOk = true;
            }
        }

        private void talaoEnviaToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // This menu path raises the same `talaoUpload` instance as `button22`, but does not
            // change its window state.
            if (class4.checkFormOpen("talaoUpload"))
            {
                talaoUpload f = (talaoUpload)System.Windows.Forms.Application.OpenForms["talaoUpload"];
                f.Show();
                f.BringToFront();

            }
            else
            {
                talaoUpload f = new talaoUpload();
                f.Show();
                f.BringToFront();
            }
        }

        private void checkEstoque_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void gerenteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (chaoqiTishi())
            {
            }
            else
            {
                // `Gerente` is single-instance, behind the expiry guard.
                if (class4.checkFormOpen("Gerente"))
                {
                    Gerente f = (Gerente)System.Windows.Forms.Application.OpenForms["Gerente"];
                    f.Show();
                    f.BringToFront();
                }
                else
                {
                    Gerente f = new Gerente();
                    f.Show();
                    f.BringToFront();
                }
            }
        }

        private void expiraProToolStripMenuItem_Click(object sender, EventArgs e)
        {           
            expiraProAdd expiraProAdd = new expiraProAdd();
            expiraProAdd.Show();
            expiraProAdd.BringToFront();
            
            // A new `expiraProAdd` has its top panel and `button1` hidden. Its grid is then moved
            // to (5, 5) and sized 960 by 600.
            expiraProAdd.tableLayoutPanel1.Visible = false; 
            expiraProAdd.button1.Visible = false;
            expiraProAdd.dataGridView1.Location = new System.Drawing.Point(5, 5);
            expiraProAdd.dataGridView1.Size = new System.Drawing.Size(960, 600);
        }
    }

}
