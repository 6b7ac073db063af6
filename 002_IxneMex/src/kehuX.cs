/*
 * Shows one customer record and lets staff edit and save it, reset its points, or open related
 * forms. The caller sets kehuid and then calls showdata, which asks ck to load the record and
 * copies its fields into the text boxes. The photo comes from the pic folder under the current
 * directory if that file exists; otherwise it is fetched from the remote Images path, cached
 * locally through Class5 and reloaded from disk. On load, the labels switch language according to
 * Class4.isZhongwen, and the reset and edit buttons show only when Class2.caixa is "admin". The
 * points and edit buttons close this form after opening their target form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using IxneMex.Properties;

namespace IxneMex
{
    public class kehuX : Form
    {
        /// <summary>
        /// Customer id used by showdata and every button handler, so it must be set before any of
        /// them runs.
        /// </summary>
        public string kehuid;

        private TableLayoutPanel tableLayoutPanel1;
        private Label label2;
        private Label label1;
        private TextBox txtname;
        private TextBox txtnif;
        private Label label6;
        private TextBox txtmovel;
        private Label label4;
        private TextBox txttel;
        private Label label3;
        private TextBox txtemail;
        private Label label5;
        private TextBox txtPoint;
        private Button button1;
        private Button button2;
        private Button button3;
        private Label label7;
        private TextBox txtVipCod;
        private Label label8;
        private TextBox txtdetail;
        private Label label9;
        private TextBox txtlocal;
        private Button button4;
        public PictureBox pictureBox1;
        private Button button5;
        /// <summary>
        /// Holds the record fetched by getKehu; showdata reads its fields right after that call.
        /// </summary>
        private ClassKehu ck = new ClassKehu();

        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public kehuX()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Asks for confirmation in the current language; only a Yes answer clears the points.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            var s = "";
            if (Class4.isZhongwen)
                s = "确定积分清零吗";
            else
                s = @"Tem certeza de que deseja zerar os pontos do cliente?";

            var dr = MessageBox.Show(s, "", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                txtPoint.Text = "0";
                // The text was just set to "0", so the parse always yields 0 and the stored points
                // become zero.
                ck.updatekehuPoint(kehuid, double.Parse(txtPoint.Text));
            }
        }

        /// <summary>
        /// If the language flag is off, the labels and buttons keep the Portuguese text set in
        /// InitializeComponent.
        /// </summary>
        private void kehuX_Load(object sender, EventArgs e)
        {
            if (Class4.isZhongwen)
            {
                label1.Text = "名称：";
                label2.Text = "税号";
                label3.Text = "固定电话：";
                label4.Text = "手机号码：";
                label5.Text = "邮箱";
                label6.Text = "积分";
                button2.Text = "ok 确定更新";
                button1.Text = "积分清零";
                button4.Text = "积分兑换";
                button3.Text = "消费查询";
            }

            // Exact, case-sensitive match, so a value such as "Admin" hides both buttons.
            if (Class2.caixa == "admin")
            {
                button1.Visible = true;
                button5.Visible = true;
            }
            else
            {
                button1.Visible = false;
                button5.Visible = false;
            }
        }

        public void showdata()
        {
            ck.getKehu(kehuid);

            txtname.Text = ck.name;
            txtnif.Text = ck.nif;
            txtPoint.Text = ck.point;
            txttel.Text = ck.tel;
            txtmovel.Text = ck.movel;
            txtemail.Text = ck.email;
            txtVipCod.Text = ck.vipcod;
            txtlocal.Text = ck.local;
            txtdetail.Text = ck.detail;

            // Relative to the process working directory, so a different startup folder finds no
            // cached file. An empty picpath points at the folder itself, where File.Exists is
            // false, so the remote branch runs.
            var pp = Directory.GetCurrentDirectory() + "\\pic\\" + ck.picpath;
            if (File.Exists(pp))
            {
                pictureBox1.Image =
                    LoadBitmapUnlocked(Directory.GetCurrentDirectory() + "\\pic\\" + ck.picpath);
            }
            else
            {
                // A failed remote load replaces the designer's default person image with no image.
                try
                {
                    pictureBox1.Load("http://www.pos-vendor.example/" + Class2.empresaid() + "/Images/" + ck.picpath);
                }
                catch
                {
                    pictureBox1.Image = null;
                }

                var pc = "http://www.pos-vendor.example/" + Class2.empresaid() + "/Images/" + ck.picpath;

                // Downloads the same URL again and decodes it to confirm it is an image before
                // caching it. Any failure here, including a missing cached file afterwards, is
                // swallowed and leaves whatever the Load call above showed.
                try
                {
                    var buffer = new WebClient().DownloadData(pc);

                    var MyMemStream = new MemoryStream(buffer);
                    var newImage = Image.FromStream(MyMemStream);

                    var width = newImage.Width;
                    var height = newImage.Height;

                    // A zero width leaves the picture untouched; any other size is cached and then
                    // shown from the local copy.
                    if (width == 0)
                    {
                    }
                    else
                    {
                        var cc = new Class5();
                        cc.downanpic(ck.picpath, pc);
                        pictureBox1.Image =
                            LoadBitmapUnlocked(Directory.GetCurrentDirectory() + "\\pic\\" + ck.picpath);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Copies the bitmap and disposes the file-backed one, so GDI+ releases its lock on the
        /// file and the cached picture can later be overwritten.
        /// </summary>
        private Bitmap LoadBitmapUnlocked(string file_name)
        {
            using (var temp = new Bitmap(file_name))
            {
                return new Bitmap(temp);
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            var kehuHistory = new kehuHistory();
            kehuHistory.Show();
            kehuHistory.BringToFront();

            var cf = new Class3();
            // Fills both history grids for this customer, passing the current time as text.
            cf.loadhistoryClienteEntraMes(DateTime.Now.ToString(), kehuHistory.dataGridView1, kehuid,
                kehuHistory.dataGridView2);
            kehuHistory.txtkehuid.Text = kehuid;
            kehuHistory.txtnome.Text = txtname.Text.Trim();
            kehuHistory.txtVipcod.Text = txtVipCod.Text;
        }

        /// <summary>
        /// Points are not saved here; they change only through button1 or the points form.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // The validation message goes into the window title, not a dialog, and nothing is
            // saved.
            if (string.IsNullOrWhiteSpace(txtname.Text))
            {
                txtname.Focus();
                if (Class4.isZhongwen)
                    Text = "名称不能为空";
                else
                    Text = "Nome nao pode fica vazia";
            }
            else
            {
                ck.updatekehu(kehuid, txtnif.Text.Trim(), txtmovel.Text.Trim(), txttel.Text.Trim()
                    , txtVipCod.Text.Trim(), txtname.Text.Trim(), txtemail.Text.Trim(), txtdetail.Text.Trim(),
                    txtlocal.Text.Trim());

                if (Class4.isZhongwen)
                    MessageBox.Show("更新成功!");
                else
                    MessageBox.Show("Update sucesso!");
            }
        }

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Prefills the points form; for example, tel "21" and movel "91" give contact "21 | 91".
        /// Both point boxes receive the same value.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            var df = new PCM();
            df.Show();
            df.txtContacto.Text = txttel.Text + " | " + txtmovel.Text;
            df.txtIdCLIENTE.Text = kehuid;
            df.txtNome.Text = txtname.Text.Trim();
            df.txtPoint2.Text = txtPoint.Text.Trim();
            df.txtPoint.Text = txtPoint.Text.Trim();
            df.txtvipcod.Text = txtVipCod.Text.Trim();

            // Closes an open kehuXX form before this form closes itself.
            if (Class2.checkFormOpen("kehuXX"))
            {
                var form = (kehuXX) Application.OpenForms["kehuXX"];
                form.Close();
            }

            Close();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            var ff = new webCame();
            ff.Show();
            ff.BringToFront();
            // Set after Show, so the webcam form's load logic runs before it sees this flag.
            ff.isfromkehux = true;
            ff.button5.Visible = true;
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // Reuses an existing kehuXX window instead of opening a second one.
            if (Class2.checkFormOpen("kehuXX"))
            {
                var ff = (kehuXX) Application.OpenForms["kehuXX"];
                ff.Show();
                ff.BringToFront();
            }
            else
            {
                var aa = new kehuXX();
                aa.Show();
                aa.BringToFront();
            }

            Close();
        }


        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer's component container only on explicit disposal, not during
            // finalization.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(kehuX));
            tableLayoutPanel1 = new TableLayoutPanel();
            label9 = new Label();
            txtmovel = new TextBox();
            label4 = new Label();
            txttel = new TextBox();
            label3 = new Label();
            label2 = new Label();
            label1 = new Label();
            txtname = new TextBox();
            txtnif = new TextBox();
            txtemail = new TextBox();
            label5 = new Label();
            label7 = new Label();
            txtVipCod = new TextBox();
            label8 = new Label();
            txtdetail = new TextBox();
            txtlocal = new TextBox();
            label6 = new Label();
            txtPoint = new TextBox();
            button1 = new Button();
            button2 = new Button();
            button3 = new Button();
            button4 = new Button();
            pictureBox1 = new PictureBox();
            button5 = new Button();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 29.33333F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70.66666F));
            tableLayoutPanel1.Controls.Add(label9, 0, 7);
            tableLayoutPanel1.Controls.Add(txtmovel, 1, 3);
            tableLayoutPanel1.Controls.Add(label4, 0, 3);
            tableLayoutPanel1.Controls.Add(txttel, 1, 2);
            tableLayoutPanel1.Controls.Add(label3, 0, 2);
            tableLayoutPanel1.Controls.Add(label2, 0, 1);
            tableLayoutPanel1.Controls.Add(label1, 0, 0);
            tableLayoutPanel1.Controls.Add(txtname, 1, 0);
            tableLayoutPanel1.Controls.Add(txtnif, 1, 1);
            tableLayoutPanel1.Controls.Add(txtemail, 1, 4);
            tableLayoutPanel1.Controls.Add(label5, 0, 4);
            tableLayoutPanel1.Controls.Add(label7, 0, 5);
            tableLayoutPanel1.Controls.Add(txtVipCod, 1, 5);
            tableLayoutPanel1.Controls.Add(label8, 0, 6);
            tableLayoutPanel1.Controls.Add(txtdetail, 1, 6);
            tableLayoutPanel1.Controls.Add(txtlocal, 1, 7);
            tableLayoutPanel1.Location = new System.Drawing.Point(216, 12);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 8;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 70.6422F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 29.3578F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 37F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 46F));
            tableLayoutPanel1.Size = new System.Drawing.Size(450, 358);
            tableLayoutPanel1.TabIndex = 0;
            tableLayoutPanel1.Paint += tableLayoutPanel1_Paint;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(3, 311);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(44, 14);
            label9.TabIndex = 16;
            label9.Text = "Local:";
            // 
            // txtmovel
            // 
            txtmovel.Location = new System.Drawing.Point(135, 149);
            txtmovel.Name = "txtmovel";
            txtmovel.Size = new System.Drawing.Size(309, 22);
            txtmovel.TabIndex = 7;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(3, 146);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(48, 14);
            label4.TabIndex = 6;
            label4.Text = "Movel:";
            // 
            // txttel
            // 
            txttel.Location = new System.Drawing.Point(135, 112);
            txttel.Name = "txttel";
            txttel.Size = new System.Drawing.Size(309, 22);
            txttel.TabIndex = 5;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(3, 109);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(29, 14);
            label3.TabIndex = 4;
            label3.Text = "Tel:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(3, 77);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(28, 14);
            label2.TabIndex = 2;
            label2.Text = "Nif:";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(3, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(43, 14);
            label1.TabIndex = 0;
            label1.Text = "Nome";
            // 
            // txtname
            // 
            txtname.Font = new System.Drawing.Font("Verdana", 10.5F, System.Drawing.FontStyle.Bold);
            txtname.Location = new System.Drawing.Point(135, 3);
            txtname.Multiline = true;
            txtname.Name = "txtname";
            txtname.ScrollBars = ScrollBars.Vertical;
            txtname.Size = new System.Drawing.Size(309, 65);
            txtname.TabIndex = 1;
            // 
            // txtnif
            // 
            txtnif.Location = new System.Drawing.Point(135, 80);
            txtnif.Name = "txtnif";
            txtnif.Size = new System.Drawing.Size(309, 22);
            txtnif.TabIndex = 3;
            // 
            // txtemail
            // 
            txtemail.Location = new System.Drawing.Point(135, 183);
            txtemail.Multiline = true;
            txtemail.Name = "txtemail";
            txtemail.ScrollBars = ScrollBars.Vertical;
            txtemail.Size = new System.Drawing.Size(309, 39);
            txtemail.TabIndex = 9;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(3, 180);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(45, 14);
            label5.TabIndex = 8;
            label5.Text = "Email:";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(3, 228);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(56, 14);
            label7.TabIndex = 12;
            label7.Text = "VipCod:";
            // 
            // txtVipCod
            // 
            txtVipCod.Location = new System.Drawing.Point(135, 231);
            txtVipCod.Name = "txtVipCod";
            txtVipCod.Size = new System.Drawing.Size(309, 22);
            txtVipCod.TabIndex = 13;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(3, 263);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(61, 14);
            label8.TabIndex = 14;
            label8.Text = "Detalha:";
            // 
            // txtdetail
            // 
            txtdetail.Font = new System.Drawing.Font("Verdana", 10.5F, System.Drawing.FontStyle.Bold);
            txtdetail.Location = new System.Drawing.Point(135, 266);
            txtdetail.Multiline = true;
            txtdetail.Name = "txtdetail";
            txtdetail.ScrollBars = ScrollBars.Vertical;
            txtdetail.Size = new System.Drawing.Size(309, 39);
            txtdetail.TabIndex = 15;
            // 
            // txtlocal
            // 
            txtlocal.Location = new System.Drawing.Point(135, 314);
            txtlocal.Name = "txtlocal";
            txtlocal.Size = new System.Drawing.Size(309, 22);
            txtlocal.TabIndex = 17;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(80, 221);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(44, 14);
            label6.TabIndex = 10;
            label6.Text = "Point:";
            // 
            // txtPoint
            // 
            txtPoint.Font = new System.Drawing.Font("Verdana", 15.75F);
            txtPoint.Location = new System.Drawing.Point(46, 259);
            txtPoint.Name = "txtPoint";
            txtPoint.ReadOnly = true;
            txtPoint.Size = new System.Drawing.Size(127, 33);
            txtPoint.TabIndex = 11;
            txtPoint.Text = "0";
            txtPoint.TextAlign = HorizontalAlignment.Right;
            // 
            // button1
            // 
            button1.Location = new System.Drawing.Point(70, 309);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(75, 34);
            button1.TabIndex = 1;
            button1.Text = "Clear";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            // 
            // button2
            // 
            button2.Location = new System.Drawing.Point(351, 398);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(312, 47);
            button2.TabIndex = 2;
            button2.Text = "ok Update";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            // 
            // button3
            // 
            button3.Location = new System.Drawing.Point(216, 458);
            button3.Name = "button3";
            button3.Size = new System.Drawing.Size(138, 47);
            button3.TabIndex = 4;
            button3.Text = "Consumo Detail";
            button3.UseVisualStyleBackColor = true;
            button3.Click += button3_Click;
            // 
            // button4
            // 
            button4.Location = new System.Drawing.Point(35, 458);
            button4.Name = "button4";
            button4.Size = new System.Drawing.Size(138, 47);
            button4.TabIndex = 12;
            button4.Text = "Resgate de pontos do cliente";
            button4.UseVisualStyleBackColor = true;
            button4.Click += button4_Click;
            // 
            // pictureBox1
            // 
            pictureBox1.BackgroundImageLayout = ImageLayout.Zoom;
            pictureBox1.Image = Resources.bootloader_users_person_people_6080;
            pictureBox1.Location = new System.Drawing.Point(35, 42);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(156, 164);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 3;
            pictureBox1.TabStop = false;
            pictureBox1.Click += pictureBox1_Click;
            // 
            // button5
            // 
            button5.Location = new System.Drawing.Point(407, 458);
            button5.Name = "button5";
            button5.Size = new System.Drawing.Size(138, 47);
            button5.TabIndex = 13;
            button5.Text = "Edit Vip Cliente";
            button5.UseVisualStyleBackColor = true;
            button5.Visible = false;
            button5.Click += button5_Click;
            // 
            // kehuX
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(784, 517);
            Controls.Add(button5);
            Controls.Add(button4);
            Controls.Add(button3);
            Controls.Add(pictureBox1);
            Controls.Add(label6);
            Controls.Add(button2);
            Controls.Add(button1);
            Controls.Add(tableLayoutPanel1);
            Controls.Add(txtPoint);
            Font = new System.Drawing.Font("Verdana", 9F);
            Icon = (Icon) resources.GetObject("$this.Icon");
            Margin = new Padding(4, 3, 4, 3);
            Name = "kehuX";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ClienteDetail";
            Load += kehuX_Load;
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) pictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
