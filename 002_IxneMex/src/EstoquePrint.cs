/*
 * A Windows Forms screen that lists one store's stock, totals its value, and exports it as a PDF
 * report or as a SAF-T inventory XML, with buttons to email either file. At load, two c7 calls
 * receive the store grid (dataGridView3); the stock grid stays empty until a store row is clicked
 * or OK is pressed. Those handlers read the hidden store id (column 1) and flag (column 2) of the
 * selected row and call readallEstoqueFendian, which fills dataGridView2 and writes the rounded
 * total into txtTotalValor. Printing builds the PDF from those grid rows and that label, so a
 * store should be loaded first. The SAF-T button hands the same grid to cs.
 */
namespace IxneMex
{
    using iTextSharp.text;
    using iTextSharp.text.pdf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;
    using System.Diagnostics;
    using System.ComponentModel.Design;
    using Font = iTextSharp.text.Font;

    public class EstoquePrint : System.Windows.Forms.Form
    {
        /// <summary>
        /// Base name of the last generated PDF (store id, a dash and a timestamp, without
        /// extension); set by savepdfEstoqueEvalor and read by btnemail_Click, whose button is
        /// shown only after a print.
        /// </summary>
        private string filename;
        private IContainer components = null;
        private System.Windows.Forms.DataGridView dataGridView3;
        /// <summary>
        /// Column order is cod, item, estoque, preco, precocompra, tipo, ProductType, UOMBase; the
        /// PDF loop and the Chinese headers address columns by these indexes, and row values are
        /// added in this order.
        /// </summary>
        public System.Windows.Forms.DataGridView dataGridView2;
        private Class7 c7 = new Class7();
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label txtTotalValor;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.Button btnemail;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button btnemail2;
        private DataGridViewTextBoxColumn cod;
        private DataGridViewTextBoxColumn item;
        private DataGridViewTextBoxColumn estoque;
        private DataGridViewTextBoxColumn preco;
        private DataGridViewTextBoxColumn precocompra;
        private DataGridViewTextBoxColumn tipo;
        private DataGridViewTextBoxColumn ProductType;
        private DataGridViewTextBoxColumn UOMBase;
        private Button button4;

        /// <summary>
        /// Resolved once, when this form is constructed, from the open form named "zhu"; if none is
        /// open it is null and Load and every handler that reads f1 fields will throw.
        /// </summary>
        zhu f1 = (zhu)System.Windows.Forms.Application.OpenForms["zhu"];
                ClassSAFT cs = new ClassSAFT();

        public EstoquePrint()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Only the first five stock columns and the store column get Chinese headers; tipo,
        /// ProductType and UOMBase keep their designer text.
        /// </summary>
        private void EstoquePrint_Load(object sender, EventArgs e)
        {
            
            c7.getFendianlistaDULI(this.dataGridView3);
            c7.getselectrow(f1.fendianid.Text, this.dataGridView3);
            if (Class4.isZhongwen)
            {
                this.dataGridView3.Columns[0].HeaderText = "选择商店";
                this.dataGridView2.Columns[0].HeaderText = "条码";
                this.dataGridView2.Columns[1].HeaderText = "商品名称";
                this.dataGridView2.Columns[2].HeaderText = "商店库存";
                this.dataGridView2.Columns[3].HeaderText = "售价";
                this.dataGridView2.Columns[4].HeaderText = "进价";
            }
        }
        private void dataGridView3_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Clears d1, then adds one row per stock record of the given store and company whose item
        /// name contains the search text. With isDuli set, only products that also have a produtoC
        /// row for that store and company are listed, and the price column comes from produtoC. On
        /// return the title shows the row count and txtTotalValor shows the summed rounded values.
        /// </summary>
        public void readallEstoqueFendian(string fendianid, string item, DataGridView d1,string empresaid,bool isDuli)
        {
            // num counts the rows added; num2 sums Math.Round(stock × price) per row, so each row
            // is rounded before summing.
            int num = 0;
            double num2 = 0.0;
            d1.Rows.Clear();
            

            double num3;
            SqlConnection connection = new SqlConnection(Class2.connetionString);
            try
            {
                connection.Open();
                SqlCommand command;
                if (isDuli) {
                    // The search is LIKE '%' + @item + '%', so an empty search text matches every
                    // non-null item name.
                    command = new SqlCommand("Select produtoc.cod,x.item,x.estoque,produtoc.preco,jinjia,x.tipo,x.ProductType,x.UOMBase from [dbo].[produtoC] INNER JOIN (SELECT estoquefendian.cod, estoquefendian.estoque, produto.item, preco, jinjia,tipo, isnull(ProductType,'P') as ProductType,isnull(UOMBase,'Unit')as UOMBase from  [dbo].[estoquefendian] inner join [dbo].[produto] on produto.cod = estoquefendian.cod and produto.empresaid = @empresaid and fendianid = @fendianid and produto.item like N'%' + @item + N'%')x ON produtoC.COD = x.cod and produtoC.fendianid = @fendianid and produtoC.empresaid = @empresaid ", connection);
                } else {
                    command = new SqlCommand("SELECT estoquefendian.cod,produto.item,estoquefendian.estoque,preco,jinjia,tipo,isnull(ProductType,'P') as ProductType,isnull(UOMBase,'Unit')as UOMBase from dbo.estoquefendian inner join produto on produto.cod=estoquefendian.cod and produto.empresaid=@empresaid and fendianid=@fendianid and produto.item like N'%' + @item + N'%' ", connection);
                }
                // Null arguments are sent as empty strings, so a null search behaves like an empty
                // one.
                command.Parameters.AddWithValue("@empresaid", empresaid ?? "");
                command.Parameters.AddWithValue("@fendianid", fendianid ?? "");
                command.Parameters.AddWithValue("@item", item ?? "");
                IDataReader reader = command.ExecuteReader();
                
                while (reader.Read())
                {
                    string cod = reader[0].ToString();
                    
                    // double.Parse uses the current culture; a NULL stock, price or cost reads as
                    // an empty string and Parse throws, so the finally block disposes the
                    // connection and the count and total labels are left unchanged.
                    double num6 = double.Parse(reader[2].ToString());
                    num3 = double.Parse(reader[3].ToString());
                    double jinjia = double.Parse(reader[4].ToString());
                    string productType = reader["ProductType"].ToString();
                    // The SQL isnull only replaces NULL; these checks also replace empty or
                    // whitespace values with the same defaults.
                    if (String.IsNullOrWhiteSpace(productType)) {
                        productType = "P";
                    }
                    string UOMBase = reader["UOMBase"].ToString();
                    if (string.IsNullOrWhiteSpace(UOMBase)) {
                        UOMBase = "Unit";
                    }
                    // The purchase cost (jinjia) lands in the precocompra column.
                    d1.Rows.Add(new object[] { cod, reader[1].ToString(), num6, num3, jinjia, reader["tipo"].ToString(), productType, UOMBase });
                    // Math.Round uses banker's rounding: stock 3 × price 12.4 = 37.2 adds 37, and
                    // a product of 2.5 adds 2 while 3.5 adds 4.
                    num2 += Math.Round(num6 * num3);
                    num++;
                }
                connection.Close();
                connection.Close();
            }
            finally
            {


                // Runs whether or not the read threw; any exception still propagates to the
                // calling click handler.
                if (connection != null)
                    connection.Dispose();
            }
            this.Text = "find " + num.ToString();
            // Written with the current culture; savepdfEstoqueEvalor parses it back with
            // double.Parse under the same culture.
            this.txtTotalValor.Text = num2.ToString();
        }

        /// <summary>
        /// Reruns the search for the selected store with the trimmed text box value; a flag of
        /// exactly "1" selects the produtoC query.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
           
           
            // CurrentCell is null when the store grid has no rows, so this throws in that case.
            int currentRowIndex = this.dataGridView3.CurrentCell.RowIndex;
            string fendianid = this.dataGridView3.Rows[currentRowIndex].Cells[1].Value.ToString();
            string isDuli = this.dataGridView3.Rows[currentRowIndex].Cells[2].Value.ToString();
            if (isDuli == "1")
            {
                this.readallEstoqueFendian(fendianid, this.textBox1.Text.Trim(), this.dataGridView2, f1.empresaid.Text,true);
            }
            else
            {
                this.readallEstoqueFendian(fendianid, this.textBox1.Text.Trim(), this.dataGridView2, f1.empresaid.Text,false);
            }
            this.dataGridView2.AutoResizeColumns();
        }
 
        /// <summary>
        /// Same load as the OK button, plus a background colour showing which query ran: light blue
        /// for flag "1", WhiteSmoke otherwise.
        /// </summary>
        private void dataGridView3_CellClick(object sender, DataGridViewCellEventArgs e)
        {
           
            int currentRowIndex = this.dataGridView3.CurrentCell.RowIndex;
            string fendianid = this.dataGridView3.Rows[currentRowIndex].Cells[1].Value.ToString();
            string isDuli = this.dataGridView3.Rows[currentRowIndex].Cells[2].Value.ToString();
            if (isDuli == "1")
            {
                this.readallEstoqueFendian(fendianid, this.textBox1.Text.Trim(), this.dataGridView2, f1.empresaid.Text,true);
                 this.BackColor = Color.LightBlue;
            }
            else 
            {
                this.readallEstoqueFendian(fendianid, this.textBox1.Text.Trim(), this.dataGridView2, f1.empresaid.Text,false);
                this.BackColor = Color.WhiteSmoke;
            }
        }
        
 
        /// <summary>
        /// Passes the hidden store id, not the displayed store name, so both the PDF file name and
        /// its footer carry the id.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {


            int currentRowIndex = this.dataGridView3.CurrentCell.RowIndex;
            string Column = this.dataGridView3.Rows[currentRowIndex].Cells[1].Value.ToString();

            this.savepdfEstoqueEvalor(Column);
            this.btnemail.Visible = true;
        }


        /// <summary>
        /// Writes the A4 PDF to EstoqueF under the current directory: a title, a count and
        /// timestamp line, a five-column table of rows with nonzero stock, a totals table, and a
        /// footer. It then hands the file to Process.Start.
        /// </summary>
        private void savepdfEstoqueEvalor(string fendianname)
        {
            // "hh" is a 12-hour clock, so runs at 14:05:09 and 02:05:09 on the same day both give
            // the time part 020509, and FileMode.Create below replaces the earlier file.
            this.filename = fendianname + "-" + DateTime.Now.ToString("yyyyMMdd hhmmss");

            // Created on first use so the FileStream below has a target folder.
            DirectoryInfo directoryInfo = new DirectoryInfo(Directory.GetCurrentDirectory() + "\\EstoqueF");
            if (!directoryInfo.Exists)
            {
                directoryInfo.Create();
            }
            //创建文档实例，默认A4纸张，四个页边距都10
            Document document = new Document(PageSize.A4, 10, 10, 10, 10);
            //创建书写器(Writer)与文档(Document)关联,并且把pdf文件写入到指定的盘符 
            FileStream os = new FileStream(Directory.GetCurrentDirectory() + "\\EstoqueF\\" + this.filename + ".pdf", FileMode.Create);
            // The writer is bound to the stream before Open; content may be added only between
            // document.Open and document.Close.
            PdfWriter writer = PdfWriter.GetInstance(document, os);
            //打开文档
            document.Open();
            document.AddAuthor(f1.fendian.Text);//作者
            document.AddCreator(""); //创建者
            document.AddKeywords(""); //关键词
            document.AddSubject(""); //主题 
            document.AddTitle(""); //标题
            // The name suffixes are not point sizes: f_18 is 11 pt, f_14 10 pt bold, f_12 9 pt,
            // f_10 8 pt.
            Font f_18 = FontFactory.GetFont("arial", 11.0f, iTextSharp.text.Font.NORMAL, BaseColor.BLACK);
            Font f_14 = FontFactory.GetFont("arial", 10.0f, iTextSharp.text.Font.BOLD, BaseColor.BLACK);
            Font f_12 = FontFactory.GetFont("arial", 9.0f, iTextSharp.text.Font.NORMAL, BaseColor.BLACK);
            Font f_10 = FontFactory.GetFont("arial", 8.0f, iTextSharp.text.Font.NORMAL, BaseColor.BLACK);
            // The title loads a Windows system TrueType font with Identity-H encoding so the
            // Chinese text can render; if the font cannot be loaded, the catch adds a
            // Portuguese-only title in Arial.
            try
            {
                //添加标题
                BaseFont bfChinese = BaseFont.CreateFont("C:/Windows/Fonts/simfang.ttf", "Identity-H", false);
                Font Font = new Font(bfChinese);
                Paragraph title = new Paragraph("Valor de Inventario(库存价值)", Font);
                // iText alignment 1 centres the paragraph.
                title.Alignment = 1;
                document.Add(title);
               
            }
            catch (Exception ex)
            {

                Paragraph title = new Paragraph("Valor de Inventario", f_18);
                title.Alignment = 1;
                document.Add(title);
               
            }

           //增加打印日期
            int num = dataGridView2.Rows.Count;
            // The count covers every grid row, including zero-stock rows the table skips, so it
            // can exceed the number of table lines.
            Paragraph p0 = new Paragraph("Categoria geral de bens: " + num.ToString()+ "    / Data:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), f_12);
            p0.Alignment = 0;
            document.Add(p0);

            document.Add(new Paragraph("  ", f_18));
            PdfPTable table2 = new PdfPTable(5);

            #region

            table2.WidthPercentage = 100;
            table2.HorizontalAlignment = Element.ALIGN_RIGHT;
            table2.SpacingAfter = 6f;
            // Widths are relative, 10:50:20:20:25 out of 125, so the cod column gets 8% of the
            // page width and item 40%.
            float[] widths2 = new float[] { 10f, 50f, 20f, 20f, 25f };
            table2.SetWidths(widths2);
            PdfPCell cell1 = new PdfPCell(new Phrase("cod", f_12));
            table2.AddCell(cell1);

            PdfPCell cell2 = new PdfPCell(new Phrase("item", f_12));
            table2.AddCell(cell2);

            PdfPCell cell3 = new PdfPCell(new Phrase("Estoque:", f_12));
            table2.AddCell(cell3);

            PdfPCell cell2_2 = new PdfPCell(new Phrase("Preco(cve)", f_12));
            table2.AddCell(cell2_2);

            PdfPCell cell2_3 = new PdfPCell(new Phrase("Valor(cve)", f_12));
            table2.AddCell(cell2_3);


            // Reads columns 0 to 3 by index; the cell values are parsed back from their string
            // form under the current culture.
            for (int i3 = 0; i3 < num; i3++)
            {
                string Column = dataGridView2.Rows[i3].Cells[0].Value.ToString();
                string Column2 = dataGridView2.Rows[i3].Cells[1].Value.ToString();
                double num3 = double.Parse(dataGridView2.Rows[i3].Cells[2].Value.ToString());
                double preco_ = double.Parse(dataGridView2.Rows[i3].Cells[3].Value.ToString());
                // Rows with exactly zero stock are left out of the table; negative stock is still
                // printed.
                if (num3 == 0.0)
                {
                   //不显示
                }
                else
                {

                    PdfPCell cell4 = new PdfPCell(new Phrase(Column, f_12));
                    // Vertical 5 centres the cell vertically; horizontal 2 right-aligns and 0
                    // left-aligns.
                    cell4.VerticalAlignment = 5;
                    cell4.HorizontalAlignment = 2;
                    table2.AddCell(cell4);
                    try
                    {
                        // The font is reloaded for every row; if it fails, that row's item name
                        // falls back to the 9 pt Arial font.
                        BaseFont bfChinese = BaseFont.CreateFont("C:/Windows/Fonts/simfang.ttf", "Identity-H", false);
                        Font Font = new Font(bfChinese);

                        PdfPCell cell5 = new PdfPCell(new Phrase(Column2, Font));
                        cell5.VerticalAlignment = 5;
                        cell5.HorizontalAlignment = 0;
                        table2.AddCell(cell5);
                    }
                    catch (Exception ex)
                    {

                        PdfPCell cell5 = new PdfPCell(new Phrase(Column2, f_12));
                        cell5.VerticalAlignment = 5;
                        cell5.HorizontalAlignment = 0;
                        table2.AddCell(cell5);
                    }     
                    // Stock uses the default culture formatting, while money uses the pt-BR "n"
                    // format, so 1234.5 prints as "1.234,50".
                    PdfPCell cell5_2 = new PdfPCell(new Phrase(num3.ToString(), f_14));
                    cell5_2.VerticalAlignment = 5;
                    cell5_2.HorizontalAlignment = 2;
                    table2.AddCell(cell5_2);

                    PdfPCell cell5_2_3 = new PdfPCell(new Phrase(string.Format(new CultureInfo("pt-BR"), "{0:n}", preco_, f_14), f_14));
                    cell5_2_3.VerticalAlignment = 5;
                    cell5_2_3.HorizontalAlignment = 2;
                    table2.AddCell(cell5_2_3);

                    // Rounded the same way as the total: stock 3 × price 12.4 prints "37,00".
                    PdfPCell cell5_2_2 = new PdfPCell(new Phrase(string.Format(new CultureInfo("pt-BR"), "{0:n}", Math.Round(num3 * preco_), f_14), f_14));
                    cell5_2_2.VerticalAlignment = 5;
                    cell5_2_2.HorizontalAlignment = 2;
                    table2.AddCell(cell5_2_2);


                }

            }
            document.Add(table2);
            document.Add(new Paragraph("  ", f_18));
            #endregion

            // Borderless three-column row; the empty first cell pushes the label and amount to the
            // right.
            PdfPTable table3 = new PdfPTable(3);

            #region
            table3.WidthPercentage = 100;
            table3.HorizontalAlignment = Element.ALIGN_RIGHT;
            table3.SpacingAfter = 6f;
            float[] widths3 = new float[] { 50f, 20f, 30f };
            table3.SetWidths(widths3);

            PdfPCell cell6_1 = new PdfPCell(new Phrase("", f_14));
            cell6_1.BorderWidthBottom = 0;
            cell6_1.BorderWidthTop = 0;
            cell6_1.BorderWidthLeft = 0;
            cell6_1.BorderWidthRight = 0;

            table3.AddCell(cell6_1);

            PdfPCell cell6_2 = new PdfPCell(new Phrase("Total Valor(cve):", f_14));
            cell6_2.BorderWidthBottom = 0;
            cell6_2.BorderWidthTop = 0;
            cell6_2.BorderWidthLeft = 0;
            cell6_2.BorderWidthRight = 0;

            table3.AddCell(cell6_2);

            // If no store was loaded, the label still holds its designer value "0" and the total
            // prints as "0,00".
            PdfPCell cell3_2_2 = new PdfPCell(new Phrase(string.Format(new CultureInfo("pt-BR"), "{0:n}",
          double.Parse(txtTotalValor.Text), f_14), f_14));
            cell3_2_2.VerticalAlignment = 5;
            cell3_2_2.HorizontalAlignment = 2;
            cell3_2_2.BorderWidthBottom = 0;
            cell3_2_2.BorderWidthTop = 0;
            cell3_2_2.BorderWidthLeft = 0;
            cell3_2_2.BorderWidthRight = 0;
 
            table3.AddCell(cell3_2_2);

     

            document.Add(table3);

            #endregion


            Paragraph p1 = new Paragraph(f1.empresa.Text + "/ loja:" + fendianname, f_12);
            p1.Alignment = 1;

            // Writes the company and store line at fixed coordinates near the bottom of whichever
            // page is current, which after the tables is the last page.
            PdfContentByte cb = writer.DirectContent;
            ColumnText ct = new ColumnText(cb);
            ct.SetSimpleColumn(10f, 10f, 500f, 50f);
            ct.AddText(p1);
            ct.Go();
            //关闭文档
            document.Close();
            // Closed after document.Close so the complete PDF is on disk before it is opened.
            os.Close();
            Process p = new Process();
            p.StartInfo.CreateNoWindow = true;
            // Mixed separators still resolve to the same file on Windows.
            p.StartInfo.FileName = Directory.GetCurrentDirectory() + "/EstoqueF\\" + this.filename + ".pdf";
            p.Start();
        }

        /// <summary>
        /// Opens the mail form with the last PDF attached; the path is rebuilt from the filename
        /// field in the same way savepdfEstoqueEvalor built it.
        /// </summary>
        private void btnemail_Click(object sender, EventArgs e)
        {
            EmailSend es = new EmailSend();
            es.Show();
            es.BringToFront();
            es.textBox2.Text = Directory.GetCurrentDirectory() + "/EstoqueF\\" + this.filename + ".pdf";
            es.txtSubject.Text = "(No reply)Valor de Inventario de " + Class2.nameloja;
            es.txtBody.Text = "Reporte pdf esta em anexo,por favor confirma!\n PELMEMEX systema de caixa";
        }

        /// <summary>
        /// Does nothing when the stock grid is empty; otherwise it requires company postal code and
        /// region to be non-empty before exporting.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        { int num = dataGridView2.Rows.Count;
            if (num == 0) { }
            else
            {
                if (Class2.postalcode == "" ||
              Class2.region == "" || Class2.postalcode == "")
                {
                    if (Class4.isZhongwen)
                    {
                        MessageBox.Show("公司信息不完整，请重新填写");
                    }
                    else
                    {
                        MessageBox.Show("As informações da empresa estão incompletas, preencha novamente");
                    }

                    // Opens the settings form on its second tab so the missing company data can be
                    // entered.
                    Form7 form = new Form7();
                    form.Show();
                    form.BringToFront();

                    form.tabControl1.SelectedTab = form.tabPage2;
                }

                else
                {
                    // Passes the loaded grid, the current year, today's date as several date
                    // arguments, and a fixed numeric string.
                    cs.saftXmlOfInventario(this.dataGridView2, DateTime.Now.ToString("yyyy"), DateTime.Now.ToString("yyyy-MM-dd"), DateTime.Now.ToString("yyyy-MM-dd"), "218122403", DateTime.Now.ToString("yyyy-MM-dd")); 
                    // The XML email and folder buttons appear only after the export call returns
                    // without throwing.
                    btnemail2.Visible = true;
                    button4.Visible = true;
                }
            }
        }

        private void btnemail2_Click(object sender, EventArgs e)
        {
            // The attachment path is rebuilt from Class2.nifloja and a fixed suffix, not taken
            // from the export call.
            string filename = Directory.GetCurrentDirectory() + "/saft/" + Class2.nifloja + "_SAF-T_CV_1.01.xml";
            EmailSend es = new EmailSend();
            es.Show();
            es.BringToFront();
            es.textBox2.Text = filename;
            es.txtSubject.Text = "(No reply)Valor de Inventario de (xml) " + Class2.nameloja;
            es.txtBody.Text = "XML SAFT de Inventario esta em anexo,por favor confirma!\n PELMEMEX systema de caixa";
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // Opens the saft folder under the current directory in Explorer.
            Process.Start("explorer.exe", (Directory.GetCurrentDirectory() + "\\saft"));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// In the store grid only Column6 is visible; the hidden Column7 (index 1, store id) and
        /// Column10 (index 2, flag) are what the click handlers read. btnemail, btnemail2 and
        /// button4 start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EstoquePrint));
            this.dataGridView3 = new System.Windows.Forms.DataGridView();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.cod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.item = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.estoque = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.preco = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.precocompra = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProductType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UOMBase = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtTotalValor = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.btnemail2 = new System.Windows.Forms.Button();
            this.btnemail = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView3
            // 
            this.dataGridView3.AllowUserToAddRows = false;
            this.dataGridView3.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView3.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridView3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView3.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
            this.dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column6,
            this.Column7,
            this.Column10});
            this.dataGridView3.Location = new System.Drawing.Point(12, 14);
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.RowHeadersVisible = false;
            this.dataGridView3.RowTemplate.Height = 23;
            this.dataGridView3.Size = new System.Drawing.Size(380, 97);
            this.dataGridView3.TabIndex = 31;
            this.dataGridView3.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView3_CellClick);
            this.dataGridView3.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView3_CellContentClick);
            // 
            // Column6
            // 
            this.Column6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Column6.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column6.HeaderText = "ESCOLHE LOJA";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "LOJA ID";
            this.Column7.Name = "Column7";
            this.Column7.Visible = false;
            // 
            // Column10
            // 
            this.Column10.HeaderText = "isD";
            this.Column10.Name = "Column10";
            this.Column10.Visible = false;
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView2.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cod,
            this.item,
            this.estoque,
            this.preco,
            this.precocompra,
            this.tipo,
            this.ProductType,
            this.UOMBase});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView2.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView2.Location = new System.Drawing.Point(12, 127);
            this.dataGridView2.Name = "dataGridView2";
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView2.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView2.RowTemplate.Height = 23;
            this.dataGridView2.Size = new System.Drawing.Size(794, 323);
            this.dataGridView2.TabIndex = 35;
            // 
            // cod
            // 
            this.cod.HeaderText = "Cod";
            this.cod.Name = "cod";
            this.cod.ReadOnly = true;
            // 
            // item
            // 
            this.item.FillWeight = 107.7679F;
            this.item.HeaderText = "Item";
            this.item.Name = "item";
            this.item.ReadOnly = true;
            this.item.Width = 200;
            // 
            // estoque
            // 
            this.estoque.FillWeight = 62.64228F;
            this.estoque.HeaderText = "Estoque Loja";
            this.estoque.Name = "estoque";
            this.estoque.ReadOnly = true;
            this.estoque.Width = 120;
            // 
            // preco
            // 
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.preco.DefaultCellStyle = dataGridViewCellStyle4;
            this.preco.HeaderText = "Preco";
            this.preco.Name = "preco";
            // 
            // precocompra
            // 
            this.precocompra.HeaderText = "PrecoCompra";
            this.precocompra.Name = "precocompra";
            // 
            // tipo
            // 
            this.tipo.HeaderText = "TIPO";
            this.tipo.Name = "tipo";
            // 
            // ProductType
            // 
            this.ProductType.HeaderText = "ProductType";
            this.ProductType.Name = "ProductType";
            // 
            // UOMBase
            // 
            this.UOMBase.HeaderText = "UOMBase";
            this.UOMBase.Name = "UOMBase";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(419, 88);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(263, 22);
            this.textBox1.TabIndex = 37;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(701, 88);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(60, 23);
            this.button2.TabIndex = 38;
            this.button2.Text = "OK";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(479, 473);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 14);
            this.label1.TabIndex = 39;
            this.label1.Text = "Total Valor:";
            // 
            // txtTotalValor
            // 
            this.txtTotalValor.AutoSize = true;
            this.txtTotalValor.Location = new System.Drawing.Point(584, 473);
            this.txtTotalValor.Name = "txtTotalValor";
            this.txtTotalValor.Size = new System.Drawing.Size(16, 14);
            this.txtTotalValor.TabIndex = 40;
            this.txtTotalValor.Text = "0";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(224, 473);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(181, 32);
            this.button3.TabIndex = 42;
            this.button3.Text = "Create SAFT";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.AllowDrop = true;
            this.button4.BackgroundImage = global::IxneMex.Properties.Resources.folder;
            this.button4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button4.Location = new System.Drawing.Point(12, 473);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(46, 32);
            this.button4.TabIndex = 44;
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Visible = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // btnemail2
            // 
            this.btnemail2.AllowDrop = true;
            this.btnemail2.BackgroundImage = global::IxneMex.Properties.Resources.email;
            this.btnemail2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnemail2.Location = new System.Drawing.Point(137, 473);
            this.btnemail2.Name = "btnemail2";
            this.btnemail2.Size = new System.Drawing.Size(81, 32);
            this.btnemail2.TabIndex = 43;
            this.btnemail2.UseVisualStyleBackColor = true;
            this.btnemail2.Visible = false;
            this.btnemail2.Click += new System.EventHandler(this.btnemail2_Click);
            // 
            // btnemail
            // 
            this.btnemail.AllowDrop = true;
            this.btnemail.BackgroundImage = global::IxneMex.Properties.Resources.email;
            this.btnemail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnemail.Location = new System.Drawing.Point(641, 19);
            this.btnemail.Name = "btnemail";
            this.btnemail.Size = new System.Drawing.Size(69, 34);
            this.btnemail.TabIndex = 41;
            this.btnemail.UseVisualStyleBackColor = true;
            this.btnemail.Visible = false;
            this.btnemail.Click += new System.EventHandler(this.btnemail_Click);
            // 
            // button1
            // 
            this.button1.BackgroundImage = global::IxneMex.Properties.Resources.ic_local_print_shop_128_28446;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(731, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(60, 48);
            this.button1.TabIndex = 36;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // EstoquePrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(818, 554);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.btnemail2);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.btnemail);
            this.Controls.Add(this.txtTotalValor);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.dataGridView3);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "EstoquePrint";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Valor de Inventario";
            this.Load += new System.EventHandler(this.EstoquePrint_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
