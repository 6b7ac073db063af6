/*
 * Draws three receipt layouts onto a print page and, when the receipt form closes, puts the
 * calling screen back in front. All three PrintPage handlers read the same sources: shop details
 * from Class2 static fields, operator, client and total text from f1, line items from
 * f1.dataGridView1 columns 0 to 7, and the received, change and payment-method text from this
 * form's entrega, troco and payway controls. Each layout is drawn top to bottom with a running y
 * offset that mostly moves 15 units per text line, so an added line must also shift everything
 * below it. Each handler draws everything on one page, since none of them sets HasMorePages.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace IxneMex
{
    public partial class recibo_print : Form
    {
        // o q vai imprimir...
        private void PrintDocument4_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // This centred format is reused for the shop name, the two footer lines and the
            // closing text block. Each of these is drawn inside a 275-wide rectangle so that it
            // centres across the receipt.
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;

            // dangao is the vertical offset for the whole header. It stays 0 when no logo is drawn
            // and becomes 50 after the 50x50 logo is placed, which pushes every header line down
            // by the logo height.
            int dangao = 0;
            try
            {
                // The logo path is built from the process's current working directory, so the file
                // found depends on where the program was started.
                String filename = System.IO.Path.GetFullPath(System.IO.Directory.GetCurrentDirectory() + @"\logo.jpg");
                System.IO.FileStream fs = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.Drawing.Image signatureImage = System.Drawing.Image.FromStream(fs);
                e.Graphics.DrawImage(signatureImage, 112, 0, 50, 50);
                // This line runs only when the open, decode and draw all succeed. Any exception
                // jumps to the empty catch, and the receipt then prints without a logo at offset
                // 0.
                dangao += 50;
            }
            catch { }


            Pen pen = new Pen(Color.Black);

            // f is 7pt and is used for the operator line and the payment method. fo and fo1 are
            // both 9pt, with fo used for the client and NIF lines.
            Font f = new Font("arial", 7, FontStyle.Regular);
            Font fo = new Font("arial", 9, FontStyle.Regular);
            Font fo1 = new Font("arial", 9, FontStyle.Regular);
            e.Graphics.DrawString("TVE N/ " + num, fo1, Brushes.Black, 0, (dangao));
            // The rectangle spans dangao+15 to dangao+45, so a centred shop name can wrap onto two
            // lines before the NIF line at dangao+45.
            Rectangle rectangle = new Rectangle(0, dangao+15, 275, 30);
            // When samenif is false, the name, NIF, mobile and location come from the Class2
            // fields ending in x. When it is true, the plain Class2 fields are used and the
            // location comes from f1.local.
            if (!Class2.samenif)
            {
                e.Graphics.DrawString(Class2.namelojax, fo1, Brushes.Black, rectangle, format);
                e.Graphics.DrawString("NIF:" + Class2.niflojax, fo1, Brushes.Black, 0, dangao + 45);
                e.Graphics.DrawString("Movel:" + Class2.movellojax, fo1, Brushes.Black, 0, dangao + 60);
                e.Graphics.DrawString("Local:" + Class2.locallojax, fo1, Brushes.Black, 0, dangao + 75);
            }
            else
            {
                e.Graphics.DrawString(Class2.nameloja, fo1, Brushes.Black, rectangle, format);
                e.Graphics.DrawString("NIF:" + Class2.nifloja, fo1, Brushes.Black, 0, dangao + 45);
                e.Graphics.DrawString("Movel:" + Class2.movelloja, fo1, Brushes.Black, 0, dangao + 60);
                e.Graphics.DrawString("Local:" + f1.local.Text, fo1, Brushes.Black, 0, dangao + 75);
            }
            e.Graphics.DrawLine(pen, 0, dangao + 90, 275, dangao + 90);

            String operador = f1.operador.Text;
            // The operator name uses the same y as the rule above it, in the 7pt font, so it sits
            // just under the line.
            e.Graphics.DrawString("Operador:" + operador, f, Brushes.Black, 0, dangao + 90);
    
            String client = f1.textBox4.Text;
            // With no logo and an empty client, the column headers go at 105 and 120, the rule at
            // 135 and the first item at 150. With a client, the client and NIF lines take 105 and
            // 120, the headers move to 135 and 155, the rule to 170, and the first item to 185.
            int contador = dangao + 150;
            if (client == "")
            {
                e.Graphics.DrawString("# Descrição", fo1, Brushes.Black, 0, dangao + 105);
                e.Graphics.DrawString("Quanti ", fo1, Brushes.Black, 0, dangao + 120);
                // The unit-price header shows whether prices include VAT, following checkIva. The
                // same flag decides whether rates are printed per line and whether the VAT total
                // appears.
                if (checkIva.Checked)
                {
                    e.Graphics.DrawString("Unitario (iva)", fo1, Brushes.Black, 90, dangao + 120);
                }
                else
                {
                    e.Graphics.DrawString("Unitario", fo1, Brushes.Black, 90, dangao + 120);
                }
              
                e.Graphics.DrawString("Valor ", fo1, Brushes.Black, 200, dangao + 120);
                e.Graphics.DrawLine(pen, 0, dangao + 135, 275, dangao + 135);
            }
            else
            {
                e.Graphics.DrawString("Cliente:" + client, fo, Brushes.Black, 0, dangao + 105);
                e.Graphics.DrawString("NIF:" + f1.nif.Text, fo, Brushes.Black, 0, dangao + 120);
                e.Graphics.DrawString("# Descrição", fo1, Brushes.Black, 0, dangao + 135);
                e.Graphics.DrawString("Quanti ", fo1, Brushes.Black, 0, dangao + 155);
                if (checkIva.Checked)
                {
                    e.Graphics.DrawString("Unitario (iva)", fo1, Brushes.Black, 90, dangao + 155);
                }
                else
                {
                    e.Graphics.DrawString("Unitario", fo1, Brushes.Black, 90, dangao + 155);
                }
                e.Graphics.DrawString("Valor ", fo1, Brushes.Black, 200, dangao + 155);
                e.Graphics.DrawLine(pen, 0, dangao + 170, 275, dangao + 170);
                contador = dangao + 185;
            }


            // Each row is read by column index and parsed. Column 2 is the quantity, column 5 the
            // printed unit price and column 6 the printed line value. Column 7 equal to 1 marks a
            // 0% line, and column 3 times quantity feeds somaPreco. A null cell or text that
            // doesn't parse in the current culture throws, and the page stops there.
            int totalRows = f1.dataGridView1.Rows.Count;
            Double somaPreco = 0;
            Double somaIva = 0;
            for (int i = 0; i < totalRows; i++)
            {

                String ide = f1.dataGridView1.Rows[i].Cells[0].Value.ToString();
                String des = f1.dataGridView1.Rows[i].Cells[1].Value.ToString();
                float qty = float.Parse(f1.dataGridView1.Rows[i].Cells[2].Value.ToString());
                Double preco = double.Parse(f1.dataGridView1.Rows[i].Cells[5].Value.ToString());
                Double bruto = double.Parse(f1.dataGridView1.Rows[i].Cells[3].Value.ToString());
                Double des1 = double.Parse(f1.dataGridView1.Rows[i].Cells[4].Value.ToString());
                int der = int.Parse(f1.dataGridView1.Rows[i].Cells[7].Value.ToString());
                Double total = double.Parse(f1.dataGridView1.Rows[i].Cells[6].Value.ToString());

                // Descriptions longer than 31 characters take two lines: the first 30 characters,
                // then the rest. A 40-character text prints characters 0 to 29 and then 30 to 39,
                // and the row uses 45 units instead of 30. A 31-character text stays on one line.
                if (des.Length > 31)
                {
                    e.Graphics.DrawString("# " + des.Substring(0, 30), fo1, Brushes.Black, 0, contador);
                    e.Graphics.DrawString(" " + des.Substring(30, des.Length - 30), fo1, Brushes.Black, 0, contador + 15);
                    e.Graphics.DrawString(qty.ToString(), fo1, Brushes.Black, 0, contador + 30);
                    if (checkIva.Checked)
                    {
                        if (der == 1)
                        {
                            e.Graphics.DrawString("X    " + preco.ToString() + "(0,0%)", fo1, Brushes.Black, 90, contador + 30);
                        }
                        else
                        {
                            e.Graphics.DrawString("X    " + preco.ToString() + "(15,0%)", fo1, Brushes.Black, 90, contador + 30);
                            // This takes the 15% VAT share out of a VAT-inclusive line value. For
                            // 115, 115/1.15 = 100, so 15 is added. Lines whose column 7 is 1 add
                            // nothing.
                            somaIva += total - (total / 1.15);
                        }
                    }
                    else
                    {
                        e.Graphics.DrawString("X    " + preco.ToString(), fo1, Brushes.Black, 90, contador + 30);
                    }
                    e.Graphics.DrawString(total.ToString(), fo1, Brushes.Black, 200, contador + 30);
                    // Column 3 times quantity is summed over all rows, so 100 x 2 adds 200. The
                    // sum ignores checkIva and column 7.
                    somaPreco += bruto * qty;
                    contador = contador + 45;
                }
                else
                {
                    e.Graphics.DrawString("# " + des, fo1, Brushes.Black, 0, contador);
                    e.Graphics.DrawString(qty.ToString(), fo1, Brushes.Black, 0, contador + 15);

                    if (checkIva.Checked == true)
                    {
                        if(der == 1)
                        {
                            e.Graphics.DrawString("X   " + preco.ToString() + " (0,0%)", fo1, Brushes.Black, 90, contador + 15);
                        }
                        else
                        {
                            e.Graphics.DrawString("X   " + preco.ToString() + " (15,0%)", fo1, Brushes.Black, 90, contador + 15);
                            somaIva += total - (total / 1.15);
                        }
                    }
                    else
                    {
                        e.Graphics.DrawString("X   " + preco.ToString(), fo1, Brushes.Black, 90, contador + 15);
                    }
                    
                    e.Graphics.DrawString(total.ToString(), fo1, Brushes.Black, 200, contador + 15);
                    somaPreco += bruto * qty;
                    contador = contador + 30;
                }
            }

            // Gross sum minus the final total from f1.total gives the discount amount. Gross 200
            // and a total of 180 give 20.
            Double desTotal = somaPreco - double.Parse(f1.total.Text);
            e.Graphics.DrawString("Total : ", fo1, Brushes.Black, 100, contador + 15);
            // The printed total comes from f1.total, not from the rows. Math.Round rounds halves
            // to even by default, so 1234.5 prints 1234.
            e.Graphics.DrawString(Math.Round(double.Parse(f1.total.Text)).ToString() + " cve", fo1, Brushes.Black, 200, contador + 15); 
            
            if (checkIva.Checked == true)
            {
                e.Graphics.DrawString("Iva: ", fo1, Brushes.Black, 100, contador + 30);
                e.Graphics.DrawString(Math.Round(somaIva).ToString() + " cve", fo1, Brushes.Black, 200, contador + 30);
            }
            else
            {
                // Without a VAT row, the offset drops 15 so Recebido and Troco move up into the
                // VAT slot. Recebido then lands at contador+30, right under the total.
                contador = contador - 15;
            }

            e.Graphics.DrawString("Recebido: ", fo1, Brushes.Black, 100, contador + 45);
            e.Graphics.DrawString(entrega.Text + " cve ", fo1, Brushes.Black, 200, contador + 45);
            e.Graphics.DrawString("Troco: ", fo1, Brushes.Black, 100, contador + 60);
            e.Graphics.DrawString(troco.Text + " cve", fo1, Brushes.Black, 200, contador + 60);
            // The payment method is printed in parentheses at the far left, on the same row as
            // Recebido.
            e.Graphics.DrawString("("+payway.Text+")", f, Brushes.Black, 2, contador + 45);

            Rectangle rectanglee = new Rectangle(0, contador + 85, 275, 20);
            Rectangle rectanglef = new Rectangle(0, contador + 100, 275, 20);
            e.Graphics.DrawString("Processo pelo computador", fo1, Brushes.Black, rectanglee, format);
            e.Graphics.DrawString("Data:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), fo1, Brushes.Black, rectanglef, format);
            // The 125 covers the two centred 20-tall footer lines at +85 and +100 plus a gap
            // before the closing text.
            contador = contador + 125;

            // The height of the class4.dibu() text is estimated at 35 characters per line, and
            // dibu is called once for the length and again for the drawing. For 80 characters,
            // 80/35 = 2, plus 1 gives lenn 3, so the rectangle is 15*(3+1) = 60 tall and the
            // closing rule sits at its bottom edge.
            int len = class4.dibu().Length;
            int lenn = len / 35 + 1;
            Rectangle rectangleg = new Rectangle(0, contador, 275, 15 * (lenn+1));
            e.Graphics.DrawString(class4.dibu(), fo1, Brushes.Black, rectangleg, format);
            e.Graphics.DrawLine(pen, 0, contador + (15 * (lenn+1)), 275, contador + (15 * (lenn+1)));
        }

        // o q vai imprimir...
        private void printDocument5_PrintPage(object sender, PrintPageEventArgs e)
        {
            // This layout uses fixed y positions with no logo offset and draws rules 180 wide.
            Pen pen = new Pen(Color.Black);

            Font fGrande = new Font("arial", 11, FontStyle.Regular);
            Font f2 = new Font("arial", 9, FontStyle.Regular);
            Font f = new Font("arial", 8, FontStyle.Regular);
            Font f3 = new Font("arial", 7, FontStyle.Regular);
            e.Graphics.DrawString("票据号:" + num, f, Brushes.Black, 0, 10);

            // When samenif is false, the name still comes from nameloja, while the NIF, contact
            // and address come from the x fields. When it is true, a branch line from f1.fendian
            // is added at 40, and separate phone and mobile lines push the address down to 100.
            if (!Class2.samenif)
            {
                e.Graphics.DrawString(Class2.nameloja, f2, Brushes.Black, 0, 25);
                e.Graphics.DrawString("税号:" + Class2.niflojax, f2, Brushes.Black, 0, 55);
                e.Graphics.DrawString("联系方式:" + Class2.movellojax, f2, Brushes.Black, 0, 70);
                e.Graphics.DrawString("地址:" + Class2.locallojax, f2, Brushes.Black, 0, 90);
            }
            else
            {
                e.Graphics.DrawString(Class2.nameloja, f2, Brushes.Black, 0, 25);
                e.Graphics.DrawString("分店: " + f1.fendian.Text, f, Brushes.Black, 0, 40);
                e.Graphics.DrawString("税号:" + Class2.nifloja, f2, Brushes.Black, 0, 55);
                e.Graphics.DrawString("电话:" + Class2.telloja, f2, Brushes.Black, 0, 70);
                e.Graphics.DrawString("手机:" + Class2.movelloja, f2, Brushes.Black, 0, 85);
                e.Graphics.DrawString("地址:" + f1.local.Text, f2, Brushes.Black, 0, 100);
            }
            e.Graphics.DrawLine(pen, 0, 115, 180, 115);

            String operador = f1.operador.Text;
            e.Graphics.DrawString("收银员:" + operador, f2, Brushes.Black, 0, 120);
            e.Graphics.DrawLine(pen, 0, 135, 180, 135);

            String client = f1.textBox4.Text;
            // The client and id lines are always printed, even when their text is empty.
            e.Graphics.DrawString("客户:" + client, f2, Brushes.Black, 0, 140);
            e.Graphics.DrawString("id:" + f1.id.Text, f2, Brushes.Black, 0, 155);

            e.Graphics.DrawLine(pen, 0, 180, 180, 180);
            e.Graphics.DrawString("条码 --  描述", f2, Brushes.Black, 0, 195);
            e.Graphics.DrawString("数量 x 价格 = 小计", f2, Brushes.Black, 0, 210);

            int totalRows = f1.dataGridView1.Rows.Count;
            Double somaPreco = 0;
            // Items start at y 230. Long-description rows take 75 units and short ones 62.
            int count=230;
            for (int i = 0; i < totalRows; i++)
            {
                String ide = f1.dataGridView1.Rows[i].Cells[0].Value.ToString();
                String des = f1.dataGridView1.Rows[i].Cells[1].Value.ToString();
                float qty = float.Parse(f1.dataGridView1.Rows[i].Cells[2].Value.ToString());
                Double preco = double.Parse(f1.dataGridView1.Rows[i].Cells[5].Value.ToString());
                Double bruto = double.Parse(f1.dataGridView1.Rows[i].Cells[3].Value.ToString());
                Double des1 = double.Parse(f1.dataGridView1.Rows[i].Cells[4].Value.ToString());
                int der = int.Parse(f1.dataGridView1.Rows[i].Cells[7].Value.ToString());
                Double total = double.Parse(f1.dataGridView1.Rows[i].Cells[6].Value.ToString());

                // The split threshold here is 29 characters, with a cut at 28. A 35-character
                // description prints 28 characters and then the remaining 7. Short descriptions
                // use the 7pt f3 font, long ones the 8pt f.
                if (des.Length > 29)
                {

                    e.Graphics.DrawString("#" + des.Substring(0, 28), f, Brushes.Black, 0, count);
                    e.Graphics.DrawString(" " + des.Substring(28, des.Length - 28), f, Brushes.Black, 0, count + 15);
                    e.Graphics.DrawString(ide, f, Brushes.Black, 0, count + 30);
                    // Each item shows column 3 and column 4 with labels, then quantity x column 5
                    // = column 6.
                    e.Graphics.DrawString("原价:" + bruto.ToString() + " 折扣%:" + des1.ToString() , f, Brushes.Black, 0, count + 45);
                    e.Graphics.DrawString(qty.ToString() + "  X  " + preco.ToString() + "  = " + total.ToString(), f, Brushes.Black, 0, count + 60);
                    somaPreco += bruto * qty;

                    count += 75;
                }
                else
                {
                    e.Graphics.DrawString("#" + des, f3, Brushes.Black, 0, count);
                    e.Graphics.DrawString(ide, f, Brushes.Black, 0, count + 15);
                    e.Graphics.DrawString("原价:" + bruto.ToString() + " 折扣%:" + des1.ToString(), f, Brushes.Black, 0, count + 30);
                    e.Graphics.DrawString(qty.ToString() + "  X  " + preco.ToString() + "  = " + total.ToString(), f, Brushes.Black, 0, count + 45);
                    somaPreco += bruto * qty;

                    count += 62;
                }
            }

            // The three totals lines show the gross sum, the discount and the final amount. Gross
            // 200 and a total of 180 print 200, 20 and 180. Each is rounded separately, so the
            // rounded gross minus the rounded discount can differ by 1 from the rounded final
            // amount.
            Double desTotal = somaPreco - double.Parse(f1.total.Text);
            e.Graphics.DrawString("总计: ￥" + Math.Round(somaPreco).ToString(), f2, Brushes.Black, 0, count + 15);
            e.Graphics.DrawString("打折: -￥" + Math.Round(desTotal).ToString(), f2, Brushes.Black, 0, count + 30);

            e.Graphics.DrawString("打折后总计: ￥" + Math.Round(double.Parse(f1.total.Text)).ToString(), f2, Brushes.Black, 0, count + 45);

            e.Graphics.DrawString("付:￥" + entrega.Text, f2, Brushes.Black, 0, count + 60);
            e.Graphics.DrawString("找钱:￥" + troco.Text, f2, Brushes.Black, 0, count + 75);
            e.Graphics.DrawString("谢谢光临!", f2, Brushes.Black, 0, count + 90);
            e.Graphics.DrawString("欢迎下次再来", f2, Brushes.Black, 0, count + 105);
            e.Graphics.DrawString("日期:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), f2, Brushes.Black, 0, count + 120);
            count = count + 135;

            // The closing text is estimated at 25 characters per line for the narrower 180 width.
            // The rectangle is 15*lenn tall, but the rule goes at 15*(lenn+1), one line below it.
            // For 60 characters, lenn is 3, the rectangle is 45 tall and the rule is at +60.
            int len = class4.dibu().Length;
            int lenn = len / 25 + 1;
            Rectangle rectangle = new Rectangle(0, count, 180, 15*lenn);
            StringFormat format1 = new StringFormat();
            format1.Alignment = StringAlignment.Center;
            format1.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString(class4.dibu(), f2, Brushes.Black, rectangle, format1);
            e.Graphics.DrawLine(pen, 0, count + (15 * (lenn+1)), 180, count + (15 * (lenn+1)));
        }

        /// <summary>
        /// After the receipt closes, this resets the received and change fields on pinmu2 if that
        /// form is open. It then returns to one screen, chosen by Class2 flags in this order:
        /// fromtiposhow, froml4, fromres, and otherwise f1.
        /// </summary>
        private void recibo_print_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (class4.checkFormOpen("pinmu2"))
            {
                pinmu2 pn = (pinmu2)Application.OpenForms["pinmu2"];
                // This reset to "0" happens whatever the Class2 flags are, as long as pinmu2 is
                // open.
                pn.txtRecibi.Text = "0";
                pn.txtTroco.Text = "0";
            }

            if (Class2.fromtiposhow)
            {
                if (class4.checkFormOpen("Tiposhow"))
                {
                    Tiposhow ts = (Tiposhow)Application.OpenForms["Tiposhow"];
                    ts.Show();
                    ts.BringToFront();
                }
            }
            else
            {
                // When froml4 is set, no other screen is touched after the pinmu2 reset.
                if (Class2.froml4) return;

                if (Class2.fromres)
                {
                    // This clears the client and NIF text on rs so the next sale starts without a
                    // client.
                    rs.txtKehu.Text = "";
                    rs.txtnif.Text = "";
                }
                else
                {
                    // When isnewFRE is true, f1 is shown minimized with textBox1 cleared and
                    // focused, and the flag is then cleared. The next close therefore takes the
                    // else path and brings f1 to the front instead.
                    if (f1.isnewFRE)
                    {
                        // vender ditalment no teclado d computador, qdo sai...
                        f1.Show();
                        f1.WindowState = FormWindowState.Minimized;
                        f1.textBox1.Text = "";
                        f1.textBox1.Focus();
                        f1.isnewFRE = false;
                    }
                    else
                    {
                        f1.BringToFront();
                        f1.Show();
                        f1.textBox1.Text = "";
                        f1.textBox1.Focus();
                    }
                }
            }
        }

        private void button15_Click(object sender, EventArgs e)
        {
            // The download call runs first, and comboBox1 is filled from class4.loadKehunameLocal
            // only after it returns.
            class4.downloadKehu();
            class4.loadKehunameLocal(comboBox1);
        }

        // imprimir (IVA) 设置价格(含税)
        private void printDocument6_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The header and offsets match PrintDocument4, but the shop name always comes from
            // Class2.nameloja. Prices are always labelled with VAT, with the unit column at x 70,
            // the value column at 190 and a discount column at 240.
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;

            int dangao = 0;
            try
            {
                String filename = System.IO.Path.GetFullPath(System.IO.Directory.GetCurrentDirectory() + @"\logo.jpg");
                System.IO.FileStream fs = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.Drawing.Image signatureImage = System.Drawing.Image.FromStream(fs);
                e.Graphics.DrawImage(signatureImage, 112, 0, 50, 50);
                // As in PrintDocument4, a logo that fails to load is skipped silently and the
                // header starts at 0.
                dangao += 50;
            }
            catch { }

            Pen pen = new Pen(Color.Black);

            Font f = new Font("arial", 7, FontStyle.Regular);
            Font fo = new Font("arial", 9, FontStyle.Regular);
            Font fo1 = new Font("arial", 9, FontStyle.Regular);
            e.Graphics.DrawString("TVE N/ " + num, fo1, Brushes.Black, 0, (dangao));
            Rectangle rectangle = new Rectangle(0, dangao + 15, 275, 30);
            if (!Class2.samenif)
            {
                e.Graphics.DrawString(Class2.nameloja, fo1, Brushes.Black, rectangle, format);
                e.Graphics.DrawString("NIF:" + Class2.niflojax, fo1, Brushes.Black, 0, dangao + 45);
                e.Graphics.DrawString("Movel:" + Class2.movellojax, fo1, Brushes.Black, 0, dangao + 60);
                e.Graphics.DrawString("Local:" + Class2.locallojax, fo1, Brushes.Black, 0, dangao + 75);
            }
            else
            {
                e.Graphics.DrawString(Class2.nameloja, fo1, Brushes.Black, rectangle, format);
                e.Graphics.DrawString("NIF:" + Class2.nifloja, fo1, Brushes.Black, 0, dangao + 45);
                e.Graphics.DrawString("Movel:" + Class2.movelloja, fo1, Brushes.Black, 0, dangao + 60);
                e.Graphics.DrawString("Local:" + f1.local.Text, fo1, Brushes.Black, 0, dangao + 75);
            }
            e.Graphics.DrawLine(pen, 0, dangao + 90, 275, dangao + 90);
 
            String operador = f1.operador.Text;
            e.Graphics.DrawString("Operador:" + operador, f, Brushes.Black, 0, dangao + 90);

            String client = f1.textBox4.Text;
            int contador = dangao + 150;
            // The y offsets follow PrintDocument4: the first item is at dangao+150 without a
            // client and dangao+185 with one.
            if (client == "")
            {
                e.Graphics.DrawString("# Descrição", fo1, Brushes.Black, 0, dangao + 105);
                e.Graphics.DrawString("Quanti ", fo1, Brushes.Black, 0, dangao + 120);
                e.Graphics.DrawString("Unitario (iva)", fo1, Brushes.Black, 70, dangao + 120);
                e.Graphics.DrawString("Valor ", fo1, Brushes.Black, 190, dangao + 120);
                e.Graphics.DrawString("Des %", fo1, Brushes.Black, 240, dangao + 120);
                e.Graphics.DrawLine(pen, 0, dangao + 135, 275, dangao + 135);
            }
            else
            {
                e.Graphics.DrawString("Cliente:" + client, fo, Brushes.Black, 0, dangao + 105);
                e.Graphics.DrawString("NIF:" + f1.nif.Text, fo, Brushes.Black, 0, dangao + 120);
                e.Graphics.DrawString("# Descrição", fo1, Brushes.Black, 0, dangao + 135);
                e.Graphics.DrawString("Quanti ", fo1, Brushes.Black, 0, dangao + 155);
                e.Graphics.DrawString("Unitario (iva)", fo1, Brushes.Black, 70, dangao + 155);
                e.Graphics.DrawString("Valor ", fo1, Brushes.Black, 190, dangao + 155);
                e.Graphics.DrawString("Des % ", fo1, Brushes.Black, 240, dangao + 155);
                e.Graphics.DrawLine(pen, 0, dangao + 170, 275, dangao + 170);
                contador = dangao + 185;
            }


            int totalRows = f1.dataGridView1.Rows.Count;
            Double somaPreco = 0;
            Double somaIva = 0;
            for (int i = 0; i < totalRows; i++)
            {

                String ide = f1.dataGridView1.Rows[i].Cells[0].Value.ToString();
                String des = f1.dataGridView1.Rows[i].Cells[1].Value.ToString();
                float qty = float.Parse(f1.dataGridView1.Rows[i].Cells[2].Value.ToString());
                Double preco = double.Parse(f1.dataGridView1.Rows[i].Cells[5].Value.ToString());
                Double bruto = double.Parse(f1.dataGridView1.Rows[i].Cells[3].Value.ToString());
                Double des1 = double.Parse(f1.dataGridView1.Rows[i].Cells[4].Value.ToString());
                int der = int.Parse(f1.dataGridView1.Rows[i].Cells[7].Value.ToString());
                Double total = double.Parse(f1.dataGridView1.Rows[i].Cells[6].Value.ToString());

                // The long-description split is the same as PrintDocument4: more than 31
                // characters, cut at 30, for a 45-unit row.
                if (des.Length > 31)
                {
                    e.Graphics.DrawString("# " + des.Substring(0, 30), fo1, Brushes.Black, 0, contador);
                    e.Graphics.DrawString(" " + des.Substring(30, des.Length - 30), fo1, Brushes.Black, 0, contador + 15);
                    e.Graphics.DrawString(qty.ToString(), fo1, Brushes.Black, 0, contador + 30);
                    // Here the 0% or 15% label and the VAT share are applied to every line, with
                    // no checkIva test.
                    if ( der == 1)
                    {
                        e.Graphics.DrawString("X " + preco.ToString() + "(0,0%)", fo1, Brushes.Black, 70, contador + 30);
                    }
                    else
                    {
                        e.Graphics.DrawString("X " + preco.ToString() + "(15,0%)", fo1, Brushes.Black, 70, contador + 30);
                        somaIva += total - (total / 1.15);
                    }
                    e.Graphics.DrawString(total.ToString(), fo1, Brushes.Black, 190, contador + 30);
                    // Column 4 is printed with a percent sign in the rightmost column on the same
                    // row.
                    e.Graphics.DrawString(des1.ToString() + "%", fo1, Brushes.Black, 240, contador + 30);
                    somaPreco += bruto * qty;
                    contador = contador + 45;
                }
                else
                {
                    e.Graphics.DrawString("# " + des, fo1, Brushes.Black, 0, contador);
                    e.Graphics.DrawString(qty.ToString(), fo1, Brushes.Black, 0, contador + 15);
                    if (der == 1)
                    {
                        e.Graphics.DrawString("X " + preco.ToString() + " (0,0%)", fo1, Brushes.Black, 70, contador + 15);
                    }
                    else
                    {
                        e.Graphics.DrawString("X " + preco.ToString() + " (15,0%)", fo1, Brushes.Black, 70, contador + 15);
                        somaIva += total - (total / 1.15);
                    }
                    e.Graphics.DrawString(total.ToString(), fo1, Brushes.Black, 190, contador + 15);
                    e.Graphics.DrawString(des1.ToString() + "%", fo1, Brushes.Black, 240, contador + 15);
                    somaPreco += bruto * qty;
                    contador = contador + 30;
                }
            }

            // The totals block has four rows: the gross sum, the discount, the final amount from
            // f1.total and the VAT share. Gross 200 and a final 180 print 200, 20 and 180, each
            // rounded separately.
            Double desTotal = somaPreco - double.Parse(f1.total.Text);
            e.Graphics.DrawString("Total : ", fo1, Brushes.Black, 100, contador + 15);
            e.Graphics.DrawString(Math.Round(somaPreco).ToString() + "cve", fo1, Brushes.Black, 200, contador + 15);
            e.Graphics.DrawString("desconto: -", fo1, Brushes.Black, 100, contador + 30);
            e.Graphics.DrawString(Math.Round(desTotal).ToString() + "cve", fo1, Brushes.Black, 200, contador + 30);
            e.Graphics.DrawString("SubTotal : ", fo1, Brushes.Black, 100, contador + 45);
            e.Graphics.DrawString(Math.Round(double.Parse(f1.total.Text)).ToString() + " cve", fo1, Brushes.Black, 200, contador + 45);
            e.Graphics.DrawString("Iva: ", fo1, Brushes.Black, 100, contador + 60);
            e.Graphics.DrawString(Math.Round(somaIva).ToString() + " cve", fo1, Brushes.Black, 200, contador + 60);

            // Adding 30 moves Recebido and Troco from +45 and +60 to +75 and +90, just under the
            // VAT row at +60.
            contador = contador+30;

            e.Graphics.DrawString("Recebido: ", fo1, Brushes.Black, 100, contador + 45);
            e.Graphics.DrawString(entrega.Text + " cve ", fo1, Brushes.Black, 200, contador + 45);
            e.Graphics.DrawString("Troco: ", fo1, Brushes.Black, 100, contador + 60);
            e.Graphics.DrawString(troco.Text + " cve", fo1, Brushes.Black, 200, contador + 60);
            e.Graphics.DrawString("(" + payway.Text + ")", f, Brushes.Black, 2, contador + 45);

            Rectangle rectanglee = new Rectangle(0, contador + 85, 275, 20);
            Rectangle rectanglef = new Rectangle(0, contador + 100, 275, 20);
            e.Graphics.DrawString("Processo pelo computador", fo1, Brushes.Black, rectanglee, format);
            e.Graphics.DrawString("Data:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), fo1, Brushes.Black, rectanglef, format);
            contador = contador + 125;

            // The same 35-characters-per-line estimate as PrintDocument4 sizes the closing text,
            // and the rule is drawn at the bottom of its rectangle.
            int len = class4.dibu().Length;
            int lenn = len / 35 + 1;
            Rectangle rectangleg = new Rectangle(0, contador, 275, 15 * (lenn + 1));
            e.Graphics.DrawString(class4.dibu(), fo1, Brushes.Black, rectangleg, format);
            e.Graphics.DrawLine(pen, 0, contador + (15 * (lenn + 1)), 275, contador + (15 * (lenn + 1)));
        }
    }
}
