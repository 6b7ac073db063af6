/*
 * Searches products by barcode fragment or by name fragment and shows the matches in a grid, 50
 * rows per page. Rows come from produto, or from produto joined with produtoC for the branch in
 * the main form's fendianid when its checkPrecoDiferente box is ticked. A caller runs jiazai
 * first: it loads page 1, stores the search for later paging, counts every match only when page 1
 * is full, and, when nothing matched, either closes with an alert or opens a form to create the
 * product. Choosing a row by click or Enter runs adddc, which hands the product to the form
 * selected by the public flags. The paging buttons and page box reload rows through showpage.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection.Emit;
using System.Windows.Forms;

namespace IxneMex
{
    public partial class prolista : System.Windows.Forms.Form
    {

        /// <summary>
        /// Search text and mode saved by jiazai; showpage reuses them, so paging before any jiazai
        /// call searches with null text, which the queries turn into an empty pattern.
        /// </summary>
        public string itemfind;
        public bool iscodfind4;

        /// <summary>
        /// Main form looked up by name when this form is constructed. It stays null if no form
        /// named zhu is open then, and every search, count and add below reads f1.
        /// </summary>
        zhu f1 = (zhu)Application.OpenForms["zhu"];
        Class4 class4 = new Class4();
        Class1 c1 = new Class1();
        Class6 c6 = new Class6();
        public prolista()
        {
            InitializeComponent();
          
        }

        /// <summary>
        /// Flags set by the opening form that decide where a chosen row goes. adddc tests
        /// fromEstoqueProAdd before isfromvalorLoja; isfromEstoqueAddmore turns off click and Enter
        /// picking so that only button1 adds rows.
        /// </summary>
        public bool isfromEstoqueAddmore = false;
        public bool isfromvalorLoja = false;
        public bool fromEstoqueProAdd = false;

        /// <summary>
        /// When getYuyan returns "2", switches the title, button1 and the headers of columns 0, 1,
        /// 2, 3, 5 and 6 to Chinese. Index 5 is the select checkbox and index 6 is the stock
        /// column, matching the order used by Rows.Add in showdata.
        /// </summary>
        private void prolista_Load(object sender, EventArgs e)
        {
           
            if(class4.getYuyan()=="2")
            {
                
                this.Text = "相关产品";
                dataGridView1.Columns[0].HeaderText = "条形码";
                dataGridView1.Columns[5].HeaderText = "选择";
                dataGridView1.Columns[1].HeaderText = "名称";
                dataGridView1.Columns[6].HeaderText = "仓库库存";
                dataGridView1.Columns[2].HeaderText = "价格";
                dataGridView1.Columns[3].HeaderText = "免税？";
                button1.Text = "ok 确定选择";

            }
        }

        /// <summary>
        /// Runs a search on its own connection, which it closes after the count. When the grid
        /// comes back empty, it either rejects the search or opens a product creation form, and
        /// this form closes itself on every empty-result path.
        /// </summary>
        public void jiazai(string item, bool codFindlast4)
        {
            SqlConnection cnn = new SqlConnection(Class2.connetionString);
            cnn.Open();

            // Page 1 is loaded first because x, the number of rows it read, decides whether a
            // total count is needed.
            showdata(item, codFindlast4, 1, cnn);
            itemfind = item;
            iscodfind4 = codFindlast4;
            // A page holding exactly 50 rows may have more pages after it; with fewer than 50,
            // page 1 is the only page and no count query runs.
            if (x == 50)
            {
                int countAll = countP(item, codFindlast4,cnn);
                panel6.Visible = true;
                txtPageN.Text = "1";
                // The page count is countP's (matches - 1) / 50 plus one. For example, 100
                // matches give 99 / 50 = 1, shown as 2 pages.
                txtPageAll.Text = (countAll + 1).ToString();
            }
            else
            {
                txtPageN.Text = "1";
                txtPageAll.Text = "1";
            }
            cnn.Close();
            cnn.Dispose();
            // checkShuju is true only for an empty grid, so the steps below handle a search with
            // no matches.
            if (checkShuju())
            {
                string oper = f1.operador.Text;

                // Users other than admin who lack Class2.proaddQuanxian cannot create products:
                // they hear an optional spoken alert, the main search box turns pink, and this
                // form closes.
                if (oper != "admin")
                {
                    if (Class2.proaddQuanxian == false)
                    {
                        try
                        {
                            // Nothing new is spoken while an earlier phrase is still playing. Any
                            // speech error is swallowed so that the pink marker and the close
                            // still happen.
                            if(speech.State==System.Speech.Synthesis.SynthesizerState.Speaking)
                            {

                            }
                            else
                            {
                            // The voice name comes from the "yuyin" setting through c6 and is used
                            // only when exactly one such entry exists. A voice whose name contains
                            // "Huihui" is given the Chinese phrase, and any other voice the
                            // Portuguese one.
                            if (c6.countP("yuyin") == 1)
                            {
                                String j = c6.getPrinterPosPath("yuyin");
                                if (j.Contains("Huihui"))
                                {
                                    speech.SelectVoice(j);
                                    speech.SpeakAsync("无记录");
                                }
                                else
                                {
                                    speech.SelectVoice(j);
                                    speech.SpeakAsync("Não há registro deste código de barras！");
                                }

                            }
                            }
                        }
                        catch { }
                        
                        f1.textBox1.BackColor = Color.LightPink;
                        this.Close();
                        return;
                    }
                }
               

                // An allowed user resets the search box colour from a possible earlier pink alert
                // before the creation form opens.
                f1.textBox1.BackColor = Color.WhiteSmoke;

                // In branch price mode the FendianP form opens in place of the produto creation
                // form.
                if (f1.checkPrecoDiferente.Checked)
                {
                    //加载PrecoDiferente
                    FendianP aa = new FendianP();
                    aa.Show();
                    this.Close();
                }
                else
                {
                    // A 13-character code starting with "12" may be a weighed item. If the user
                    // answers Yes, only the five characters after the prefix become the product
                    // code: "1234567890123" gives "34567".
                    if (item.Length == 13 && item.Substring(0, 2) == "12")
                    {
                        DialogResult dr =
    MessageBox.Show("该产品是称重产品吗 o produto é para peso？",
    "添加产品",
    MessageBoxButtons.YesNo);

                        if (dr == DialogResult.Yes)
                        {
                            string cod5 = item.Substring(2, 5);
                            produto a = new produto();
                            a.Show();
                            a.cod.Text = cod5;
                            a.checkBox1.Checked = true;
                            this.Close();
                            return;
                        }
                    }

                    produto p = new produto();
                    p.Show();
                    p.cod.Text = item;
                    this.Close();
                }
             
            }
        }

        /// <summary>
        /// Same flow as the other jiazai, but on the caller's connection, which this overload
        /// leaves open. It returns right after opening FendianP, so that path never reaches the
        /// produto forms.
        /// </summary>
        public void jiazai(string item, bool codFindlast4, SqlConnection cnn)
        {
            showdata(item, codFindlast4, 1, cnn);
            itemfind = item;
            iscodfind4 = codFindlast4;
            if (x == 50)
            {
                // This countP overload returns (matches - 1) / 50, and adding 1 gives the page
                // count. Since this runs only when x is 50, there are at least 50 matches: 50 give
                // 1 page and 120 give 119 / 50 + 1 = 3.
                int pages = countP(item, codFindlast4, cnn);
                panel6.Visible = true;
                txtPageN.Text = "1";
                txtPageAll.Text = (pages + 1).ToString();
            }
            else
            {
                txtPageN.Text = "1";
                txtPageAll.Text = "1";
            }
            if (checkShuju())
            {
                string oper = f1.operador.Text;

                if (oper != "admin")
                {
                    if (Class2.proaddQuanxian == false)
                    {
                        try
                        {
                            if (speech.State == System.Speech.Synthesis.SynthesizerState.Speaking)
                            {

                            }
                            else
                            {
                                if (c6.countP("yuyin") == 1)
                                {
                                    String voice = c6.getPrinterPosPath("yuyin");
                                    speech.SelectVoice(voice);
                                    if (voice.Contains("Huihui"))
                                        speech.SpeakAsync("无记录");
                                    else
                                        speech.SpeakAsync("Não há registro deste código de barras！");
                                }
                            }
                        }
                        catch { }

                        f1.textBox1.BackColor = Color.LightPink;
                        this.Close();
                        return;
                    }
                }

                f1.textBox1.BackColor = Color.WhiteSmoke;

                if (f1.checkPrecoDiferente.Checked)
                {
                    FendianP fp = new FendianP();
                    fp.Show();
                    this.Close();
                    return;
                }

                if (item.Length == 13 && item.Substring(0, 2) == "12")
                {
                    DialogResult answer = MessageBox.Show("该产品是称重产品吗 o produto é para peso？", "添加产品", MessageBoxButtons.YesNo);
                    if (answer == DialogResult.Yes)
                    {
                        produto weighed = new produto();
                        weighed.Show();
                        weighed.cod.Text = item.Substring(2, 5);
                        weighed.checkBox1.Checked = true;
                        this.Close();
                        return;
                    }
                }

                produto newPro = new produto();
                newPro.Show();
                newPro.cod.Text = item;
                this.Close();
            }
        }

        /// <summary>
        /// xp holds the total match count from the last countP call, and x holds the number of rows
        /// that the last showdata put on the grid.
        /// </summary>
        int xp = 0;
        public int x = 0;
        public int countP(string itemc, Boolean codFindlast4)
        {
            xp = 0;
            SqlConnection cnn = new SqlConnection(Class2.connetionString);
            cnn.Open();
            SqlCommand cmdf;
            if (f1.checkPrecoDiferente.Checked)
            {
                if(codFindlast4)
                    cmdf = new SqlCommand("SELECT  count(*) from dbo.produtoC inner join produto  on produto.empresaid=produtoC.empresaid and fendianid=@fendianid and produto.cod=produtoc.cod and produtoC.cod like N'%' + @item + N'%'  ",cnn);
                else
                    cmdf = new SqlCommand("SELECT count(*) from dbo.produtoC inner join produto  on produto.empresaid=produtoC.empresaid and fendianid=@fendianid and produto.cod=produtoc.cod and REPLACE(produto.item,'×','x') like N'%' + @item + N'%'   ", cnn);
            }
            else
            {
                if (codFindlast4)
                    cmdf= new SqlCommand("SELECT count(*) from dbo.produto where empresaid=@empresaid and cod like N'%' + @item + N'%'    ", cnn);
                else
                    cmdf = new SqlCommand("SELECT count(*) from dbo.produto where empresaid=@empresaid and REPLACE(item,'×','x') like N'%' + @item + N'%'    ", cnn);
            }
            // Both parameters are added every time, even though each query references only one of
            // @fendianid and @empresaid.
            cmdf.Parameters.AddWithValue("@fendianid", f1.fendianid.Text);
            cmdf.Parameters.AddWithValue("@empresaid", f1.empresaid.Text);
            cmdf.Parameters.AddWithValue("@item", itemc ?? "");
            // A COUNT(*) result is parsed through its string form. The total is shown in the title
            // bar as "find N pro".
            int x = int.Parse(cmdf.ExecuteScalar().ToString());
            xp = x;
            this.Text = "find " + xp.ToString() + " pro";
            cnn.Close();
            return (x / 50);

        }
        /// <summary>
        /// Counts non-deleted matches with the same filters as showdata, on the caller's
        /// connection. It disposes only its own command.
        /// </summary>
        public int countP(string itemc, Boolean codFindlast4,SqlConnection cnn)
        {
            xp = 0;
           
            SqlCommand cmdf;
            if (f1.checkPrecoDiferente.Checked)
            {
                if (codFindlast4)
                    cmdf = new SqlCommand("SELECT  count(*) from dbo.produtoC inner join produto  on produto.empresaid=produtoC.empresaid and fendianid=@fendianid  and produto.cod=produtoc.cod and produtoC.cod like N'%' + @item + N'%' and produto.deleted=0  ", cnn);
                else
                    cmdf = new SqlCommand("SELECT count(*) from dbo.produtoC inner join produto  on produto.empresaid=produtoC.empresaid and fendianid=@fendianid and produto.deleted=0    and produto.cod=produtoc.cod and REPLACE(produto.item,'×','x') like N'%' + @item + N'%'   ", cnn);
            }
            else
            {
                if (codFindlast4)
                    cmdf = new SqlCommand("SELECT count(*) from dbo.produto where empresaid=@empresaid and cod like N'%' + @item + N'%' and produto.deleted=0    ", cnn);
                else
                    cmdf = new SqlCommand("SELECT count(*) from dbo.produto where empresaid=@empresaid and REPLACE(item,'×','x') like N'%' + @item + N'%'  and produto.deleted=0   ", cnn);
            }
            cmdf.Parameters.AddWithValue("@fendianid", f1.fendianid.Text);
            cmdf.Parameters.AddWithValue("@empresaid", f1.empresaid.Text);
            cmdf.Parameters.AddWithValue("@item", itemc ?? "");
            int x = int.Parse(cmdf.ExecuteScalar().ToString());
            xp = x;
            this.Text = "find " + xp.ToString() + " pro";
            cmdf.Dispose();
            return ((x - 1) / 50);

        }

        /// <summary>
        /// Loads page y into the grid on a connection it opens and closes itself. Its rows carry no
        /// unit value, so the Unidade column stays empty.
        /// </summary>
        public void showdata(string itemc, Boolean codFindlast4,int y)
        {
            dataGridView1.Rows.Clear();
            x = 0;
            SqlConnection cnn = new SqlConnection(Class2.connetionString);
            cnn.Open();

            SqlCommand cmd;
            // OFFSET is 50 * (y - 1) rows in item order: page 3 skips 100 rows and shows rows 101
            // to 150. Code mode matches @item anywhere in cod; name mode matches it anywhere in
            // the item text after '×' has been replaced by 'x'.
            if (f1.checkPrecoDiferente.Checked)
            {
                if (codFindlast4)
                    cmd = new SqlCommand("SELECT produtoC.cod,produtoC.preco,REPLACE(produto.item,'×','x'),produto.isento,jinjia,estoque,title2 from dbo.produtoC inner join produto  on produto.empresaid=produtoC.empresaid and fendianid=@fendianid and produto.cod=produtoc.cod and produtoC.cod like N'%' + @item + N'%' and produto.deleted=0   order by item asc offset " + (50 * (y -1)) + " rows fetch next 50 rows only ", cnn);
                else
                    cmd = new SqlCommand("SELECT produtoC.cod,produtoC.preco,REPLACE(produto.item,'×','x'),produto.isento,jinjia,estoque,title2  from dbo.produtoC inner join produto  on produto.empresaid=produtoC.empresaid and fendianid=@fendianid and produto.cod=produtoc.cod and REPLACE(produto.item,'×','x') like N'%' + @item + N'%' and produto.deleted=0   order by item asc offset " + (50 * (y - 1)) + " rows fetch next 50 rows only ", cnn);
            }
            else
            {
                if (codFindlast4)
                    cmd = new SqlCommand("SELECT cod,preco,REPLACE(item,'×','x'),isento,jinjia,estoque,title2  from dbo.produto where empresaid=@empresaid and cod like N'%' + @item + N'%' and produto.deleted=0   order by item asc offset " + (50 * (y - 1)) + " rows fetch next 50 rows only ", cnn);
                else
                    cmd = new SqlCommand("SELECT cod,preco,REPLACE(item,'×','x'),isento,jinjia,estoque,title2  from dbo.produto where empresaid=@empresaid and REPLACE(item,'×','x') like N'%' + @item + N'%' and produto.deleted=0   order by item asc offset " + (50 * (y - 1)) + " rows fetch next 50 rows only ", cnn);
            }
            cmd.Parameters.AddWithValue("@fendianid", f1.fendianid.Text);
            cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid() + "");
            cmd.Parameters.AddWithValue("@item", itemc ?? "");
            
            // Each row is laid out in column order: code, name, price, isento, jinjia in the
            // hidden comprar column, an unticked select box, stock, title2 and a picture.
            using (SqlDataReader r = cmd.ExecuteReader())
            {
                while (r.Read())
                {
                    string cod = r[0].ToString();
                    // The price cell holds a double parsed from the database value's text, and
                    // adddc later reads it back as a string.
                    double preco = double.Parse(r[1].ToString());
                    string item = r[2].ToString();
                    int isento = 0;
                    // When the isento value does not parse as an integer, 0 is kept.
                    try
                    {
                        isento = int.Parse(r[3].ToString());
                    }
                    catch { }
                    x++;
                    // A picture is shown only if a file named after the product name, with '×'
                    // already replaced by 'x', exists as .jpg under pic in the current directory.
                    string jsonfile = Directory.GetCurrentDirectory() + "\\pic\\" + item + ".jpg";
                    if (File.Exists(jsonfile))
                    {
                       
                        dataGridView1.Rows.Add(cod, item, preco,isento, r[4].ToString(), false,r[5].ToString(),r[6].ToString(), Image.FromFile(jsonfile));
                    }
                    else
                    {
                        dataGridView1.Rows.Add(cod, item, preco, isento, r[4].ToString(), false, r[5].ToString(), r[6].ToString(), null);
                    }
                    

                }
            }
            cnn.Close();
            cnn.Dispose();
            // adddc reads CurrentRow, so the first row becomes current for an immediate Enter; an
            // empty grid returns early because it has no row 0.
            int uu = dataGridView1.Rows.Count;
            if (uu == 0) return;
            dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells[0];
        }
        /// <summary>
        /// Same paging query as the other showdata, on the caller's connection, which it does not
        /// close. It also fills the Unidade column from UOMBase.
        /// </summary>
        public void showdata(string itemc, Boolean codFindlast4,int y, SqlConnection cnn)
        {
            dataGridView1.Rows.Clear();
            x = 0;


            SqlCommand cmd;
            if (f1.checkPrecoDiferente.Checked)
            {
                if (codFindlast4)
                    cmd = new SqlCommand("SELECT produtoC.cod,produtoC.preco,REPLACE(produto.item,'×','x'),produto.isento,jinjia,estoque,title2,isnull(UOMBase,'Unit') as UOMBase from dbo.produtoC inner join produto  on produto.empresaid=produtoC.empresaid and fendianid=@fendianid and produto.cod=produtoc.cod  and produtoC.cod like N'%' + @item + N'%'  and produto.deleted=0  order by item asc offset " + (50 * (y - 1)) + " rows fetch next 50 rows only ", cnn);
                else
                    cmd = new SqlCommand("SELECT produtoC.cod,produtoC.preco,REPLACE(produto.item,'×','x'),produto.isento,jinjia,estoque,title2,isnull(UOMBase,'Unit') as UOMBase  from dbo.produtoC inner join produto  on produto.empresaid=produtoC.empresaid and fendianid=@fendianid  and produto.cod=produtoc.cod and REPLACE(produto.item,'×','x') like N'%' + @item + N'%'   and produto.deleted=0   order by item asc offset " + (50 * (y - 1)) + " rows fetch next 50 rows only ", cnn);
            }
            else
            {
                if (codFindlast4)
                    cmd = new SqlCommand("SELECT cod,preco,REPLACE(item,'×','x'),isento,jinjia,estoque,title2,isnull(UOMBase,'Unit') as UOMBase  from dbo.produto where empresaid=@empresaid and cod like N'%' + @item + N'%'  and produto.deleted=0   order by item asc offset " + (50 * (y - 1)) + " rows fetch next 50 rows only ", cnn);
                else
                    cmd = new SqlCommand("SELECT cod,preco,REPLACE(item,'×','x'),isento,jinjia,estoque,title2,isnull(UOMBase,'Unit') as UOMBase  from dbo.produto where empresaid=@empresaid and REPLACE(item,'×','x') like N'%' + @item + N'%'  and produto.deleted=0   order by item asc offset " + (50 * (y - 1)) + " rows fetch next 50 rows only ", cnn);
            }
            cmd.Parameters.AddWithValue("@fendianid", f1.fendianid.Text);
            cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid() + "");
            cmd.Parameters.AddWithValue("@item", itemc ?? "");

            using (SqlDataReader r = cmd.ExecuteReader())
            {
                while (r.Read())
                {
                    string cod = r[0].ToString();
                    double preco = double.Parse(r[1].ToString());
                    string item = r[2].ToString();
                    int isento = 0;
                    try
                    {
                        isento = int.Parse(r[3].ToString());
                    }
                    catch { }
                    x++;
                    string jsonfile = Directory.GetCurrentDirectory() + "\\pic\\" + item + ".jpg";
                    // The SQL already turns a NULL UOMBase into 'Unit'; this check also turns an
                    // empty string into "Unit".
                    string uombase = r["UOMBase"].ToString();
                    if(uombase=="")
                    {
                        uombase = "Unit";
                    }
                    if (File.Exists(jsonfile))
                    {

                        dataGridView1.Rows.Add(cod, item, preco, isento, r[4].ToString(), false, r[5].ToString(), r[6].ToString(), Image.FromFile(jsonfile), uombase);
                    }
                    else
                    {
                        dataGridView1.Rows.Add(cod, item, preco, isento, r[4].ToString(), false, r[5].ToString(), r[6].ToString(), null,uombase);
                    }


                }
            }
            cmd.Dispose();
         
            int uu = dataGridView1.Rows.Count;
            if (uu == 0) return;
            dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells[0];
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void label1_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// True when the last load produced no rows. jiazai uses this to detect a search with no
        /// matches.
        /// </summary>
        private Boolean checkShuju()
        {
            int i0 = dataGridView1.Rows.Count;
            if (i0 == 0)
            {
                return true;
            }
            else
                return false;
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Header clicks have RowIndex -1 and are ignored. When the form was opened from
        /// EstoqueAddMore, clicks only select rows, and button1 does the adding.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (isfromEstoqueAddmore)
            {
               
            }
            else if (e.RowIndex >= 0)
                adddc();
        }
        private void dataGridView1_KeyUp(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Enter is reported as handled while the grid has focus, so the grid does not move the
        /// current row down; the form's KeyUp, which gets keys first because KeyPreview is on, then
        /// adds the row the user highlighted.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return && dataGridView1.Focused)
            {
                return true;
            }
            return false;

        }
        /// <summary>
        /// Hands the current row's code, name and price to one destination, chosen by the public
        /// flags, and closes this form on every path. It throws if no row is current.
        /// </summary>
        void adddc()
        {
            int i = dataGridView1.CurrentRow.Index;
            string code333 = dataGridView1.Rows[i].Cells[0].Value.ToString();
            string item333 = dataGridView1.Rows[i].Cells[1].Value.ToString();
            string preco333 = dataGridView1.Rows[i].Cells["preco"].Value.ToString();
            if (fromEstoqueProAdd)
            {
                estoqueProAdd f = (estoqueProAdd)Application.OpenForms["estoqueProAdd"];
                f.txtProductCode.Text = code333;
                f.txtitem.Text = item333;
                f.txtpreco.Text = preco333;
                // Unit price is the product price times the per-pack factor already typed in the
                // target form: price 2.5 with factor 12 gives 30. It throws if either text is not
                // a number.
                f.txtUnitPrice.Text = (double.Parse(f.txtpreco.Text) * double.Parse(f.txtfactorUOM.Text)).ToString();

                ClassEstoque c5 = new ClassEstoque();
                using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
                {
                    cnn.Open();
                    // When the stock account, warehouse and product already have a record, its
                    // type, status, unit, factor and unit price are copied in and the factor is
                    // locked. The copied unit price replaces the value worked out above.
                    if (c5.getZhuangtaiStockAccountNumber(f.txtStockAccountNumber.Text, f.txtWarehouseID.Text, f.txtProductCode.Text, cnn) == true)
                    {
                        f.comboProductType.Text = c5.ProductTypeA;
                        f.comboProductStatus.Text = c5.ProductStatus;
                        f.txtUomphysicalstock.Text = c5.UOMPhysicalStock;
                        f.txtfactorUOM.Text = c5.UOMtoUOMBaseConversionFactor;
                        f.txtfactorUOM.ReadOnly = true;
                        f.txtUnitPrice.Text = c5.UnitPrice;
                        f.txtStockCharacteristics.Text = c5.StockCharacteristicsValue;
                        if(Class4.isZhongwen)
                        {
                            f.Text = "同一批次商品,每件包含商品数应该一样";
                        }
                        
                    }
                    else
                    {
                        // For a product not yet in this batch, the per-pack factor stays editable.
                        f.txtfactorUOM.ReadOnly = false;
                        if (Class4.isZhongwen)
                        {
                            f.Text = "该批次未加入该商品，第一次加入，可定义和修改每件包含商品数量";
                        }
                        
                    }
                    cnn.Close();
                    cnn.Dispose();
                }
              
                this.Close();
            }
            else if(isfromvalorLoja)
            {
                // Sends the choice to the open ValorLoja form and loads its quantities. A missing
                // or unreadable picture file is ignored.
                ValorLoja f = (ValorLoja)Application.OpenForms["ValorLoja"];
                
                f.txtCode.Text = code333;
                f.txtItem.Text = item333;
                f.getquantiPormes(code333);
                try
                {
                    f.pictureBox1.Image = LoadBitmapUnlocked(Directory.GetCurrentDirectory() + "\\pic\\" + item333 + ".jpg"); ;
                }
                catch { }
               
               
                this.Close();
            }
            else
            {
               
                // In the default sale mode, a code already in the main grid gets its quantity
                // raised; only a new code goes through insertp with quantity 1.
                if (checkcod(code333))
                {
                    this.Close();
                    return;
                }
                c1.insertp(code333, 1);
                this.Close();
            }
            
        }
        /// <summary>
        /// Searches column 0 of the main form's grid for the code. On a match it adds 1 to the
        /// quantity in column 2, so 3 becomes 4, makes that cell current and runs contazhu. Any
        /// exception, such as a null cell or a quantity that does not parse, returns false, and
        /// adddc then inserts the code as a new line.
        /// </summary>
        private Boolean checkcod(string cod)
        {
            try
            {
                int rownumber = f1.dataGridView1.RowCount;

                for (int i = 0; i < rownumber; i++)
                {
                    string code = f1.dataGridView1.Rows[i].Cells[0].Value.ToString();
                    if (cod == code)
                    {

                        f1.dataGridView1.Rows[i].Cells[2].Value = int.Parse(f1.dataGridView1.Rows[i].Cells[2].Value.ToString()) + 1;
                        try
                        {
                            f1.dataGridView1.ClearSelection();

                            f1.dataGridView1.Rows[i].Cells[2].Selected = true;
                            f1.dataGridView1.CurrentCell = f1.dataGridView1.Rows[i].Cells[2];
                        }
                        catch { }

                        // contazhu is passed the state of the main form's checkBox1.
                        if (f1.checkBox1.Checked)
                        {
                            c1.contazhu(true);
                        }
                        else
                        {
                            c1.contazhu(false);
                        }

                        return true;
                    }
                }

                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Scrolling replaces the title, including the "find N pro" text, with the index of the
        /// first visible row.
        /// </summary>
        private void dataGridView1_Scroll(object sender, ScrollEventArgs e)
        {
            this.Text = dataGridView1.FirstDisplayedScrollingRowIndex.ToString();

        }

        /// <summary>
        /// Set once the page box is clicked. This class never clears it, so after that Enter on the
        /// form no longer adds a row and only pages through the page box.
        /// </summary>
        public bool ischoosePn = false;
        private void prolista_KeyUp(object sender, KeyEventArgs e)
        {
            if (isfromEstoqueAddmore)
            {
               
            }
            else
            {
                if (ischoosePn == true)
                {
                    return;
                }
                else if (e.KeyData == Keys.Return)
                {

                    adddc();
                    return;
                }
            }
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The copy made here does not depend on the temporary bitmap, so it stays valid after the
        /// using block disposes that bitmap.
        /// </summary>
        private System.Drawing.Bitmap LoadBitmapUnlocked(string file_name)
        {
            // Load the image without locking the file.
            using (System.Drawing.Bitmap bm_temp = new System.Drawing.Bitmap(file_name))
            {
                // Make a copy.
                return new System.Drawing.Bitmap(bm_temp);
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
          
        }
        /// <summary>
        /// For every row whose select box (cell 5) is ticked, adds the product to both grids of the
        /// open EstoqueAddMore form, skipping codes already there. Every lookup shares one
        /// connection, and this form closes afterwards.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {

            // Commits a checkbox edit still in progress so that the last tick is counted.
            dataGridView1.EndEdit();
            int r2 = dataGridView1.Rows.Count;
            SqlConnection cnn = new SqlConnection(Class2.connetionString);
            cnn.Open();
            for (int i = 0; i < r2; i++)
            {
                if (Convert.ToBoolean(dataGridView1.Rows[i].Cells[5].Value))
                {
                    string codx = dataGridView1.Rows[i].Cells[0].Value.ToString();
                    string itemx = dataGridView1.Rows[i].Cells[1].Value.ToString();
                   

                    if (Class2.checkFormOpen("EstoqueAddMore"))
                    {
                        EstoqueAddMore f23 = (EstoqueAddMore)Application.OpenForms["EstoqueAddMore"];
                        // The first grid gets name, code, stock from cell 6 and 0. The second grid
                        // gets the stock value that estoqueBeforeFendian returns for the branch in
                        // fendianx, parsed as an integer.
                        if (!iscodemrow(f23.dataGridView1, codx))
                        {

                            string current = dataGridView1.Rows[i].Cells[6].Value.ToString();//stock
                            f23.dataGridView1.Rows.Add(itemx, codx, current, 0);
                        }
                        if (!iscodemrow(f23.dataGridView2, codx))
                        {
                            f23.dataGridView2.Rows.Add(itemx, codx, f23.estoqueBeforeFendian(codx, int.Parse(f23.fendianx), cnn), 0);
                        }
                    }
                }
            }
            cnn.Close();
            cnn.Dispose();
            this.Close();
        }
        /// <summary>
        /// Looks for the code in column 1, because rows are added to the EstoqueAddMore grids as
        /// name first and code second.
        /// </summary>
        private Boolean iscodemrow(DataGridView d1, string codx)
        {
            int rowc = d1.Rows.Count;
            for (int i = 0; i < rowc; i++)
            {
                string code = d1.Rows[i].Cells[1].Value.ToString();
                if (code == codx)
                {
                    return true;
                }
            }
            return false;
        }
        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }

 
  
        /// <summary>
        /// One synthesizer per form instance; jiazai checks its State so that a new alert is not
        /// queued over one still playing.
        /// </summary>
        System.Speech.Synthesis.SpeechSynthesizer speech = new System.Speech.Synthesis.SpeechSynthesizer();
        /// <summary>
        /// Moves one page forward (the UP button) and wraps from the last page to page 1: on page 3
        /// of 3, a click shows page 1. Non-numeric text only puts focus on the box, and a single
        /// page does nothing.
        /// </summary>
        private void button19_Click(object sender, EventArgs e)
        {
            try
            {
                int.Parse(txtPageN.Text);
            }
            catch
            {
                txtPageN.Focus();
                return;
            }
            if (int.Parse(txtPageN.Text) == int.Parse(txtPageAll.Text) && int.Parse(txtPageAll.Text) == 1)
            {
                return;
            }
            // The typed page is clamped to the total. A value below 0 becomes 1, while 0 itself
            // stays, so from 0 this button shows page 1.
            if (int.Parse(txtPageN.Text) > int.Parse(txtPageAll.Text))
            {
                txtPageN.Text = txtPageAll.Text;
            }
            if (int.Parse(txtPageN.Text) < 0)
            {
                txtPageN.Text = "1";
            }
            int x1 = int.Parse(txtPageN.Text);
            int x2 = int.Parse(txtPageAll.Text);
            if (x1 < x2)
            {
                showpage(x1 + 1);
                txtPageN.Text = (x1 + 1).ToString();
            }
            else if (x1 == x2)
            {
                showpage(1);
                txtPageN.Text = "1";
            }
        }

        /// <summary>
        /// Moves one page back (the DOWN button) and wraps from page 1 to the last page: on page 1
        /// of 4, a click shows page 4. With the same clamping as the forward button, a typed 0
        /// matches neither branch and nothing loads.
        /// </summary>
        private void button17_Click(object sender, EventArgs e)
        {
            try
            {
                int.Parse(txtPageN.Text);
            }
            catch
            {
                txtPageN.Focus();
                return;
            }
            if (int.Parse(txtPageN.Text) == int.Parse(txtPageAll.Text) && int.Parse(txtPageAll.Text) == 1)
            {
                return;
            }
            if (int.Parse(txtPageN.Text) > int.Parse(txtPageAll.Text))
            {
                txtPageN.Text = txtPageAll.Text;
            }
            if (int.Parse(txtPageN.Text) < 0)
            {
                txtPageN.Text = "1";
            }
            int x1 = int.Parse(txtPageN.Text);
            int x2 = int.Parse(txtPageAll.Text);
            if (x1 > 1)
            {
                showpage(x1 - 1);
                txtPageN.Text = (x1 - 1).ToString();
            }
            else if (x1 == 1)
            {
                showpage(x2);
                txtPageN.Text = (x2).ToString();
            }

        }

        /// <summary>
        /// Enter in the page box jumps to the typed page after clamping it to between 1 and the
        /// total. Text that is not a number resets the box to 1 without loading.
        /// </summary>
        private void txtPageN_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                try
                {
                    int.Parse(txtPageN.Text);
                }
                catch
                {
                    txtPageN.Focus();
                    txtPageN.Text = "1";
                    return;
                }
                if (int.Parse(txtPageN.Text) > int.Parse(txtPageAll.Text))
                {
                    txtPageN.Text = txtPageAll.Text;
                }
                if (int.Parse(txtPageN.Text) < 1)
                {
                    txtPageN.Text = "1";
                }
                showpage(int.Parse(txtPageN.Text));
            }
        }

        /// <summary>
        /// Marks that the user is working the page box, so the form's Enter handler stops adding
        /// rows.
        /// </summary>
        private void txtPageN_Click(object sender, EventArgs e)
        {
            ischoosePn = true;
        }

        /// <summary>
        /// Reloads page y on a fresh connection with the search that jiazai saved. The page total
        /// is not recounted.
        /// </summary>
        private void showpage(int y)
        {
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                showdata(itemfind, iscodfind4, y, cnn);
            }
        }
    }
}
