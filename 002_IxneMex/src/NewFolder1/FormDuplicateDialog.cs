/*
 * Shows a dialog with the existing product whose code matches the given one: its picture, name,
 * price, type and code. The user can choose to regenerate the code or keep the current product.
 * The constructor runs InitializeComponent and then SetupUI, which builds every visible control.
 * The Class4.isZhongwen flag picks Chinese or Portuguese text and the matching font. Each button
 * records its choice in SelectedAction and sets DialogResult to OK, which closes a dialog opened
 * with ShowDialog.
 */
using Newtonsoft.Json;
using IxneMex.NewFolder1;
using RestSharp;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxneMex.NewFolder1
{
    public class FormDuplicateDialog : Form
    {
        public enum DuplicateAction { Regenerate, UseCurrent }
        /// <summary>
        /// Stays Regenerate if the window is closed without a button, so callers should check
        /// DialogResult before trusting it.
        /// </summary>
        public DuplicateAction SelectedAction { get; private set; } = DuplicateAction.Regenerate;

        private IContainer components = null;

        /// <summary>
        /// product is dynamic, so item, preco, tipo and cod are bound at runtime, and a missing
        /// member throws during construction.
        /// </summary>
        public FormDuplicateDialog(dynamic product, string cod)
        {
            InitializeComponent();
            // Runs after InitializeComponent so its size and title replace the 800x450 client size
            // and default text set there.
            this.SetupUI(product, cod);
        }

        private void SetupUI(dynamic product, string cod)
        {
            bool isZh = Class4.isZhongwen;
            this.Text = isZh ? "检测到编码重复" : "Código Duplicado Detectado";
            this.Size = new Size(600, 400);
            this.BackColor = Color.FromArgb(245, 246, 250);
            this.Font = new Font(isZh ? "Microsoft YaHei" : "Segoe UI", 10f);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;

            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(20) };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

            // 商品图片
            var pic = new PictureBox {
                Size = new Size(200, 200),
                SizeMode = PictureBoxSizeMode.Zoom,
                BorderStyle = BorderStyle.FixedSingle,
                BackColor = Color.White
            };
            // For cod "123" this looks for pic\123500.jpg under the application's startup folder.
            string picPath = System.IO.Path.Combine(Application.StartupPath, "pic", cod + "500.jpg");
            if (System.IO.File.Exists(picPath))
            {
                pic.Image = Image.FromFile(picPath);
            }
            else
            {
                // With no image file, a grey box stands in for the picture.
                pic.BackColor = Color.FromArgb(220, 221, 225);
            }
            layout.Controls.Add(pic, 0, 0);

            // 商品详情
            var panel = new Panel { Dock = DockStyle.Fill, Padding = new Padding(10, 0, 0, 0) };
            var lblTitle = new Label { 
                Text = isZh ? "该编码已属于以下商品:" : "Este código pertence ao produto:",
                AutoSize = true,
                Font = new Font(this.Font, FontStyle.Bold),
                ForeColor = Color.FromArgb(192, 57, 43),
                Location = new Point(0, 0)
            };

            var lblInfo = new Label {
                Text = $"{(isZh ? "名称" : "Nome")}: {product.item}\n\n" +
                       $"{(isZh ? "价格" : "Preço")}: {product.preco:N2}\n\n" +
                       $"{(isZh ? "类型" : "Tipo")}: {product.tipo}\n\n" +
                       $"{(isZh ? "编码" : "Cód")}: {product.cod}",
                Location = new Point(0, 40),
                Size = new Size(300, 180),
                ForeColor = Color.FromArgb(47, 53, 66)
            };

            panel.Controls.Add(lblTitle);
            panel.Controls.Add(lblInfo);
            layout.Controls.Add(panel, 1, 0);

            // 按钮
            var btnPanel = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 80, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(10) };
            
            var btnUseCurrent = CreateButton(isZh ? "使用当前商品" : "Usar Atual", Color.FromArgb(46, 204, 113));
            btnUseCurrent.Click += (s, e) => { SelectedAction = DuplicateAction.UseCurrent; this.DialogResult = DialogResult.OK; };

            var btnRegen = CreateButton(isZh ? "重新生成" : "Gerar Novamente", Color.FromArgb(52, 152, 219));
            btnRegen.Click += (s, e) => { SelectedAction = DuplicateAction.Regenerate; this.DialogResult = DialogResult.OK; };

            btnPanel.Controls.Add(btnUseCurrent);
            btnPanel.Controls.Add(btnRegen);

            // The bottom-docked button panel is added last, so it claims its strip first and the
            // filled layout takes the remaining space.
            this.Controls.Add(layout);
            this.Controls.Add(btnPanel);
        }

        /// <summary>
        /// Builds the bold font from this.Font, so it must be called after SetupUI sets the
        /// language font.
        /// </summary>
        private Button CreateButton(string text, Color backColor)
        {
            return new Button
            {
                Text = text,
                Size = new Size(160, 45),
                BackColor = backColor,
                ForeColor = Color.White,
                FlatStyle = FlatStyle.Flat,
                Cursor = Cursors.Hand,
                Font = new Font(this.Font, FontStyle.Bold),
                Margin = new Padding(10, 0, 0, 0)
            };
        }

        private void FormDuplicateDialog_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only components is disposed here; the base call disposes the child controls in Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 450);
            this.Name = "FormDuplicateDialog";
            this.Text = "FormDuplicateDialog";
            this.Load += new EventHandler(this.FormDuplicateDialog_Load);
            this.ResumeLayout(false);
        }
    }
}
