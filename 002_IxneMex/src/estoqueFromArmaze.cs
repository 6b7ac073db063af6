/*
 * Lists stores in a grid and works in two modes switched by checkBox2. In list mode, button1 takes
 * every product row of the main form's dataGridView1, subtracts its quantity from that company's
 * stock in the produto table, writes a PDF shipping list into an EstoqueF folder, logs a history
 * line and resets the main form's checkout fields. In edit mode, a clicked store row and the
 * Update button write that store's independent-stock flag through c7.estoqueDupdate. The grid's
 * column 2 holds that flag as "1" or "0". List mode needs "1", and hiderows hides the "0" rows.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Font = iTextSharp.text.Font;

namespace IxneMex
{
    public partial class estoqueFromArmaze : Form
    {
        Class4 c4 = new Class4();
        Class7 c7 = new Class7();
        /// <summary>
        /// Looked up once, by form name, when this form is constructed. Every stock, PDF and reset
        /// step reads f1's grid and text boxes, so the form named "zhu" must already be open.
        /// </summary>
        zhu f1 = (zhu)Application.OpenForms["zhu"];
        public estoqueFromArmaze()
        {
            InitializeComponent();
        }
        //界面加载时
        private void estoqueFromArmaze_Load(object sender, EventArgs e)
        {
            //界面加载显示门店
            c7.getFendianlistaD(dataGridView3);
            //界面显示中文
            if (c4.getYuyan() == "2")
            {
                // When getYuyan returns "2", these texts replace the Portuguese ones set in the
                // designer. Otherwise the designer texts stay.
                textBox2.Text = "该功能只影响仓库库存，以方便仓库之间调货，并且只对经理授权， 需要商店设置为独立管理库存先！请点击左上角 切换按钮，进行商店库存属性编辑";
                label1.Text = "生成出库单 <--> 修改商店库存属性";
                checkBox1.Text = "商店库存是否独立管理?";
                button2.Text = "确定更新库存状态";
                button1.Text = "生成出货单 pdf";
            }
        }
        //ok按钮
        private void button1_Click(object sender, EventArgs e)
        {
            // textBox1 is read-only and is filled only by dataGridView3_CellContentClick, so a
            // store must be clicked first. If it is empty, only the focus and the window caption
            // change.
            if (String.IsNullOrWhiteSpace(textBox1.Text))
            {
                textBox1.Focus();
                if (c4.getYuyan() == "2")
                {
                    this.Text = "请选择商店";
                }
                else {
                    this.Text = "Por favor escolhe loja";
                }
            }
            else
            {
                int currentRow;
                try
                {
                    // Column 2 of the selected store must read "1". Any other value checks
                    // checkBox2, whose handler switches to edit mode so the flag can be set, and
                    // the method returns with no stock change. A missing current cell or a null
                    // value lands in the catch instead.
                    currentRow = dataGridView3.CurrentCell.RowIndex;
                    string current = dataGridView3.Rows[currentRow].Cells[2].Value.ToString();
                    if (current == "1")
                    { }//成功设置仓库关联
                    else
                    {
                        checkBox2.Checked = true;
                        return;
                    }
                }
                catch
                {
                    textBox1.Text = "";
                    MessageBox.Show("select right loja");
                    return;
                }
                //庫存更新
                int count = f1.dataGridView1.Rows.Count;
                // With no product rows the form just closes: no stock update, no PDF, no history.
                if (count == 0)
                {
                    MessageBox.Show("no pro select!");
                    this.Close();
                }
                else
                {
                    //產品庫存從odigo移到商店組 2018-2-11
                    for (int i = 0; i < count; i++)
                    {
                        // Column 0 gives the product code and column 2 the quantity, parsed with
                        // the current culture. Each row is its own UPDATE, so if a later row fails
                        // to parse, the rows before it stay subtracted.
                        string odigo = f1.dataGridView1.Rows[i].Cells[0].Value.ToString();
                        double quanti = Double.Parse(f1.dataGridView1.Rows[i].Cells[2].Value.ToString());
                        UpdateEstoqueEmpresa(quanti, odigo, f1.empresaid.Text);
                    }
                    // The operator text plus a "yyyyMMdd HHmmss" stamp. savepdf appends a second
                    // stamp to build the file name, so the name in the history line is the prefix
                    // of the saved file's name, not the full name.
                    string pdfname = f1.operador.Text + " " + DateTime.Now.ToString("yyyyMMdd HHmmss");
                    savepdf(pdfname);
                    Class3 c3 = new Class3();
                    string history = "";
                    // This test checks for "1" (Portuguese), while the other language tests check
                    // for "2". Any value other than "1" logs the Chinese text.
                    if (c4.getYuyan() == "1")
                    {
                        history = f1.operador.Text + " Gerar lista de saída from armaze, o file pdf é："+ pdfname;
                    }
                    else {
                        history = f1.operador.Text + " 生成出库单，文件名为：" + pdfname;
                    }
                    c3.HistoryAdd( history); 
                    //解鎖返回結帳界面
                    f1.dataGridView1.Rows.Clear();
                    f1.textBox4.Text = null;
                    f1.label4.Text = null;
                    f1.nif.Text = null;
                    f1.id.Text = null;
                    f1.textBox1.Focus();
                    f1.textBox1.Text = "";
                    f1.id.Text = "0";
                    f1.txtZheke.Text ="100";
                    f1.txtPoint.Text = null;
                    this.Close();
                }

            }

        }
        /// <summary>
        /// Subtracts quanti from estoque in every produto row matching both empresaid and cod. A
        /// null argument is sent as DBNull, and SQL's "=" never matches NULL, so no row changes. A
        /// code with no match also changes nothing and raises no error. Each call opens and closes
        /// its own connection.
        /// </summary>
        public void UpdateEstoqueEmpresa(double quanti, string cod, string empresaid)
        {
            SqlConnection conn = new SqlConnection(Class2.connetionString);
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandText = "UPDATE produto SET  estoque-=@quanti WHERE  empresaid=@empresaid and cod=@cod ";
            cmd.Parameters.AddWithValue("@quanti", quanti);
            cmd.Parameters.AddWithValue("@empresaid", (object)empresaid ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@cod", (object)cod ?? DBNull.Value);
            conn.Open();
            cmd.ExecuteNonQuery();
            conn.Close();
        }
        private void savepdf(string pdfname)
        {
            // File name is pdfname, a dash, then a 12-hour "yyyyMMdd hhmmss" stamp.
            string fName = pdfname + "-" + DateTime.Now.ToString("yyyyMMdd hhmmss");
            // The folder sits under the process's current working directory, not necessarily the
            // executable's folder, and is created on first use.
            DirectoryInfo directoryInfo = new DirectoryInfo(Directory.GetCurrentDirectory() + "\\EstoqueF");//EstoqueF为estoque From armaze
            if (!directoryInfo.Exists)
            {
                directoryInfo.Create();
            }
            //A4 : 210 x 297mm
            Document doc = new Document(PageSize.A4, 10f, 10f, 10f, 10f); //Margins: 左、右、上、下

            // FileMode.Create replaces any existing file with the same name.
            FileStream fs = new FileStream(Directory.GetCurrentDirectory() + "\\EstoqueF\\" + fName + ".pdf", FileMode.Create);
            PdfWriter pdfwriter = PdfWriter.GetInstance(doc, fs);

            doc.Open();
            doc.AddAuthor(f1.fendian.Text + "" );//创建者
            doc.AddCreator("");//创建程序
            doc.AddKeywords("");//关键字
            doc.AddSubject("");//主题
            doc.AddTitle("");//标题

            //define fonts
            Font titlefont = FontFactory.GetFont("arial", 11f, iTextSharp.text.Font.NORMAL, BaseColor.BLACK);
            Font titlefonta = FontFactory.GetFont("arial", 10f, iTextSharp.text.Font.BOLD, BaseColor.BLACK);
            Font titlefontb = FontFactory.GetFont("arial", 9f, iTextSharp.text.Font.NORMAL, BaseColor.BLACK);
            Font titlefontc = FontFactory.GetFont("arial", 8f, iTextSharp.text.Font.NORMAL, BaseColor.BLACK);

            try
            {
                // simfang.ttf is loaded with Identity-H encoding so the Chinese part can be drawn,
                // and the font is not embedded in the PDF. If the font file cannot be loaded, the
                // catch writes the Portuguese-only title in Arial.
                BaseFont baseFont = BaseFont.CreateFont(@"C:/Windows/Fonts/simfang.ttf", BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED);
                Font font = new Font(baseFont);

                Paragraph title1 = new Paragraph("仓库出货单(只影响仓库)"+"As mercadorias são retiradas do armazém (armazem only)", font);
                title1.Alignment = Element.ALIGN_CENTER;
                doc.Add(title1);
            }
            catch
            {
                Paragraph title1 = new Paragraph("As mercadorias são retiradas do armazém (armazem only)", titlefont);
                title1.Alignment = Element.ALIGN_CENTER;
                doc.Add(title1);
            }
            // The destination is the store chosen in the store list.
            Paragraph title2 = new Paragraph("de Armaze de (" + f1.empresa.Text + ") para Loja (" + textBox1.Text + ")", titlefont);
            title2.Alignment = Element.ALIGN_LEFT;
            doc.Add(title2);
            //resumo
            int count = f1.dataGridView1.Rows.Count;
            // count is the number of product lines, not the sum of their quantities.
            Paragraph title3 = new Paragraph("Categoria geral de bens: " + count.ToString() + "   data:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), titlefontb);
            title3.Alignment = Element.ALIGN_LEFT;
            doc.Add(title3);
            //kongbai
            doc.Add(new Paragraph("  ", titlefont));
            //表格
            PdfPTable tabela = new PdfPTable(6);
            tabela.WidthPercentage = 100;
            tabela.HorizontalAlignment = Element.ALIGN_RIGHT;
            tabela.SpacingAfter = 6;
            // Widths are relative: they sum to 165, so cod gets 10/165, about 6% of the page
            // width, and descrip gets 50/165, about 30%.
            float[] widths = new float[] { 10f, 40f, 20f, 20f, 25f, 50f };
            tabela.SetWidths(widths);
            //标题
            PdfPCell buju1 = new PdfPCell(new Phrase("cod", titlefontb));
            tabela.AddCell(buju1);
            PdfPCell buju2 = new PdfPCell(new Phrase("item", titlefontb));
            tabela.AddCell(buju2);
            PdfPCell buju3 = new PdfPCell(new Phrase("quanti retirado", titlefontb));
            tabela.AddCell(buju3);
            PdfPCell buju3a = new PdfPCell(new Phrase("confirma", titlefontb));
            tabela.AddCell(buju3a);
            PdfPCell buju4 = new PdfPCell(new Phrase("data", titlefontb));
            tabela.AddCell(buju4);
            PdfPCell buju5 = new PdfPCell(new Phrase("descrip", titlefontb));
            tabela.AddCell(buju5);
            for (int i = 0; i < count; i++)
            {
                string cod = f1.dataGridView1.Rows[i].Cells[0].Value.ToString();
                string item = f1.dataGridView1.Rows[i].Cells[1].Value.ToString();
                string retirado = f1.dataGridView1.Rows[i].Cells[2].Value.ToString();
                PdfPCell buju1a = new PdfPCell(new Phrase(cod, titlefontb));
                // In iTextSharp, 5 is Element.ALIGN_MIDDLE, 2 is ALIGN_RIGHT and 0 is ALIGN_LEFT.
                buju1a.VerticalAlignment = 5;
                buju1a.HorizontalAlignment = 2;
                tabela.AddCell(buju1a);
                try
                {
                    // The product name tries the CJK font again for each row, falling back to
                    // Arial when it cannot be loaded, so Chinese names print when the font exists.
                    BaseFont baseFont = BaseFont.CreateFont(@"C:/Windows/Fonts/simfang.ttf", BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED);
                    Font font = new Font(baseFont);
                    PdfPCell buju2a = new PdfPCell(new Phrase(item, font));
                    buju2a.VerticalAlignment = 5;
                    buju2a.HorizontalAlignment = 0;
                    tabela.AddCell(buju2a);
                }
                catch
                {
                    PdfPCell buju2b = new PdfPCell(new Phrase(item, titlefontb));
                    buju2b.VerticalAlignment = 5;
                    buju2b.HorizontalAlignment = 0;
                    tabela.AddCell(buju2b);
                }

                PdfPCell buju3a4 = new PdfPCell(new Phrase(retirado, titlefonta));
                buju3a4.VerticalAlignment = 5;
                buju3a4.HorizontalAlignment = 2;
                tabela.AddCell(buju3a4);

                // The confirm, date and description cells are left empty on purpose, to be filled
                // in by hand on the printed sheet.
                PdfPCell buju3a5 = new PdfPCell(new Phrase("", titlefontb));
                buju3a5.VerticalAlignment = 5;
                buju3a5.HorizontalAlignment = 2;
                tabela.AddCell(buju3a5);

                PdfPCell buju4a = new PdfPCell(new Phrase("", titlefontc));
                buju4a.VerticalAlignment = 5;
                buju4a.HorizontalAlignment = 2;
                tabela.AddCell(buju4a);

                PdfPCell buju5a = new PdfPCell(new Phrase("", titlefontb));
                buju5a.VerticalAlignment = 5;
                buju5a.HorizontalAlignment = 2;
                tabela.AddCell(buju5a);
            }

            doc.Add(tabela);
            //kongbai
            doc.Add(new Paragraph("  ", titlefont));
            //签名
            Paragraph title4 = new Paragraph("Entregador:___________________________/   data:______/______/_________", titlefont);
            title4.Alignment = Element.ALIGN_LEFT;
            doc.Add(title4);

            Paragraph title5 = new Paragraph("Inspetor:_____________________________/   data:______/______/_________", titlefont);
            title5.Alignment = Element.ALIGN_LEFT;
            doc.Add(title5);




            Paragraph title6 = new Paragraph(f1.empresa.Text, titlefontb);
            title6.Alignment = Element.ALIGN_CENTER;

            // The company name is drawn directly on the page's content layer, in the fixed
            // rectangle from (10,10) to (500,50) points near the bottom edge, outside the normal
            // paragraph flow.
            PdfContentByte cb = pdfwriter.DirectContent;

            ColumnText ct = new ColumnText(cb);
            ct.SetSimpleColumn(10, 10, 500, 50);
            ct.AddText(title6);
            ct.Go();

            // The document is closed first so iTextSharp finishes writing the PDF, and only then
            // is the stream closed.
            doc.Close();
            fs.Close();



            // Starts the saved PDF so the system opens it with whatever program is associated with
            // .pdf files.
            System.Diagnostics.Process process = new System.Diagnostics.Process();
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.FileName = Directory.GetCurrentDirectory() + "/EstoqueF\\" + fName + ".pdf";
            process.Start();
        }
        //切换库存属性复选框
        private void dataGridView3_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Copies the clicked store's name (column 0) into textBox1 for list mode, and mirrors
            // its column 2 flag into checkBox1 for edit mode.
            int index = dataGridView3.CurrentCell.RowIndex;
            string c1 = dataGridView3.Rows[index].Cells[0].Value.ToString();
            textBox1.Text = c1;

            string c2 = dataGridView3.Rows[index].Cells[2].Value.ToString();
            if (c2 == "1")
            {
                checkBox1.Checked = true;
            }
            else
            {
                checkBox1.Checked = false;
            }
        }
        //切换库存属性
        private void button2_Click(object sender, EventArgs e)
        {
            updateD();

        }
        //更新门店属性方法
        private void updateD()
        {
            // Column 1 is the hidden store id. After estoqueDupdate is called, the flag is also
            // written into column 2 so that button1 and hiderows see the new value without
            // reloading the grid.
            int index = dataGridView3.CurrentCell.RowIndex;
            string fendianid = dataGridView3.Rows[index].Cells[1].Value.ToString();
            if (checkBox1.Checked)
            {
                c7.estoqueDupdate(1, fendianid);
                dataGridView3.Rows[index].Cells[2].Value = 1;
                if (c4.getYuyan() == "2")
                {
                    MessageBox.Show("该商店已经成功设置为独立库存管理！商店库存手动添加后，仓库库存不变！");
                }
                else {
                    MessageBox.Show("A loja foi configurada com sucesso como gerenciamento de estoque independente! Depois que o estoque da loja é adicionado manualmente, o estoque do armazém permanece inalterado!");
                }
            }
            else
            {
                c7.estoqueDupdate(0, fendianid);
                dataGridView3.Rows[index].Cells[2].Value = 0;
                if (c4.getYuyan() == "2")
                {
                    MessageBox.Show("该商店设置为和仓库关联，商店库存手动添加后，仓库库存会自动减少！");
                }
                else {
                    MessageBox.Show("A loja está configurada para ser associada ao armazém. Depois que o estoque da loja for adicionado manualmente, o estoque do armazém será reduzido automaticamente!");
                }
            }
        }
        /// <summary>
        /// No action. The checkbox's state is read only when button2 calls updateD.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

        }
        //切换----------------------
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            // Checked means edit mode: flag controls shown, list button hidden, every store row
            // visible. Unchecked means list mode: the reverse, with unflagged stores hidden.
            if (checkBox2.Checked)
            {
                checkBox2.Text = "修改商店属性";
                checkBox1.Visible = true;
                button2.Visible = true;

                button1.Visible = false;
                this.BackColor = Color.LightBlue;
                showrows();
            }
            else
            {
                checkBox2.Text = "生成出库单";
                this.BackColor = Color.WhiteSmoke;
                checkBox1.Visible = false;
                button2.Visible = false;
                button1.Visible = true;
                hiderows();
            }
        }
        public void showrows()//显示不匹配
        {
            // Makes every row visible again, so stores hidden by hiderows can have their flag
            // changed.
            int count = dataGridView3.Rows.Count;
            for (int i = 0; i < count; i++)
            {
                if (!dataGridView3.Rows[i].Visible) //隐藏的设置为显示
                {
                    dataGridView3.Rows[i].Visible = true;
                }
            }
        }
        public void hiderows()
        {
            int count = dataGridView3.Rows.Count;
            for (int i = 0; i < count; i++)
            {
                // Hides rows whose flag reads "0". The int 0 written by updateD also turns into
                // "0" here. Rows already hidden stay hidden.
                if (dataGridView3.Rows[i].Cells[2].Value.ToString() == "0") //不匹配的隐藏
                {
                    dataGridView3.Rows[i].Visible = false;
                }
            }
        }
    }

}
