/*
 * Settings form for label printing: it lists the installed printers, saves the chosen printer with
 * an integer left offset, and stores three on/off options and the label footer text. Each option
 * has its own save button that writes the value under a key through c6 and copies it into the
 * matching static field of Class6, which is what the print form reads. On load every key is looked
 * up with countP; a key that reports 0 gets Insertshuju with a default, otherwise the stored value
 * decides the control state. Turning the light-meal mode off also forces both print-timing options
 * off.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace IxneMex
{
    public class tiaomaSetting : Form
    {
        public tiaomaSetting()
        {
            InitializeComponent();
        }
        Class6 c6 = new Class6();
        private void tiaomaSetting_Load(object sender, EventArgs e)
        {
            // If reading the stored offset throws, the exception is swallowed and textBox2 keeps
            // its designer default of "0".
            try
            {
                textBox2.Text = c6.getxPoint("label").ToString();
            }
            catch { }
            // The list is filled on every load from the printers installed on this machine.
            getprintname();
            label19.Text = "Current label Printer:" + c6.getPrinterPosPath("label") + "";
            // With the Chinese flag set, the Portuguese and English designer captions are
            // replaced.
            if (Class4.isZhongwen)
            {
                checkBox2.Text = "轻餐饮商家";
                checkBox3.Text = "结账时打印";
                label1.Text = "标签底部信息";
                checkBox4.Text = "挂单的时候打印";
                label3.Text = "打印横向起始点:";
                button12.Text = "ok 确定保存打印机";
                groupBox2.Text = "标签打印参数设置";
            }
            
            //轻餐饮模式
            if (c6.countP("naicaiDian") == 0)
            {
                // A missing key is given "0", so the box starts unchecked; on later loads only the
                // exact string "1" checks it.
                c6.Insertshuju("0", "naicaiDian", 0);
                checkBox2.Checked = false;
            }
            else
            {
                if (c6.getPrinterPosPath("naicaiDian") == "1")
                {
                    checkBox2.Checked = true;
                }
                else { checkBox2.Checked = false; }
            }
            //labe预设文字
            if (c6.countP("labeldibu") == 0)
            {
                // Default footer text is passed when no row exists; textBox1 is filled only in the
                // else branch.
                c6.Insertshuju(@"BEM-VINDO", "labeldibu", 0);
            }
            else
            {
                textBox1.Text = c6.getPrinterPosPath("labeldibu");
            }
            //结账时打印
            if (c6.countP("jiezhangprint") == 0)
            {
                c6.Insertshuju("0", "jiezhangprint", 0);
                checkBox3.Checked = false;
            }
            else
            {
                if (c6.getPrinterPosPath("jiezhangprint") == "1")
                {
                    checkBox3.Checked = true;
                }
                else { checkBox3.Checked = false; }
            }
            //挂单时打印
            if (c6.countP("pendingprint") == 0)
            {
                c6.Insertshuju("0", "pendingprint", 0);
                checkBox4.Checked = false;
            }
            else
            {
                if (c6.getPrinterPosPath("pendingprint") == "1")
                {
                    checkBox4.Checked = true;
                }
                else { checkBox4.Checked = false; }
            }
        }

        /// <summary>
        /// Names come from PrinterSettings.InstalledPrinters and are appended in the order the
        /// system returns them.
        /// </summary>
        private void getprintname()
        {
            foreach (string inter in PrinterSettings.InstalledPrinters)
            {
                listBox1.Items.Add(inter);
            }

        }

        private void groupBox2_Enter(object sender, EventArgs e)
        {

        }

        //轻餐饮商家模式
        private void button1_Click(object sender, EventArgs e)
        {
            if (checkBox2.Checked)
            {
                // Enabling the mode writes "1" and sets the static flag, leaving the two
                // print-timing options as they were.
                c6.UpdatelabelPath("1", "naicaiDian", 0);
                if (Class4.isZhongwen)
                {
                    MessageBox.Show("轻餐饮商家模式 打开");
                }
                else { MessageBox.Show("Refeições ligeiras modo aberto!"); }
                
                Class6.naicaiDian = true;
            }
            else {
                if (Class4.isZhongwen)
                {
                    MessageBox.Show("轻餐饮商家模式 关闭");
                }
                else { MessageBox.Show("Refeições ligeiras modo fechado!"); }
               
                // Disabling the mode resets the mode and both print-timing keys to "0" and clears
                // all three static flags, so the timing options cannot stay on without the mode.
                c6.UpdatelabelPath("0", "naicaiDian", 0);
                c6.UpdatelabelPath("0", "pendingprint", 0);
                c6.UpdatelabelPath("0", "jiezhangprint", 0);

                Class6.naicaiDian = false;
                Class6.pendingprint = false;
                Class6.jiezhangprint = false;
            }
        }

        //label标签打印机 设置填入数据库
        private void button12_Click(object sender, EventArgs e)
        {
            // Without a selected printer nothing is saved and a prompt is shown.
            if (listBox1.SelectedItem == null)
            {
                MessageBox.Show("请点击列表中的打印机先");
            }
            else { 
            string printerM = listBox1.SelectedItem.ToString();
            this.Text = "you select " + printerM + "";
            int xOffset;
            // A non-integer offset such as "12.5" or a blank box stops here, before the printer or
            // the offset is stored.
            if (!int.TryParse(textBox2.Text, out xOffset))
            {
                MessageBox.Show(Class4.isZhongwen ? "打印横向起始点必须是整数" : "Left start print Point must be an integer");
                return;
            }
            // The printer name and offset are passed under the key "label"; Class6.xPoint is then
            // taken from getxPoint rather than from xOffset, so it reflects what that call
            // returns.
            c6.Insertshuju(printerM, "label", xOffset);
            Class6.labelPrinter = printerM;
            Class6.xPoint = c6.getxPoint("label");
                MessageBox.Show("x=" + Class6.xPoint.ToString());
            if (Class4.isZhongwen)
            {
                label19.Text = "当前默认打印机为：" + c6.getPrinterPosPath("label") + "";
                MessageBox.Show("成功保存默认打印机,当前标签打印机是" + Class6.labelPrinter + "");
            }
            else
            {
                label19.Text = "Current default label Printer：" + c6.getPrinterPosPath("label") + "";
                MessageBox.Show("agurda label Printer sucesso! current label print is "+Class6.labelPrinter+"");
            }
            }
        }

        //结账时打印
        private void button2_Click(object sender, EventArgs e)
        {
            // The checkbox state is written as "1" or "0" and mirrored into Class6.jiezhangprint.
            if (checkBox3.Checked)
            {
                c6.UpdatelabelPath("1", "jiezhangprint", 0);
                Class6.jiezhangprint = true;
            }
            else { c6.UpdatelabelPath("0", "jiezhangprint", 0); Class6.jiezhangprint = false; }

            if (Class4.isZhongwen)
            {
                MessageBox.Show("保存成功!");
            }
            else
            {
                MessageBox.Show("you have update Sucesso!");
            }
        }

        //更新label预设文字
        private void button3_Click(object sender, EventArgs e)
        {
            // The footer text is trimmed before it is stored and copied into Class6.labeldibu, so
            // surrounding spaces and line breaks are dropped.
            c6.UpdatelabelPath(textBox1.Text.Trim(), "labeldibu", 0);
            Class6.labeldibu = textBox1.Text.Trim();
            // When the print form is open, its footer label is updated at once; the lookup uses
            // the form's Name "tiaomaNaicaiPrint" in Application.OpenForms.
            if (Class2.checkFormOpen("tiaomaNaicaiPrint"))
            {
                tiaomaNaicaiPrint tmPrint = (tiaomaNaicaiPrint)Application.OpenForms["tiaomaNaicaiPrint"];
                tmPrint.label1.Text = textBox1.Text.Trim();
            }

            if (Class4.isZhongwen)
            {
                MessageBox.Show("保存成功!");
            }
            else
            {
                MessageBox.Show("you have update Sucesso!");
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // Same pattern as the payment option, using the key "pendingprint" and
            // Class6.pendingprint.
            if (checkBox4.Checked)
            {
                c6.UpdatelabelPath("1", "pendingprint", 0);
                Class6.pendingprint = true;
            }
            else { c6.UpdatelabelPath("0", "pendingprint", 0); Class6.pendingprint = false; }

            if (Class4.isZhongwen)
            {
                MessageBox.Show("保存成功!");
            }
            else
            {
                MessageBox.Show("you have update Sucesso!");
            }
        }

        private GroupBox groupBox2;
        private ListBox listBox1;
        public TextBox textBox2;
        private Label label19;
        private Label label3;
        private Button button12;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private Button button1;
        private Button button2;
        private CheckBox checkBox3;
        private TextBox textBox1;
        private Button button3;
        private Label label1;
        private Button button4;
        private CheckBox checkBox4;
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(tiaomaSetting));
            this.groupBox2 = new GroupBox();
            this.listBox1 = new ListBox();
            this.textBox2 = new TextBox();
            this.label19 = new Label();
            this.label3 = new Label();
            this.button12 = new Button();
            this.checkBox1 = new CheckBox();
            this.checkBox2 = new CheckBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.checkBox3 = new CheckBox();
            this.textBox1 = new TextBox();
            this.button3 = new Button();
            this.label1 = new Label();
            this.button4 = new Button();
            this.checkBox4 = new CheckBox();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // groupBox2
            this.groupBox2.BackColor = Color.FromArgb(0, 0, 192);
            this.groupBox2.Controls.Add(this.listBox1);
            this.groupBox2.Controls.Add(this.textBox2);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.button12);
            this.groupBox2.Controls.Add(this.checkBox1);
            this.groupBox2.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.ForeColor = Color.FromArgb(255, 128, 128);
            this.groupBox2.Location = new Point(42, 67);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(614, 288);
            this.groupBox2.TabIndex = 34;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Setting label printer";
            this.groupBox2.Enter += new EventHandler(this.groupBox2_Enter);
            // listBox1
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 14;
            this.listBox1.Location = new Point(11, 64);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new Size(549, 144);
            this.listBox1.TabIndex = 11;
            // textBox2
            this.textBox2.Font = new Font("Verdana", 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.textBox2.Location = new Point(206, 21);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(78, 29);
            this.textBox2.TabIndex = 16;
            this.textBox2.Text = "0";
            this.textBox2.TextAlign = HorizontalAlignment.Right;
            // label19
            this.label19.AutoSize = true;
            this.label19.Location = new Point(13, 263);
            this.label19.Name = "label19";
            this.label19.Size = new Size(53, 14);
            this.label19.TabIndex = 13;
            this.label19.Text = "label19";
            // label3
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(13, 30);
            this.label3.Name = "label3";
            this.label3.Size = new Size(167, 14);
            this.label3.TabIndex = 17;
            this.label3.Text = "Left start print Point( px) ";
            // button12
            this.button12.BackColor = Color.FromArgb(224, 224, 224);
            this.button12.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button12.ForeColor = Color.Black;
            this.button12.Location = new Point(364, 214);
            this.button12.Name = "button12";
            this.button12.Size = new Size(196, 32);
            this.button12.TabIndex = 12;
            this.button12.Text = "ok SET label PRINTER ";
            this.button12.UseVisualStyleBackColor = false;
            this.button12.Click += new EventHandler(this.button12_Click);
            // checkBox1
            this.checkBox1.AutoSize = true;
            this.checkBox1.BackColor = Color.FromArgb(224, 224, 224);
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = CheckState.Checked;
            this.checkBox1.Enabled = false;
            this.checkBox1.ForeColor = SystemColors.ActiveCaptionText;
            this.checkBox1.Location = new Point(379, 32);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(121, 18);
            this.checkBox1.TabIndex = 15;
            this.checkBox1.Text = "30x40mm label";
            this.checkBox1.UseVisualStyleBackColor = false;
            // checkBox2
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new Point(127, 23);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new Size(135, 18);
            this.checkBox2.TabIndex = 35;
            this.checkBox2.Text = "Refeições ligeiras";
            this.checkBox2.UseVisualStyleBackColor = true;
            // button1
            this.button1.Location = new Point(458, 14);
            this.button1.Name = "button1";
            this.button1.Size = new Size(109, 34);
            this.button1.TabIndex = 36;
            this.button1.Text = "ok save";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // button2
            this.button2.Location = new Point(458, 373);
            this.button2.Name = "button2";
            this.button2.Size = new Size(109, 23);
            this.button2.TabIndex = 38;
            this.button2.Text = "ok save";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // checkBox3
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new Point(127, 373);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new Size(256, 18);
            this.checkBox3.TabIndex = 37;
            this.checkBox3.Text = "Imprimir no momento do pagamento";
            this.checkBox3.UseVisualStyleBackColor = true;
            // textBox1
            this.textBox1.Location = new Point(127, 481);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(261, 50);
            this.textBox1.TabIndex = 39;
            // button3
            this.button3.Location = new Point(458, 482);
            this.button3.Name = "button3";
            this.button3.Size = new Size(109, 51);
            this.button3.TabIndex = 40;
            this.button3.Text = "ok save";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point(124, 455);
            this.label1.Name = "label1";
            this.label1.Size = new Size(268, 14);
            this.label1.TabIndex = 41;
            this.label1.Text = "Informações na parte inferior da etiqueta";
            // button4
            this.button4.Location = new Point(458, 414);
            this.button4.Name = "button4";
            this.button4.Size = new Size(109, 23);
            this.button4.TabIndex = 43;
            this.button4.Text = "ok save";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.button4_Click);
            // checkBox4
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new Point(127, 414);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new Size(235, 18);
            this.checkBox4.TabIndex = 42;
            this.checkBox4.Text = "Imprimir no momento do Pending";
            this.checkBox4.UseVisualStyleBackColor = true;
            // tiaomaSetting
            this.AutoScaleDimensions = new SizeF(8F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(702, 558);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.checkBox4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.checkBox3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.groupBox2);
            this.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4, 3, 4, 3);
            this.Name = "tiaomaSetting";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "labelPrinterSetting";
            this.Load += new EventHandler(this.tiaomaSetting_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
