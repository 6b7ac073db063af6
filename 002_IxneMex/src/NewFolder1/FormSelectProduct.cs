/*
 * Shows a product-choice dialog with two columns. On the left, the first product in the list can
 * be edited (name, price, quantity) using an on-screen numpad. On the right, the remaining
 * products appear as clickable cards. The constructor keeps the first item in firstProduct and
 * every later step reads it, so the layout is built only when the list is non-empty. Numpad keys
 * write into whichever of price or quantity last gained focus, tracked in _activeNumInput.
 * Confirming, by button or by Return, validates the text, writes it back into firstProduct and
 * returns it as SelectedProduct with OK; clicking a card returns that card's product with OK
 * instead.
 */
using IxneMex.NewFolder1;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace IxneMex.NewFolder1
{
    public class FormSelectProduct : Form
    {
        // Controles Principais
        private TextBox txtEditName;
        private TextBox txtEditPrice;
        private TextBox txtEditQty;
        /// <summary>
        /// Target of every numpad key. It is set when price or quantity gains focus, and starts on
        /// price (or on quantity when price editing is not permitted) so the keys work before any click.
        /// </summary>
        private TextBox _activeNumInput; // 追踪当前数字键盘输入的聚焦框

        /// <summary>
        /// Set from products[0] by the constructor and read by the edit panel, the add button and
        /// ProcessVerification; it stays null when the list is null or empty.
        /// </summary>
        private ProductSearchResult firstProduct;

        // Produto selecionado exposto publicamente
        public ProductSearchResult SelectedProduct { get; private set; }

        // 色彩与字体规范
        private Color primaryColor = Color.FromArgb(52, 152, 219);
        private Color successColor = Color.FromArgb(46, 204, 113);
        private Color backgroundColor = Color.FromArgb(245, 246, 250);
        private Color cardColor = Color.White;
        private Color numpadColor = Color.FromArgb(230, 235, 245);

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数：第一个产品作为主规格编辑，其余作为同类候选
        /// </summary>
        public FormSelectProduct(List<ProductSearchResult> products)
        {
            // Runs before the empty-list check, so the Load and KeyUp handlers are wired in every
            // case; with no products the constructor returns here and the form keeps only its
            // designer settings.
            InitializeComponent();
            if (products == null || products.Count == 0) return;

            // 第一个产品作为主规格进行编辑
            firstProduct = products[0];
            List<ProductSearchResult> others = products.Skip(1).ToList(); // 其余作为快捷同类跳转

            // CustomizeForm runs after InitializeComponent, so its font and 800x600 size replace
            // the designer's Verdana font and client size.
            CustomizeForm();
            // The layout has to come after firstProduct is set, because the left panel reads its
            // name, price and code.
            InitializeModernLayout(others);
        }

        private void CustomizeForm()
        {
            // Class4.isZhongwen picks Chinese text and the YaHei font when true, Portuguese text
            // and Segoe UI otherwise; the same flag is read again throughout the form.
            bool cn = Class4.isZhongwen;
            this.Text = cn ? "商品规格选择与编辑" : "Seleção e Edição de Produtos";
            this.Font = new Font(cn ? "Microsoft YaHei" : "Segoe UI", 10F);
            this.BackColor = backgroundColor;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Width = 800;
            this.Height = 600; // 调高高度，适配编辑区与数字键盘
        }

        private void InitializeModernLayout(List<ProductSearchResult> others)
        {
            bool cn = Class4.isZhongwen;

            // 使用 TableLayoutPanel 实现 左右双栏布局
            TableLayoutPanel mainLayout = new TableLayoutPanel
            {
                Dock = DockStyle.Fill,
                ColumnCount = 2,
                RowCount = 1,
                BackColor = Color.Transparent
            };

            // 左侧主规格编辑侧边栏固定宽度 380px
            mainLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 380F));
            // 右侧同类商品快捷切换侧边栏自适应
            mainLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));

            // The table fills the form: the left column is fixed at 380 px and the right column
            // takes all remaining width.
            this.Controls.Add(mainLayout);

            // 1. 左侧编辑区
            Panel leftEditPanel = this.CreateLeftEditPanel(cn);
            mainLayout.Controls.Add(leftEditPanel, 0, 0);

            // 2. 右侧产品选择滚动列表
            FlowLayoutPanel rightCardsPanel = new FlowLayoutPanel
            {
                Dock = DockStyle.Fill,
                AutoScroll = true,
                Padding = new Padding(10),
                BackColor = Color.Transparent
            };
            mainLayout.Controls.Add(rightCardsPanel, 1, 0);

            // 3. 如果有网络，加载新建按钮
            Button addBtn = new Button
            {
                Text = cn ? "增加" : "+",
                Dock = DockStyle.Bottom,
                Height = 60, // 设为较小的高度，完美镶嵌于底部
                Width = 30,
                BackColor = Color.WhiteSmoke,
                ForeColor = Color.Black,
                FlatStyle = FlatStyle.Flat,
                Cursor = Cursors.Hand,
                Font = new Font(this.Font, FontStyle.Bold)
            };
            addBtn.FlatAppearance.BorderSize = 0;


            // Opens the proSPU form prefilled from firstProduct (code, name, type), plus a picture
            // when a file named after the item with "500.jpg" appended exists in the working
            // directory's pic folder. For item "X" that path is <cwd>\pic\X500.jpg. It then closes
            // this dialog with Cancel, so the caller receives no SelectedProduct.
            addBtn.Click += (s, e) => {
              
                proSPU proSPU = new proSPU();
                proSPU.Show();
                proSPU.BringToFront();
                proSPU.TopMost = true;

                proSPU.showRelativo();
                proSPU.lblMainCod.Text = firstProduct.cod;
                proSPU.mainitem.Text = firstProduct.item;
              
                proSPU.txtNewTipo.Text = firstProduct.tipo;
                if (System.IO.File.Exists(System.IO.Directory.GetCurrentDirectory() + "\\pic\\" + firstProduct.item  + "500.jpg"))
                {
                    proSPU.pictureBox1.Image = Image.FromFile(System.IO.Directory.GetCurrentDirectory() + "\\pic\\" + firstProduct.item  + "500.jpg" );
                }
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            };

            // Each remaining product becomes one card, in list order; an empty list leaves the
            // right column holding at most the add button.
            foreach (ProductSearchResult p in others)
            {
                rightCardsPanel.Controls.Add(CreateProductCard(p, cn));
            }

            // Added after the cards, so the add button sits last in the flow, and it appears only
            // when the network check reports an available interface.
            if (System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
            {
                rightCardsPanel.Controls.Add(addBtn);
            }

            // 底部关闭按钮
            this.AddCancelButton(cn);
        }

        #region 左侧编辑区集成数字键盘
        private Panel CreateLeftEditPanel(bool isCn)
        {
            Panel wrapper = new Panel
            {
                Dock = DockStyle.Fill,
                Padding = new Padding(12),
                BackColor = Color.FromArgb(236, 240, 241)
            };

            // When Class2.dazhequanxian is false, name and price are disabled and greyed, while
            // quantity stays editable.
            bool hasDazhequanxian = Class2.dazhequanxian;

            // 名称
            Label lblName = new Label { Text = isCn ? "快速编辑/主规格" : "Edição Rápida", Font = new Font(this.Font, FontStyle.Bold), Dock = DockStyle.Top, Height = 28 };

            Label lblTitle = new Label
            {
                Text = isCn ? "名称 / 描述:" : "Nome / Descrição:",
                Dock = DockStyle.Top,
                Height = 22
            };
            txtEditName = new TextBox
            {
                Text = firstProduct.item,
                Dock = DockStyle.Top,
                Multiline = true,
                Height = 70,
                ScrollBars = ScrollBars.Vertical,
                WordWrap = true,
                Enabled = hasDazhequanxian,
                BackColor = hasDazhequanxian ? Color.White : Color.FromArgb(240, 240, 240),
                Font = new Font(this.Font.FontFamily, 10.0F)
            };

            // 价格
            Label lblPriceTitle = new Label
            {
                Text = isCn ? "价格:" : "Preço:",
                Dock = DockStyle.Top,
                Height = 22
            };
            txtEditPrice = new TextBox
            {
                Text = firstProduct.precox.ToString("F2"),
                Dock = DockStyle.Top,
                Enabled = hasDazhequanxian,
                BackColor = hasDazhequanxian ? Color.White : Color.FromArgb(240, 240, 240),
                Font = new Font(this.Font.FontFamily, 13.0F, FontStyle.Bold)
            };

            // 数量
            Label lblQtyTitle = new Label
            {
                Text = isCn ? "数量:" : "Quantidade:",
                Dock = DockStyle.Top,
                Height = 22
            };
            // Quantity starts at 1 and is not disabled here, so the numpad keeps a usable target
            // even without edit permission.
            txtEditQty = new TextBox
            {
                Text = "1",
                Dock = DockStyle.Top,
                Font = new Font(this.Font.FontFamily, 13.0F, FontStyle.Bold),
                BackColor = Color.White
            };

            // 聚焦时将数字键盘输入切换到对应的输入框
            txtEditPrice.Enter += (s, e) => {
                // Enter fires for Tab navigation as well as mouse clicks, so the numpad target
                // follows focus either way.
                _activeNumInput = txtEditPrice;
                HighlightActiveField(txtEditPrice, txtEditQty);
            };
            // Selecting all on click lets the next numpad digit replace the whole value, because
            // digit keys clear SelectedText before appending.
            txtEditPrice.Click += (s, e) => { txtEditPrice.SelectAll(); };

            txtEditQty.Enter += (s, e) => {
                _activeNumInput = txtEditQty;
                HighlightActiveField(txtEditQty, txtEditPrice);
            };
            txtEditQty.Click += (s, e) => { txtEditQty.SelectAll(); };

            // 初始默认绑定价格聚焦
            _activeNumInput = hasDazhequanxian ? txtEditPrice : txtEditQty;

            // 条码提示
            Label lblInfo = new Label
            {
                Text = (isCn ? "主条码: " : "Cód. Principal: ") + firstProduct.cod,
                Dock = DockStyle.Top,
                Height = 26,
                ForeColor = Color.DimGray,
                TextAlign = ContentAlignment.MiddleLeft
            };

            // 权限提示
            if (!hasDazhequanxian)
            {
                Label lblPerm = new Label
                {
                    Text = isCn ? "提示：您无权修改价格或名称" : "Aviso: Sem permissão para editar",
                    Dock = DockStyle.Top,
                    ForeColor = Color.Red,
                    Font = new Font(this.Font.FontFamily, 8.0F),
                    Height = 18
                };
                wrapper.Controls.Add(lblPerm);
            }

            // 确认按钮
            Button confirmBtn = new Button
            {
                Text = isCn ? "确认并加入购物篮" : "Confirmar e Adicionar",
                Dock = DockStyle.Bottom,
                Height = 52,
                BackColor = Color.DarkBlue,
                ForeColor = Color.White,
                FlatStyle = FlatStyle.Flat,
                Cursor = Cursors.Hand,
                Font = new Font(this.Font, FontStyle.Bold)
            };
            confirmBtn.FlatAppearance.BorderSize = 0;
            confirmBtn.Click += (s, e) => {
                // Same path as pressing Return, handled in FormSelectProduct_KeyUp.
                ProcessVerification();
            };


            // =================== 加入数字键盘 Teclado Numérico ===================
            Panel numpadPanel = this.CreateNumpad(isCn);

            // 添加顺序决定停靠顺序：后添加的 Dock.Top 控件位于最上方
            wrapper.Controls.Clear();
            wrapper.Controls.Add(confirmBtn); // 最底部
            wrapper.Controls.Add(numpadPanel); // 数字键盘模块
            wrapper.Controls.Add(lblInfo);
            wrapper.Controls.Add(this.txtEditQty);
            wrapper.Controls.Add(lblQtyTitle);
            wrapper.Controls.Add(txtEditPrice);
            wrapper.Controls.Add(lblPriceTitle);
            wrapper.Controls.Add(txtEditName);
            wrapper.Controls.Add(lblTitle);
            wrapper.Controls.Add(lblName);

            // 设置 Tab 顺序

            txtEditPrice.TabIndex = 0;
            // Tab order runs price, then quantity, then name; the numpad panel gets index 9 in
            // CreateNumpad.
            txtEditQty.TabIndex = 1;
            txtEditName.TabIndex = 2;

            return wrapper;
        }

        /// <summary>
        /// 创建 4行 x 3列 精美排列的数字键盘
        /// </summary>
        private Panel CreateNumpad(bool isCn)
        {
            // Buttons inside this panel are placed by absolute Location rather than docked, so
            // changing button size or spacing means changing the position formula as well.
            Panel pnl = new Panel
            {
                Dock = DockStyle.Top,
                Height = 170,
                BackColor = this.numpadColor,
                Padding = new Padding(4)
            };

            Label hintLbl = new Label
            {
                Text = isCn ? "▼ 触摸输入" : "▼ Teclado",
                ForeColor = Color.Gray,
                Font = new Font(this.Font.FontFamily, 8.0F),
                AutoSize = true,
                Location = new Point(6, 2)
            };
            pnl.Controls.Add(hintLbl);

            // 键盘按钮排列方阵 (3列 x 4行)
            string[] keys = new string[] { "7", "8", "9", "4", "5", "6", "1", "2", "3", ".", "0", "C" };

            int btnWidth = 54;
            int btnHeight = 34;
            int marginLeft = 6;
            int marginTop = 18;
            int spacing = 4;

            // 绘制 9 宫格 + 0 + 小数点 + 清除
            for (int i = 0; i < keys.Length; i++)
            {
                int col = i % 3;
                int row = i / 3;
                string keyText = keys[i];

                Button btn = CreateNumpadButton(keyText, isCn);
                btn.Size = new Size(btnWidth, btnHeight);
                // Example for "0" at index 10: column 1, row 3, so x = 6 + 1*(54+4) = 64 and y =
                // 18 + 3*(34+4) = 132.
                btn.Location = new Point(marginLeft + col * (btnWidth + spacing), marginTop + row * (btnHeight + spacing));
                pnl.Controls.Add(btn);
            }

            // 额外形成第五排：退格 (整个宽度)
            Button backBtn = CreateNumpadButton("⌫", isCn);
            // The backspace key spans three key widths plus the two gaps, 3*54 + 2*4 = 170 px,
            // placed on row 4 below the grid.
            backBtn.Size = new Size(btnWidth * 3 + spacing * 2, btnHeight);
            backBtn.Location = new Point(marginLeft, marginTop + 4 * (btnHeight + spacing));
            pnl.Controls.Add(backBtn);

            pnl.TabIndex = 9;
            return pnl;
        }

        private Button CreateNumpadButton(string key, bool isCn)
        {
            // Clear is red, backspace grey and all other keys white; hover lightens this base
            // colour by 0.3 and leaving restores it.
            Color baseColor = (key == "C") ? Color.FromArgb(231, 76, 60) :
                              (key == "⌫") ? Color.FromArgb(149, 165, 166) : Color.White;

            // Tag keeps the raw key while Text may be localised, so the click handler recognises
            // "C" whether the button shows 清除 or CLR.
            Button btn = new Button
            {
                Text = (key == "C") ? (isCn ? "清除" : "CLR") : key,
                BackColor = baseColor,
                ForeColor = (key == "C" || key == "⌫") ? Color.White : Color.FromArgb(44, 62, 80),
                FlatStyle = FlatStyle.Flat,
                Cursor = Cursors.Hand,
                Font = new Font(this.Font.FontFamily, 11.0F, FontStyle.Bold),
                Tag = key
            };

            btn.FlatAppearance.BorderColor = Color.FromArgb(189, 195, 199);
            btn.FlatAppearance.BorderSize = 1;

            // Effect of mouse over
            btn.MouseEnter += (s, e) => btn.BackColor = ControlPaint.Light(baseColor, 0.3f);
            btn.MouseLeave += (s, e) => btn.BackColor = baseColor;

            // 按下按钮逻辑：注入到当前行焦点的 TextBox 中刷新与光标驱动
            btn.Click += (s, e) => {
                if (_activeNumInput == null) return;
                string val = (string)btn.Tag;

                if (val == "C")
                {
                    _activeNumInput.Text = "";
                }
                else if (val == "⌫")
                {
                    // Backspace on "12.5" gives "12."; on an empty box nothing changes.
                    if (_activeNumInput.Text.Length > 0)
                        _activeNumInput.Text = _activeNumInput.Text.Substring(0, _activeNumInput.Text.Length - 1);
                }
                else if (val == ".")
                {
                    // At most one decimal point. TryParseNumpadDecimal reads it as the decimal
                    // separator in any culture.
                    if (!_activeNumInput.Text.Contains("."))
                        _activeNumInput.Text += ".";
                }
                else
                {
                    // Removes any selected span first: with "12.50" fully selected after a click,
                    // pressing 3 leaves "3". Later digits append, because the caret is moved to
                    // the end after each key.
                    _activeNumInput.SelectedText = "";
                    _activeNumInput.Text += val;
                }

                // 光标永不脱线
                _activeNumInput.SelectionStart = _activeNumInput.Text.Length;
                // With the caret at the end and nothing selected, the next key appends instead of
                // replacing.
                _activeNumInput.SelectionLength = 0;
            };

            return btn;
        }

        /// <summary>
        /// Marks the numpad target pale yellow and resets the other box to white or grey using the
        /// same permission flag that styled the boxes when they were built.
        /// </summary>
        private void HighlightActiveField(TextBox active, TextBox other)
        {
            active.BackColor = Color.FromArgb(255, 253, 210); // 微霜黄, 精密标记哪一行正在被侧拨Numpad操作
            other.BackColor = Class2.dazhequanxian ? Color.White : Color.FromArgb(240, 240, 240);
        }
        #endregion

        #region 右侧列表控件生成
        /// <summary>
        /// Each card is a Button whose Tag carries its product, so the click handler needs no
        /// lookup. The text shows name, code, price (preco with two decimals and group separators)
        /// and type on separate lines.
        /// </summary>
        private Button CreateProductCard(ProductSearchResult p, bool isCn)
        {
            Button btn = new Button
            {
                Width = 170,
                Height = 140,
                Margin = new Padding(8),
                BackColor = cardColor,
                FlatStyle = FlatStyle.Flat,
                Cursor = Cursors.Hand,
                Tag = p
            };
            btn.FlatAppearance.BorderColor = Color.FromArgb(210, 218, 226);

            string codLabel = isCn ? "编码" : "Cód";
            string priceLabel = isCn ? "价格" : "Preço";
            string typeLabel = isCn ? "类型" : "Tipo";

            btn.Text = $"{p.item}\n\n{codLabel}: {p.cod}\n{priceLabel}: {p.preco:N2}\n{typeLabel}: {p.tipo}";

            btn.MouseEnter += (s, e) => {
                btn.FlatAppearance.BorderColor = primaryColor;
                btn.BackColor = Color.AliceBlue;
            };
            btn.MouseLeave += (s, e) => {
                btn.FlatAppearance.BorderColor = Color.FromArgb(210, 218, 226);
                btn.BackColor = cardColor;
            };
            btn.Click += (s, e) => {
                // Reads the product back from the clicked button's Tag.
                this.SelectedProduct = (ProductSearchResult)((Button)s).Tag;
                this.DialogResult = DialogResult.OK;
                this.Close();
            };

            return btn;
        }
        #endregion

        /// <summary>
        /// Docked to the form's bottom edge under the two-column table; setting DialogResult ends
        /// the dialog when it was opened with ShowDialog.
        /// </summary>
        private void AddCancelButton(bool isCn)
        {
            Button cancelBtn = new Button
            {
                Text = isCn ? "关闭" : "Fechar",
                Dock = DockStyle.Bottom,
                Height = 35,
                FlatStyle = FlatStyle.Flat,
                BackColor = Color.FromArgb(149, 165, 166),
                ForeColor = Color.White
            };
            cancelBtn.FlatAppearance.BorderSize = 0;
            cancelBtn.Click += (s, e) => this.DialogResult = DialogResult.Cancel;
            this.Controls.Add(cancelBtn);
        }

        private void FormSelectProduct_Load(object sender, EventArgs e)
        {
            // Hides the open resMoreOption form whenever Class2.checkFormOpen finds it, so that
            // form is out of view while this dialog runs.
            if(Class2.checkFormOpen("resMoreOption"))
            {
                resMoreOption resMoreOption = (resMoreOption)Application.OpenForms["resMoreOption"];
                resMoreOption.Hide();
            }
            // txtEditPrice is null when the constructor returned early on an empty list, so
            // focusing and highlighting are skipped then.
            if (this.txtEditPrice == null) return;
            this.txtEditPrice.Focus(); // 挂载后初始焦点落于原价编辑
            HighlightActiveField(this.txtEditPrice, this.txtEditQty);
        }

        private void FormSelectProduct_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so Return reaches this handler from any
            // child control.
            if (e.KeyData == Keys.Return)
            {
                ProcessVerification();
            }
        }

        private void ProcessVerification()
        {
            firstProduct.item = this.txtEditName.Text;

            decimal iPreco;
            // Price accepts any value that parses, zero included; only quantity must be above
            // zero.
            if (!TryParseNumpadDecimal(this.txtEditPrice.Text, out iPreco))
            {
                System.Windows.Forms.MessageBox.Show((Class4.isZhongwen) ? "请输入有效的价格" : "Preço inválido");
                return;
            }

            decimal parsedQty;
            // "0" or "-1" is rejected and "0.5" is accepted, since quantity is a decimal.
            if (!TryParseNumpadDecimal(this.txtEditQty.Text, out parsedQty) || parsedQty <= 0)
            {
                System.Windows.Forms.MessageBox.Show((Class4.isZhongwen) ? "请输入有效的数量" : "Quantidade inválida");
                return;
            }

            firstProduct.preco = iPreco;
            // Both preco and precox receive the edited price.
            firstProduct.precox = iPreco;
            // Uses the quantity already parsed a few lines above.
            firstProduct.quanti = parsedQty;

            this.SelectedProduct = firstProduct;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// The numpad always types ".". In a culture whose decimal separator is ",", text with
        /// exactly one "." and no "," is converted, e.g. "12.5" becomes "12,5" and parses to 12.5.
        /// Text that already contains the culture separator, or more than one ".", is passed to
        /// decimal.TryParse unchanged, and in a "." culture nothing is replaced.
        /// </summary>
        private static bool TryParseNumpadDecimal(string text, out decimal value)
        {
            string sep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if (sep != "." && text.IndexOf('.') >= 0 && text.IndexOf('.') == text.LastIndexOf('.') && !text.Contains(sep))
                text = text.Replace(".", sep);
            return decimal.TryParse(text, out value);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Loads the icon from resources, turns on KeyPreview for the Return handler, and wires
        /// Load and KeyUp; CustomizeForm later overrides the font, title and size set here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSelectProduct));
            this.SuspendLayout();
            // 
            // FormSelectProduct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(811, 520);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "FormSelectProduct";
            this.Text = "FormSelectProduct";
            this.Load += new System.EventHandler(this.FormSelectProduct_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormSelectProduct_KeyUp);
            this.ResumeLayout(false);
        }
    }
}
