/*
 * A Windows Forms window for editing and deleting products in bulk. On load it reads every product
 * and the distinct type list from a local SQLite database on a worker thread, then fills the grid
 * and both type combo boxes on the UI thread. The user ticks rows in the choose column, then
 * either writes comboBox1's type to each ticked product or deletes each ticked product in SQL
 * Server; both paths call cpt.sendNewVersion() after the writes. comboBox2 filters the rows by
 * type and copies its choice into comboBox1, and closing the form pushes comboBox1's type back to
 * an open Res form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;


namespace IxneMex
{
    public class Piliang : Form
    {
        private ComboBox comboBox1;
        private Label label1;
        private Button button1;
        private CheckBox checkBox1;
        private ComboBox comboBox2;
        private Button button2;
        /// <summary>
        /// Code reaches columns both by index (1 cod, 4 tipo, 5 choose, 6 to 8 headers) and by
        /// name, so the column order set in InitializeComponent must not change.
        /// </summary>
        public DataGridView dataGridView1;
        private DataGridViewImageColumn pic;
        private DataGridViewTextBoxColumn cod;
        private DataGridViewTextBoxColumn item;
        private DataGridViewTextBoxColumn preco;
        private DataGridViewTextBoxColumn tipo;
        private DataGridViewCheckBoxColumn choose;
        private DataGridViewTextBoxColumn size;
        private DataGridViewTextBoxColumn cor;
        private DataGridViewTextBoxColumn label;
        /// <summary>
        /// Refilled with every distinct non-empty type on each load, in step with comboBox1 and
        /// comboBox2.
        /// </summary>
        private List<string> tipovalue = new List<string>();
        private ClassProTongbu cpt = new ClassProTongbu();
        private ClassPro cp = new ClassPro();
        private Class3 c3 = new Class3();
        private Button button3;
        private Button btndelete;
        private Button button4;
        private DataGridViewTextBoxColumn idp;
        private IContainer components = null;

        public Piliang()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Swaps in Chinese captions when Class4.isZhongwen is set, with column headers addressed
        /// by index, then loads the data without blocking the window.
        /// </summary>
        private async void Piliang_Load(object sender, EventArgs e)
        {
            if (Class4.isZhongwen)
            {
                this.button3.Text = "更新产品";
                this.Text = "请选择产品，并输入或者选择类型后点更新！";
                this.button1.Text = "ok 确定更新";
                this.label1.Text = "1,先选择需要修改类型的商品  2,然后选择或输入新类型！";
                this.button2.Text = "显示所有";
                this.dataGridView1.Columns[6].HeaderText = "尺寸(可修改)";
                this.dataGridView1.Columns[7].HeaderText = "颜色(可修改)";
                this.dataGridView1.Columns[8].HeaderText = "标签(可修改)";
                this.button4.Text = "删除全部商品？";
                this.btndelete.Text = "选择删除";
            }

            await AllWithTipoLocalAsync();
        }

        //新建异步数据加载函数
        private async Task AllWithTipoLocalAsync()
        {
            // The grid stays disabled while it is cleared and refilled, and the finally block
            // turns it back on even if loading fails.
            this.Cursor = Cursors.WaitCursor;
            dataGridView1.Enabled = false;
            try
            {
                // Clearing first keeps a repeat load from duplicating rows and combo items.
                dataGridView1.Rows.Clear();
                comboBox1.Items.Clear();
                comboBox2.Items.Clear();
                tipovalue?.Clear();
                // The worker lambda only builds plain lists and never touches a control, so the UI
                // work is left for after the await.
                var resultData = await Task.Run(() =>
                {
                    var productList = new List<ProductDto>();
                    var typeList = new List<string>();
                    var currentDir = Directory.GetCurrentDirectory();
                    var invalidChars = Path.GetInvalidFileNameChars();
                    using (var con = new SQLiteConnection(SQLiteHelper.ConnectionString))
                    {
                        con.Open();
                        var sqlP = "SELECT cod, item, preco, tipo, cor, size, label, id " +
                                   "FROM Produto ORDER BY tipo ASC";
                        using (var cmd = new SQLiteCommand(sqlP, con))
                        using (var dr = cmd.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                var productItem = new ProductDto
                                {
                                    Cod   = dr["cod"].ToString(),
                                    Item  = dr["item"].ToString(),
                                    Preco = dr["preco"].ToString(),
                                    Tipo  = dr["tipo"].ToString(),
                                    Cor   = dr["cor"].ToString(),
                                    Size  = dr["size"].ToString(),
                                    Label = dr["label"].ToString(),
                                    Id = dr["id"].ToString()
                                };
                                // The picture path comes from the item name with every character
                                // that is invalid in a file name replaced by '_'. For example,
                                // "A/B" becomes pic\A_B.jpg under the current directory.
                                var safeItem = productItem.Item;
                                foreach (var c in invalidChars) safeItem = safeItem.Replace(c, '_');
                                var filePath = Path.Combine(currentDir, "pic", safeItem + ".jpg");
                                if (File.Exists(filePath))
                                {
                                    try
                                    {
                                        // The whole file is read into memory before the Bitmap is
                                        // built, which closes the file at once instead of holding
                                        // it open.
                                        var imageBytes = File.ReadAllBytes(filePath);
                                        using (var ms = new MemoryStream(imageBytes))
                                            productItem.Image = new Bitmap(ms);
                                    }
                                    catch { productItem.Image = null; }
                                }
                                productList.Add(productItem);
                            }
                        }
                        // The second query reuses the open connection after the first reader is
                        // disposed. A NULL tipo reads back as an empty string and is skipped.
                        var sqlT = "SELECT DISTINCT tipo FROM Produto ORDER BY tipo ASC";
                        using (var cmd2 = new SQLiteCommand(sqlT, con))
                        using (var dr2 = cmd2.ExecuteReader())
                        {
                            while (dr2.Read())
                            {
                                var tipoStr = dr2["tipo"].ToString();
                                if (!string.IsNullOrEmpty(tipoStr))
                                    typeList.Add(tipoStr);
                            }
                        }
                    }
                    // An anonymous type carries both lists back across the await.
                    return new { Products = productList, Types = typeList };
                });
                //DataGridView也是UI控件，需要在 UI 线程中操作，不能放到 Task.Run(...) 中;
                dataGridView1.SuspendLayout();
                foreach (var p in resultData.Products)
                {
                    // The arguments follow the column order pic, cod, item, preco, tipo, choose,
                    // size, cor, label, idp, and every row starts unticked.
                    dataGridView1.Rows.Add(p.Image, p.Cod, p.Item, p.Preco, p.Tipo, false,
                                           p.Size, p.Cor, p.Label, p.Id);
                }
                dataGridView1.ResumeLayout();
                dataGridView1.AutoResizeRows();
                foreach (var t in resultData.Types)
                {
                    comboBox1.Items.Add(t);
                    comboBox2.Items.Add(t);
                    tipovalue?.Add(t);
                }
            }
            catch (Exception ex)
            {
                // Any query or read error ends here, so the grid may be left partly filled.
                MessageBox.Show("加载数据出错: " + ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                dataGridView1.Enabled = true;
            }
        }
        /// <summary>
        /// Holds one product row as text read from SQLite. Image stays null when no readable
        /// picture exists for the item.
        /// </summary>
        public class ProductDto
        {
            public Bitmap Image { get; set; }
            public string Cod { get; set; }
            public string Item { get; set; }
            public string Preco { get; set; }
            public string Tipo { get; set; }
            public string Size { get; set; }
            public string Cor { get; set; }
            public string Label { get; set; }
            public string Id { get; set; }
        }


        /// <summary>
        /// Acts only when a Res form is open, and only passes the type on when comboBox1 holds
        /// non-blank text.
        /// </summary>
        private void Piliang_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (Class2.checkFormOpen("Res"))
            {
                Res myres = (Res)Application.OpenForms["Res"];
                myres.Show(); myres.BringToFront();
                if (!string.IsNullOrWhiteSpace(comboBox1.Text))
                {
                    myres.allwithtipoSqlite(comboBox1.Text.Trim(), 1);
                    myres.comboBox1.Text = comboBox1.Text;
                    myres.tiposhowFromPRO();
                }
            }

        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            changeCor();
        }
        /// <summary>
        /// EndEdit commits the pending checkbox click so that Value already holds the new state.
        /// </summary>
        private void changeCor()
        {
            dataGridView1.EndEdit();
            int j = dataGridView1.Rows.Count;
            int x = 0;
            for (int i = 0; i < j; i++)
            {
                // Ticked rows turn LightBlue and the title counts them. When no row is ticked, the
                // title keeps its previous text.
                if (Convert.ToBoolean(dataGridView1.Rows[i].Cells[5].Value))
                {
                    dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.LightBlue; x++;
                    this.Text = "select " + x.ToString() + " item";
                }
                else
                {
                    dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.WhiteSmoke;

                }
            }
        }

        /// <summary>
        /// Rows hidden by the comboBox2 filter but still ticked are updated too. An empty comboBox1
        /// writes an empty type.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("Confirma se mesti modifica?", "Confirma", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                // EndEdit commits a checkbox still in edit so its tick is counted.
                dataGridView1.EndEdit();
                int j = dataGridView1.Rows.Count;
                string cod;
                // One connection is opened and shared by every per-row update in the loop.
                using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
                {
                    cnn.Open();
                    for (int i = 0; i < j; i++)
                    {
                        if (Convert.ToBoolean(dataGridView1.Rows[i].Cells[5].Value))
                        {
                            cod = dataGridView1.Rows[i].Cells[1].Value.ToString().Trim();
                            this.updateProTipo(comboBox1.Text.Trim(), cod, cnn);
                            dataGridView1.Rows[i].Cells[4].Value = comboBox1.Text;

                        }
                    }
                    cnn.Close(); cnn.Dispose();
                }
                // sendNewVersion runs after the connection is closed, even when no row was ticked.
                cpt.sendNewVersion();
                MessageBox.Show("Update sucesso!");
            }
        }
        /// <summary>
        /// The caller owns the connection and must open it first. The row is matched by cod and
        /// Class2.empresaidx, and updated_at is set from the database server's clock.
        /// </summary>
        public void updateProTipo(string tipo, string cod, SqlConnection cnn)
        {
            using (SqlCommand sqlcom = new SqlCommand("update produto set tipo=@tipo,updated_at=GETDATE()  where cod=@cod and empresaid=@empresaid", cnn))
            {
                sqlcom.Parameters.AddWithValue("@tipo", tipo ?? "");
                sqlcom.Parameters.AddWithValue("@cod", cod ?? "");
                sqlcom.Parameters.AddWithValue("@empresaid", Convert.ToString(Class2.empresaidx) ?? "");
                sqlcom.ExecuteNonQuery();
                sqlcom.Dispose();
            }
        }

        /// <summary>
        /// Unlike updateProTipo, this method opens and closes its own connection on each call.
        /// </summary>
        public void updateProSizeCorLabel(string cod, string cor, string size, string label)
        {
            SqlConnection cnn = new SqlConnection(Class2.connetionString);
            cnn.Open();
            using (SqlCommand sqlcom = new SqlCommand(
                "update produto set  cor=@cor,size=@size,label=@label , updated_at=GETDATE()   where cod=@cod and empresaid=@empresaid", cnn))
            {
                sqlcom.Parameters.AddWithValue("@cor", cor ?? "");
                sqlcom.Parameters.AddWithValue("@size", size ?? "");
                sqlcom.Parameters.AddWithValue("@label", label ?? "");
                sqlcom.Parameters.AddWithValue("@cod", cod ?? "");
                sqlcom.Parameters.AddWithValue("@empresaid", Convert.ToString(Class2.empresaidx) ?? "");
                sqlcom.ExecuteNonQuery();
                sqlcom.Dispose();
            }
            cnn.Close(); cnn.Dispose();
        }
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Only visible rows are ticked, so after a comboBox2 filter this selects just that
            // type. The row colours are not changed here.
            if (checkBox1.Checked)
            {
                int j = dataGridView1.Rows.Count;
                int x = 0;
                for (int i = 0; i < j; i++)
                {
                    if (dataGridView1.Rows[i].Visible)
                    {
                        dataGridView1.Rows[i].Cells["choose"].Value = true;
                        x++;
                    }
                }
                this.Text = "you select  " + x.ToString() + " items";
            }
            else
            {
                // Unticking clears every row, hidden ones included.
                int j = dataGridView1.Rows.Count;
                for (int i = 0; i < j; i++)
                {
                    dataGridView1.Rows[i].Cells["choose"].Value = false;
                }
                this.Text = "you select 0 item";
            }
        }

        /// <summary>
        /// The trimmed combo text is compared exactly with each row's tipo cell. Choosing "Camisa",
        /// for example, shows only rows whose tipo is exactly "Camisa".
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            int x = dataGridView1.Rows.Count;
            string type = comboBox2.Text.Trim();
            // Copying the choice into comboBox1 makes the filtered type the default target for
            // button1.
            comboBox1.Text = type; //给b连一块
            for (int a = 0; a < x; a++)
            {
                if (dataGridView1.Rows[a].Cells["tipo"].Value.ToString() == type)
                {
                    dataGridView1.Rows[a].Visible = true;
                }
                else
                {
                    dataGridView1.Rows[a].Visible = false;
                }
            }


        }

        /// <summary>
        /// This only unhides rows; ticks made earlier are kept.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            int x = dataGridView1.Rows.Count;
            comboBox2.Text = "";
            for (int a = 0; a < x; a++)
            {
                dataGridView1.Rows[a].Visible = true;
            }
        }

        /// <summary>
        /// The current cell decides which ItemSelect list opens at the mouse position. The size and
        /// label columns are read-only in the grid itself.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int IndexRow = dataGridView1.CurrentCell.RowIndex;
            if (dataGridView1.CurrentCell == dataGridView1.Rows[IndexRow].Cells["cor"])
            {
                Point po = Control.MousePosition;
                ItemSelect h = new ItemSelect(); h.Show(); h.BringToFront(); h.StartPosition = FormStartPosition.Manual; h.Location = po;
                h.getcoritem();
            }
            else if (dataGridView1.CurrentCell == dataGridView1.Rows[IndexRow].Cells["size"])
            {
                Point po = Control.MousePosition;
                ItemSelect h = new ItemSelect(); h.Show(); h.BringToFront(); h.StartPosition = FormStartPosition.Manual; h.Location = po;
                h.getsizeitem();
            }
            else if (dataGridView1.CurrentCell == dataGridView1.Rows[IndexRow].Cells["label"])
            {
                Point po = Control.MousePosition;
                ItemSelect h = new ItemSelect(); h.Show(); h.BringToFront(); h.StartPosition = FormStartPosition.Manual; h.Location = po;
                h.getLabelitem();
            }
            else if (dataGridView1.CurrentCell == dataGridView1.Rows[IndexRow].Cells["pic"])
            {
            }
        }

        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }
        /// <summary>
        /// Reads cod, size, cor and label from the current row and writes them to SQL Server, so a
        /// current cell must exist. The title then reports the cod, and sendNewVersion runs.
        /// </summary>
        public void updateCorSize()
        {
            int IndexRow = dataGridView1.CurrentCell.RowIndex;

            string cod = dataGridView1.Rows[IndexRow].Cells["cod"].Value.ToString();
            string size = dataGridView1.Rows[IndexRow].Cells["size"].Value.ToString();
            string cor = dataGridView1.Rows[IndexRow].Cells["cor"].Value.ToString();
            string label = dataGridView1.Rows[IndexRow].Cells["label"].Value.ToString();
            this.updateProSizeCorLabel(cod, cor, size, label);

            this.Text = "you have modifica pro with cod " + cod + " sucesso!";
            cpt.sendNewVersion();
        }

        /// <summary>
        /// Uses the current cell's row, parsing the hidden idp column as a long, and opens that
        /// product in produto.
        /// </summary>
        private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int i = dataGridView1.CurrentCell.RowIndex;

            long id =long.Parse(dataGridView1.Rows[i].Cells["idp"].Value.ToString());
            produto p = new produto();
            p.getinfopro(id, true);
        }

        /// <summary>
        /// Does the same as a double-click, for the row holding the current cell.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            int i = dataGridView1.CurrentCell.RowIndex;
            long id = long.Parse(dataGridView1.Rows[i].Cells["idp"].Value.ToString());
            produto p = new produto();
            p.getinfopro(id, true);
        }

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
            DataGridViewCellStyle cellStyle1 = new DataGridViewCellStyle();
            this.dataGridView1 = new DataGridView();
            this.pic = new DataGridViewImageColumn();
            this.cod = new DataGridViewTextBoxColumn();
            this.item = new DataGridViewTextBoxColumn();
            this.preco = new DataGridViewTextBoxColumn();
            this.tipo = new DataGridViewTextBoxColumn();
            this.choose = new DataGridViewCheckBoxColumn();
            this.size = new DataGridViewTextBoxColumn();
            this.cor = new DataGridViewTextBoxColumn();
            this.label = new DataGridViewTextBoxColumn();
            this.idp = new DataGridViewTextBoxColumn();
            this.comboBox1 = new ComboBox();
            this.label1 = new Label();
            this.button1 = new Button();
            this.checkBox1 = new CheckBox();
            this.comboBox2 = new ComboBox();
            this.button2 = new Button();
            this.button3 = new Button();
            this.btndelete = new Button();
            this.button4 = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.pic,
            this.cod,
            this.item,
            this.preco,
            this.tipo,
            this.choose,
            this.size,
            this.cor,
            this.label,
            this.idp});
            this.dataGridView1.Location = new Point(12, 36);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new Size(984, 567);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellClick += new DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDoubleClick);
            // 
            // pic
            // 
            this.pic.HeaderText = "pic";
            this.pic.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.pic.Name = "pic";
            this.pic.Width = 70;
            // 
            // cod
            // 
            this.cod.HeaderText = "cod";
            this.cod.Name = "cod";
            // 
            // item
            // 
            this.item.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            cellStyle1.WrapMode = DataGridViewTriState.True;
            this.item.DefaultCellStyle = cellStyle1;
            this.item.HeaderText = "item";
            this.item.Name = "item";
            // 
            // preco
            // 
            this.preco.HeaderText = "preco";
            this.preco.Name = "preco";
            // 
            // tipo
            // 
            this.tipo.HeaderText = "tipo";
            this.tipo.Name = "tipo";
            this.tipo.Width = 150;
            // 
            // choose
            // 
            this.choose.HeaderText = "select";
            this.choose.Name = "choose";
            // 
            // size
            // 
            this.size.HeaderText = "Tamanho";
            this.size.Name = "size";
            this.size.ReadOnly = true;
            // 
            // cor
            // 
            this.cor.HeaderText = "COR";
            this.cor.Name = "cor";
            this.cor.Resizable = DataGridViewTriState.False;
            // 
            // label
            // 
            this.label.HeaderText = "label";
            this.label.Name = "label";
            this.label.ReadOnly = true;
            // 
            // idp
            // 
            this.idp.HeaderText = "idp";
            this.idp.Name = "idp";
            this.idp.Visible = false;
            // 
            // comboBox1
            // 
            this.comboBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.comboBox1.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.comboBox1.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBox1.Font = new Font("Verdana", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new Point(283, 649);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(284, 33);
            this.comboBox1.TabIndex = 34;
            // 
            // label1
            // 
            this.label1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new Point(280, 627);
            this.label1.Name = "label1";
            this.label1.Size = new Size(328, 14);
            this.label1.TabIndex = 35;
            this.label1.Text = "1 Select primeiro,2 Choose tipo ou input novo tipo:";
            // 
            // button1
            // 
            this.button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.button1.Location = new Point(587, 649);
            this.button1.Name = "button1";
            this.button1.Size = new Size(99, 35);
            this.button1.TabIndex = 36;
            this.button1.Text = "OK update";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(617, 7);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(103, 18);
            this.checkBox1.TabIndex = 37;
            this.checkBox1.Text = "select tudo?";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
            // 
            // comboBox2
            // 
            this.comboBox2.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.comboBox2.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new Point(100, 8);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new Size(195, 22);
            this.comboBox2.TabIndex = 38;
            this.comboBox2.SelectedIndexChanged += new EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // button2
            // 
            this.button2.Location = new Point(316, 8);
            this.button2.Name = "button2";
            this.button2.Size = new Size(96, 23);
            this.button2.TabIndex = 39;
            this.button2.Text = "tudo";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new Point(433, 8);
            this.button3.Name = "button3";
            this.button3.Size = new Size(96, 23);
            this.button3.TabIndex = 40;
            this.button3.Text = "UpdatePro";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // btndelete
            // 
            this.btndelete.BackColor = Color.IndianRed;
            this.btndelete.FlatStyle = FlatStyle.Flat;
            this.btndelete.ForeColor = Color.White;
            this.btndelete.Location = new Point(753, 7);
            this.btndelete.Name = "btndelete";
            this.btndelete.Size = new Size(99, 23);
            this.btndelete.TabIndex = 41;
            this.btndelete.Text = "DELETE";
            this.btndelete.UseVisualStyleBackColor = false;
            this.btndelete.Click += new EventHandler(this.btndelete_Click);
            // 
            // button4
            // 
            this.button4.BackColor = Color.IndianRed;
            this.button4.FlatStyle = FlatStyle.Flat;
            this.button4.ForeColor = Color.White;
            this.button4.Location = new Point(851, 649);
            this.button4.Name = "button4";
            this.button4.Size = new Size(127, 35);
            this.button4.TabIndex = 42;
            this.button4.Text = "Delete tudo?";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new EventHandler(this.button4_Click);
            // 
            // Piliang
            // 
            this.AutoScaleDimensions = new SizeF(8F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1008, 709);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.btndelete);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.dataGridView1);
            this.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(4, 3, 4, 3);
            this.Name = "Piliang";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Alteração em loteg";
            this.FormClosed += new FormClosedEventHandler(this.Piliang_FormClosed);
            this.Load += new EventHandler(this.Piliang_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Confirms, then deletes every ticked row by cod on one shared connection, recording cod
        /// and item text through c3.HistoryAdd.
        /// </summary>
        private void btndelete_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("Confirma se quer delete?", "Confirma", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                int nrow = dataGridView1.Rows.Count;
                // Returns before opening a connection when the grid has no rows.
                if (nrow == 0) { return; }
                int j = 0;
                using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
                {
                    cnn.Open();
                    string title;
                    string cod;
                    for (int i = 0; i < nrow; i++)
                    {
                        if (Convert.ToBoolean(dataGridView1.Rows[i].Cells["choose"].Value))
                        {
                            cod = dataGridView1.Rows[i].Cells["cod"].Value.ToString();
                            title = dataGridView1.Rows[i].Cells["item"].Value.ToString();
                            cp.deletePro(cod, cnn);
                            c3.HistoryAdd("pro (" + cod + "):" + title + " ja delete!", cnn);
                            // Rows are hidden rather than removed, so the index i stays valid for
                            // the rest of the loop.
                            dataGridView1.Rows[i].Visible = false;
                            j++;
                        }
                    }
                    cnn.Close(); cnn.Dispose();
                }
                // Clearing every tick afterwards keeps hidden deleted rows from being sent again
                // by a later update or delete.
                for (int i = 0; i < nrow; i++)
                {
                    dataGridView1.Rows[i].Cells["choose"].Value = false;
                }
                cpt.sendNewVersion();
                // j counts the rows deleted. For example, three ticked rows give "3 pro ja
                // delete!".
                MessageBox.Show(j.ToString() + " pro ja delete!");
            }
        }

        /// <summary>
        /// Nothing is deleted here. It opens Emailconfirma with the store email locked and
        /// fromdeleteallPro set, then closes this form, which also runs Piliang_FormClosed.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("Confirma se quer delete all pro?", "DELETE TUDO MESTI Precisa verificar o e-mail", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                Emailconfirma ec = new Emailconfirma();
                ec.txtemail.Text = Class2.emailloja; 
                ec.fromdeleteallPro = true; ec.txtemail.ReadOnly = true;
                ec.Show(); ec.BringToFront();
                if (Class4.isZhongwen)
                {
                    ec.Text = "请验证公司邮箱（在 其他功能/设置/商店信息-邮箱 中留下的邮箱），然后才能删除所有商品";
                }
                else
                {
                    ec.Text = "Confirma email（email empresa register in software ante!）, dipois delete all pro in database!";
                }
                this.Close();
            }
        }
    }
}
