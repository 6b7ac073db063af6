/*
 * Draws one printed receipt page from the sale on screen, in one of two layouts chosen by
 * Class2.precocomiva. Both layouts stack the same blocks from top to bottom: logo, document
 * heading, shop data, operator, optional customer, one block per row of f1.dataGridView1, totals,
 * payment, footer text, the class4.dibu() text and a QR image named by iudtalao. Vertical
 * placement is carried in the running offsets i (header) and ii (items and below), so a missing
 * logo or a long customer name shifts everything after it. The first layout prints prices and
 * totals as the grid holds them; the second converts taxed lines to net-of-tax figures and works
 * out discount and tax separately. All data is read at print time from controls on f1, rs and this
 * form, and from Class2 statics.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace IxneMex
{
    public partial class recibo_print : Form
    {
        /// <summary>
        /// PrintPage handler for printDocument10. HasMorePages is never set, so it stays false and
        /// the whole receipt must fit on this one page. Every horizontal rule spans 0 to 190, and
        /// 190 is the width used for all centered boxes.
        /// </summary>
        private void printDocument10_PrintPage(object sender, PrintPageEventArgs e)
        {
            // True selects the layout with prices as stored and a subtotal/discount summary, false
            // selects the net-of-tax layout. Header and footer code is duplicated in both
            // branches, so a layout change must be made twice.
            if (Class2.precocomiva)
            {
                // Used only with the Rectangle overloads of DrawString (shop name, footer lines,
                // dibu text, disclaimer), so that text is centered both ways inside its box.
                StringFormat drawFormat = new StringFormat();
                drawFormat.Alignment = StringAlignment.Center;//水平对齐方式
                drawFormat.LineAlignment = StringAlignment.Center;//垂直对齐方式
                // Top offset for the header. It stays 0 when the logo cannot be drawn, so the
                // header then starts at the top of the page instead of 50 lower.
                int i = 0;
                //	Draws the logo at the top
                try
                {
                    // The path comes from the current working directory, not from the executable's
                    // folder. If the file is missing or unreadable, the empty catch skips the logo
                    // and leaves i at 0.
                    String image = Path.GetFullPath(Directory.GetCurrentDirectory() + "\\" + "logo.jpg");
                    System.IO.FileStream fs = new System.IO.FileStream(image, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    Image logo = Image.FromStream(fs);

                    // A 50x50 logo at x=70 has its center at 95, the middle of the 190-wide
                    // receipt.
                    e.Graphics.DrawImage(logo, 70, 0, 50, 50);
                    i += 50;
                }
                catch
                {
                }

                // Each font's name ends in its point size, and a trailing b marks bold.
                Pen pen = new Pen(Color.Black);
                Font bodyFont7 = new Font("arial", 7);
                Font bodyFont5 = new Font("arial", 5);
                Font bodyFont9 = new Font("arial", 9);
                Font bodyFont9b = new Font("arial", 9, FontStyle.Bold);
                Font bodyFont8 = new Font("arial", 8);
                Font bodyFont10 = new Font("arial", 10, FontStyle.Bold);

                // An empty numEtalao prints the ENCOMENDA heading, and any other value prints the
                // TVE number. The same test chooses the footer lines and the disclaimer further
                // down.
                if (numEtalao == "")
                { e.Graphics.DrawString("ENCOMENDA", bodyFont10, Brushes.Black, 10, i); }
                else
                {
                    e.Graphics.DrawString("TVE Nº" + numEtalao, bodyFont10, Brushes.Black, 10, i);
                }
                // The shop name is centered in a 45-high box running from i+15 to i+60, so a name
                // that wraps onto two lines still ends above the NIF line at i+60.
                Rectangle rect21 = new Rectangle(0, i + 15, 190, 45);
                e.Graphics.DrawString(Class2.nameloja, bodyFont9, Brushes.Black, rect21, drawFormat);
                e.Graphics.DrawString("NIF:" + Class2.nifloja, bodyFont9, Brushes.Black, 0, i + 60);
                e.Graphics.DrawString("Movel:" + Class2.movelloja, bodyFont9, Brushes.Black, 0, i + 75);
                // Only the operator "admin" gets the shop's stored location. Every other operator
                // prints whatever f1.local holds.
                if (f1.operador.Text == "admin")
                {
                    e.Graphics.DrawString("Local:" + Class2.localloja, bodyFont7, Brushes.Black, 0, i + 90);
                }
                else
                {
                    e.Graphics.DrawString("Local:" + f1.local.Text, bodyFont7, Brushes.Black, 0, i + 90);
                }
                // From here on every header y is 15 lower than the same offset above. The rule at
                // i+90 therefore sits 15 below the Local line. Example: with the logo drawn, i
                // becomes 65 and the rule is at y=155.
                i += 15;
                e.Graphics.DrawLine(pen, 0, i + 90, 190, i + 90);

                //define operador
                String opreador = f1.operador.Text;

                e.Graphics.DrawString("Operador:" + opreador, bodyFont7, Brushes.Black, 0, i + 92);
                // This shares the operator's row. It uses the 5-point font at x=110 so the LED and
                // series text fit beside the operator name.
                e.Graphics.DrawString("LED:" + ClassEfatura.LED + "/Serie:" + Class2.LojaSerie, bodyFont5, Brushes.Black, 110, i + 92);

                string kh, ni;
                // Class2.fromres decides whether the customer name and NIF come from rs's text
                // boxes or from f1's.
                if (Class2.fromres)
                {
                    kh = rs.txtKehu.Text;
                    ni = rs.txtnif.Text;
                }
                else
                {
                    kh = f1.textBox4.Text;
                    ni = f1.nif.Text;

                }
                // ii is the y of the first item row. The no-customer header ends with its rule at
                // i+135, so the default i+145 leaves a 10-unit gap. The customer branches below
                // reset ii to the y of their own rule.
                int ii = i + 145;
                // An empty or whitespace-only name leaves out both the Cliente and NIF lines, so
                // the column headings move up to i+105.
                if (String.IsNullOrWhiteSpace(kh))
                {
                    e.Graphics.DrawString("# Descrição", bodyFont9, Brushes.Black, 0, i + 105);
                    e.Graphics.DrawString("Quanti ", bodyFont7, Brushes.Black, 0, i + 120);
                    e.Graphics.DrawString("Unitario (iva)", bodyFont7, Brushes.Black, 50, i + 120);
                    e.Graphics.DrawString("Valor ", bodyFont7, Brushes.Black, 130, i + 120);
                    e.Graphics.DrawLine(pen, 0, i + 135, 190, i + 135);
                }
                else
                {
                    //判断客户名字是否超过32字，要分成两行
                    if (kh.Length >= 32)
                    {
                        // Names of 32 or more characters are cut after 32. Example: a 40-character
                        // name prints 32 characters after "Cliente:" and 8 on the next line. A
                        // name of exactly 32 characters gives an empty second line. Everything
                        // below moves 15 lower than in the short-name case.
                        e.Graphics.DrawString("Cliente:" + kh.Substring(0, 32), bodyFont7, Brushes.Black, 0, i + 105);
                        e.Graphics.DrawString(kh.Substring(32, kh.Length - 32), bodyFont7, Brushes.Black, 0, i + 120);
                        e.Graphics.DrawString("NIF:" + ni, bodyFont9, Brushes.Black, 0, i + 135);
                        e.Graphics.DrawString("# Descrição", bodyFont9, Brushes.Black, 0, i + 155);
                        e.Graphics.DrawString("Quanti ", bodyFont7, Brushes.Black, 0, i + 170);
                        e.Graphics.DrawString("Unitario (iva)", bodyFont7, Brushes.Black, 50, i + 170);
                        e.Graphics.DrawString("Valor ", bodyFont7, Brushes.Black, 130, i + 170);
                        e.Graphics.DrawLine(pen, 0, i + 185, 190, i + 185);
                        ii = i + 185;
                    }
                    else
                    {
                        // A name under 32 characters uses one line, with NIF right after it at
                        // i+120.
                        e.Graphics.DrawString("Cliente:" + kh, bodyFont7, Brushes.Black, 0, i + 105);
                        e.Graphics.DrawString("NIF:" + ni, bodyFont9, Brushes.Black, 0, i + 120);
                        e.Graphics.DrawString("# Descrição", bodyFont9, Brushes.Black, 0, i + 135);
                        e.Graphics.DrawString("Quanti ", bodyFont7, Brushes.Black, 0, i + 155);
                        e.Graphics.DrawString("Unitario (iva)", bodyFont7, Brushes.Black, 50, i + 155);
                        e.Graphics.DrawString("Valor ", bodyFont7, Brushes.Black, 130, i + 155);
                        e.Graphics.DrawLine(pen, 0, i + 170, 190, i + 170);
                        ii = i + 170;
                    }
                }

                // Each grid row becomes one receipt block. Cells are read with Value.ToString()
                // and parsed with no try around the loop, so a null cell or unparsable text throws
                // out of the handler.
                int rowscunt = f1.dataGridView1.Rows.Count;

                // totaltemp sums column 3 times quantity, the pre-discount amount. somaiva sums
                // the tax contained in each taxed line's total.
                double totaltemp = 0;
                double somaiva = 0;
                for (int i1 = 0; i1 < rowscunt; i1 = i1 + 1)
                {

                    // This branch reads column 0 barcode, 1 name, 2 quantity, 3 price1_iva, 4
                    // price1_desc, 5 price1 (the printed unit price), 6 line total, 7 tax flag and
                    // 15 the NA code. The second branch swaps columns 3 and 5 into its variables.
                    String name1 = f1.dataGridView1.Rows[i1].Cells[1].Value.ToString();
                    String barcode1 = f1.dataGridView1.Rows[i1].Cells[0].Value.ToString();

                    // Parse uses the current culture's number format, so the grid text must match
                    // that culture's decimal separator.
                    float qty = float.Parse(f1.dataGridView1.Rows[i1].Cells[2].Value.ToString());
                    double price1 = Double.Parse(f1.dataGridView1.Rows[i1].Cells[5].Value.ToString());
                    double price1_iva = Double.Parse(f1.dataGridView1.Rows[i1].Cells[3].Value.ToString());
                    double price1_desc = Double.Parse(f1.dataGridView1.Rows[i1].Cells[4].Value.ToString());

                    // A value of 1 marks a tax-exempt line. It is printed with (0,0%) and its NA
                    // code and adds nothing to somaiva. Any other value is taxed at
                    // Class2.ivaloja.
                    int cstiva = int.Parse(f1.dataGridView1.Rows[i1].Cells[7].Value.ToString());
                    double ptotal = Double.Parse(f1.dataGridView1.Rows[i1].Cells[6].Value.ToString());

                    string na = f1.dataGridView1.Rows[i1].Cells[15].Value.ToString();


                    // Names longer than 31 characters take three rows (45 units) and shorter ones
                    // take two (30). The cut is at 30, so a 32-character name prints 30 characters
                    // plus a 2-character continuation. A name of exactly 31 characters still fits
                    // on one line.
                    if (name1.Length > 31)
                    {
                        e.Graphics.DrawString("# " + name1.Substring(0, 30), bodyFont9, Brushes.Black, 0, ii);
                        e.Graphics.DrawString(qty.ToString(), bodyFont9, Brushes.Black, 0, ii + 30);
                        if (cstiva == 1)
                        {
                            // In the three-row layout the NA tag follows the continuation text,
                            // and quantity, price and total move to the third row at ii+30.
                            e.Graphics.DrawString(" " + name1.Substring(30, name1.Length - 30) + " (NA:" + na + ")", bodyFont9, Brushes.Black, 0, ii + 15);
                            e.Graphics.DrawString("X " + price1.ToString() + "(0,0%)", bodyFont9, Brushes.Black, 50, ii + 30);
                        }
                        else
                        {
                            e.Graphics.DrawString(" " + name1.Substring(30, name1.Length - 30), bodyFont9, Brushes.Black, 0, ii + 15);
                            e.Graphics.DrawString("X " + price1.ToString() + "(" + Class2.ivaloja.ToString() + "%)", bodyFont9, Brushes.Black, 50, ii + 30);
                            // This extracts the tax already included in a tax-inclusive line
                            // total. Example: ptotal 1150 at a rate of 15 gives 1150 - 1150/1.15 =
                            // 150.
                            somaiva += ptotal - ptotal / (1 + Class2.ivaloja / 100);//价格也需要是规定iva的价格
                        }


                        e.Graphics.DrawString(ptotal.ToString(), bodyFont9, Brushes.Black, 130, ii + 30);
                        // The subtotal uses the column-3 unit price times quantity, not ptotal.
                        // The gap between this sum and f1.total is what gets reported as the
                        // discount.
                        totaltemp += price1_iva * qty;
                        ii = ii + 45 + 0;
                    }
                    else
                    {
                        // In the two-row layout the name sits at ii and quantity, price and total
                        // at ii+15. The price column starts at x=30 here but at x=50 in the
                        // three-row layout.
                        e.Graphics.DrawString(qty.ToString(), bodyFont9, Brushes.Black, 0, ii + 15);

                        if (cstiva == 1)
                        {
                            e.Graphics.DrawString("# " + name1 + " (NA:" + na + ")", bodyFont9, Brushes.Black, 0, ii);
                            e.Graphics.DrawString("X " + price1.ToString() + " (0,0%)", bodyFont9, Brushes.Black, 30, ii + 15);
                        }
                        else
                        {
                            e.Graphics.DrawString("# " + name1, bodyFont9, Brushes.Black, 0, ii);
                            e.Graphics.DrawString("X " + price1.ToString() + "(" + Class2.ivaloja.ToString() + "%)", bodyFont9, Brushes.Black, 30, ii + 15);
                            somaiva += ptotal - ptotal / (1 + Class2.ivaloja / 100);//价格也需要是规定iva的价格

                        }
                        e.Graphics.DrawString(ptotal.ToString(), bodyFont9, Brushes.Black, 130, ii + 15);
                        totaltemp += price1_iva * qty;
                        ii = ii + 30 + 0;
                    }

                }

                /*汇总*/
                double desconto;
                // The discount is the subtotal minus the amount due. Example: subtotal 1000 and
                // f1.total 900 print "desconto: -" followed by 100. If the total exceeds the
                // subtotal, a negative number follows the minus sign.
                desconto = totaltemp - double.Parse(f1.total.Text);
                e.Graphics.DrawString("subtotal:", bodyFont9, Brushes.Black, 50, ii + 15);
                // Math.Round with no mode rounds halves to the nearest even number, so 1002.5
                // prints as 1002 and 1003.5 as 1004.
                e.Graphics.DrawString(Math.Round(totaltemp).ToString() + "cve", bodyFont9, Brushes.Black, 130, ii + 15);

                e.Graphics.DrawString("desconto: -", bodyFont9, Brushes.Black, 50, ii + 30);
                e.Graphics.DrawString(Math.Round(desconto).ToString() + "cve", bodyFont9, Brushes.Black, 130, ii + 30);
                e.Graphics.DrawString("Total Pagar:", bodyFont9, Brushes.Black, 50, ii + 45);
                e.Graphics.DrawString(Math.Round(Double.Parse(f1.total.Text)).ToString() + " cve", bodyFont9b, Brushes.Black, 130, ii + 45);

                e.Graphics.DrawString("Impostos:", bodyFont9, Brushes.Black, 50, ii + 60);
                e.Graphics.DrawString(Math.Round(somaiva).ToString() + " cve", bodyFont9, Brushes.Black, 130, ii + 60);

                // After this bump, Recebido at ii+45 lands 15 below Impostos, which was at the old
                // ii+60.
                ii = ii + 30;
                e.Graphics.DrawString("Recebido: ", bodyFont9, Brushes.Black, 50, ii + 45);
                // The received amount and the change are printed exactly as typed in entrega and
                // troco, with no parsing or rounding.
                e.Graphics.DrawString(entrega.Text + " cve ", bodyFont9, Brushes.Black, 130, ii + 45);
                e.Graphics.DrawString("Troco: ", bodyFont9, Brushes.Black, 50, ii + 60);
                e.Graphics.DrawString(troco.Text + " cve", bodyFont9, Brushes.Black, 130, ii + 60);

                e.Graphics.DrawString("Método: ", bodyFont7, Brushes.Black, 5, ii + 75);
                e.Graphics.DrawString("(" + payway.Text + ")", bodyFont7, Brushes.Black, 50, ii + 75);

                // These are two centered 20-high boxes for the process line and the print
                // timestamp.
                Rectangle rec = new Rectangle(0, ii + 85, 190, 20);
                Rectangle rec1 = new Rectangle(0, ii + 100, 190, 20);
                //字体居中打印
                if (numEtalao == "")
                {
                    // The footer line follows the same numEtalao test as the heading.
                    e.Graphics.DrawString("Processo pelo Computador", bodyFont9, Brushes.Black, rec, drawFormat);
                }
                else
                {
                    e.Graphics.DrawString("Processo pelo Programa PFSC", bodyFont9, Brushes.Black, rec, drawFormat);
                }
                // The time comes from DateTime.Now, so it is the moment the page is rendered.
                e.Graphics.DrawString("Data:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), bodyFont9, Brushes.Black, rec1, drawFormat);
                ii = ii + 125;

                // The height of the dibu text is estimated at 35 characters per line. Example: 80
                // characters gives rowy = 80/35 + 1 = 3 and a box 60 high. dibu() is called twice,
                // and the estimate assumes both calls return the same text.
                int Length = class4.dibu().Length;
                int rowy = Length / 35 + 1;
                Rectangle re = new Rectangle(0, ii, 190, 15 * rowy + 15);
                e.Graphics.DrawString(class4.dibu(), bodyFont8, Brushes.Black, re, drawFormat);
                // The rule sits at ii+15*(rowy+1), the bottom edge of box re.
                e.Graphics.DrawLine(pen, 0, ii + 15 * (rowy + 1), 190, ii + 15 * (rowy + 1));
                // This moves ii back to 30 above that rule. Example: with rowy=3 the rule is at
                // ii+60 and ii becomes ii+30, so rec2's 170-high box overlaps the lower part of
                // the dibu area and centers its text below it.
                ii = ii + 15 * rowy - 15;

                Rectangle rec2 = new Rectangle(0, ii, 190, 170);
                //字体居中打印
                if (numEtalao == "")
                {
                    // Without numEtalao the disclaimer invites the customer to give NIF and name
                    // for an invoice. With it, the text is the offline-contingency notice.
                    e.Graphics.DrawString("Este documento não serve de Factura \nPara incluir os seus dados na factura,\n por favor  indique-nos \n NIF:_______________________\nNome______________________", bodyFont8, Brushes.Black, rec2, drawFormat);
                }
                else
                {
                    e.Graphics.DrawString("" +
                            "EMITIDO EM CONTINGÊNCIA OFFLINE \n Pendente de Autorização \n Este documento não confere direito a dedução de imposto, enquanto o documento associado não for transmitido e autorizado pela Administração Fiscal."
                            , bodyFont8, Brushes.Black, rec2, drawFormat);
                }
                //Codigo Qr
                try
                {
                    // The QR image is read from the xml subfolder of the current directory, named
                    // by iudtalao plus .png. The image, the id text and the closing rule share one
                    // try, so a missing file drops all three.
                    string QRCodePath = Path.GetFullPath(Directory.GetCurrentDirectory() + "\\xml\\" + iudtalao + ".png");
                    System.IO.FileStream fs = new System.IO.FileStream(QRCodePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    Image image = Image.FromStream(fs);
                    // A 120x120 image at x=35 is centered on 95, the middle of the receipt. It
                    // starts 138 below the top of rec2.
                    e.Graphics.DrawImage(image, 35, ii + 138, 120, 120);
                    // The id text goes in the 5-point font under the QR image, with the closing
                    // rule 20 units lower.
                    e.Graphics.DrawString(iudtalao, bodyFont5, Brushes.Black, 2, ii + 255);
                    e.Graphics.DrawLine(pen, 0, ii + 275, 190, ii + 275);
                }
                catch
                {
                }


            }
            else
            {
                //	Use Format for text
                StringFormat drawFormat = new StringFormat();
                drawFormat.Alignment = StringAlignment.Center;//水平对齐方式
                drawFormat.LineAlignment = StringAlignment.Center;//垂直对齐方式
                int i = 0;

                //	Draws the logo at the top
                try
                {
                    // The logo step is the same as in the first branch: it uses the working
                    // directory, and a failure leaves i at 0.
                    String image = Path.GetFullPath(Directory.GetCurrentDirectory() + "\\" + "logo.jpg");
                    System.IO.FileStream fs = new System.IO.FileStream(image, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    Image logo = Image.FromStream(fs);

                    e.Graphics.DrawImage(logo, 70, 0, 50, 50);
                    i += 50;
                }
                catch
                {
                }

                Pen pen = new Pen(Color.Black);
                Font bodyFont7 = new Font("arial", 7);
                Font bodyFont5 = new Font("arial", 5);
                Font bodyFont9 = new Font("arial", 9);
                Font bodyFont9b = new Font("arial", 9, FontStyle.Bold);
                Font bodyFont8 = new Font("arial", 8);
                Font bodyFont10 = new Font("arial", 10, FontStyle.Bold);

                // The header of this layout is drawn with the same rules and offsets as the first
                // branch, so the two must be edited together.
                if (numEtalao == "")
                { e.Graphics.DrawString("ENCOMENDA", bodyFont10, Brushes.Black, 10, i); }
                else
                {
                    e.Graphics.DrawString("TVE Nº" + numEtalao, bodyFont10, Brushes.Black, 10, i);
                }
                Rectangle rect21 = new Rectangle(0, i + 15, 190, 45);
                e.Graphics.DrawString(Class2.nameloja, bodyFont9, Brushes.Black, rect21, drawFormat);
                e.Graphics.DrawString("NIF:" + Class2.nifloja, bodyFont9, Brushes.Black, 0, i + 60);
                e.Graphics.DrawString("Movel:" + Class2.movelloja, bodyFont9, Brushes.Black, 0, i + 75);
                if (f1.operador.Text == "admin")
                {
                    e.Graphics.DrawString("Local:" + Class2.localloja, bodyFont7, Brushes.Black, 0, i + 90);
                }
                else
                {
                    e.Graphics.DrawString("Local:" + f1.local.Text, bodyFont7, Brushes.Black, 0, i + 90);
                }
                i += 15;
                e.Graphics.DrawLine(pen, 0, i + 90, 190, i + 90);

                //define operador
                String opreador = f1.operador.Text;

                e.Graphics.DrawString("Operador:" + opreador, bodyFont7, Brushes.Black, 0, i + 92);
                e.Graphics.DrawString("LED:" + ClassEfatura.LED + "/Serie:" + Class2.LojaSerie, bodyFont5, Brushes.Black, 110, i + 92);

                string kh, ni;
                // The customer source rule is the same: Class2.fromres picks rs's fields, and
                // otherwise f1's are used.
                if (Class2.fromres)
                {
                    kh = rs.txtKehu.Text;
                    ni = rs.txtnif.Text;
                }
                else
                {
                    kh = f1.textBox4.Text;
                    ni = f1.nif.Text;

                }
                int ii = i + 145;
                if (String.IsNullOrWhiteSpace(kh))
                {
                    e.Graphics.DrawString("# Descrição", bodyFont9, Brushes.Black, 0, i + 105);
                    e.Graphics.DrawString("Quanti ", bodyFont7, Brushes.Black, 0, i + 120);
                    e.Graphics.DrawString("Unitario (iva)", bodyFont7, Brushes.Black, 50, i + 120);
                    // The last column heading reads Liquido because this layout shows net-of-tax
                    // line amounts.
                    e.Graphics.DrawString("Liquido ", bodyFont7, Brushes.Black, 130, i + 120);
                    e.Graphics.DrawLine(pen, 0, i + 135, 190, i + 135);
                }
                else
                {
                    //判断客户名字是否超过32字，要分成两行
                    if (kh.Length >= 32)
                    {
                        // The customer name is split at 32 characters exactly as in the first
                        // branch.
                        e.Graphics.DrawString("Cliente:" + kh.Substring(0, 32), bodyFont7, Brushes.Black, 0, i + 105);
                        e.Graphics.DrawString(kh.Substring(32, kh.Length - 32), bodyFont7, Brushes.Black, 0, i + 120);
                        e.Graphics.DrawString("NIF:" + ni, bodyFont9, Brushes.Black, 0, i + 135);
                        e.Graphics.DrawString("# Descrição", bodyFont9, Brushes.Black, 0, i + 155);
                        e.Graphics.DrawString("Quanti ", bodyFont7, Brushes.Black, 0, i + 170);
                        e.Graphics.DrawString("Unitario (iva)", bodyFont7, Brushes.Black, 50, i + 170);
                        e.Graphics.DrawString("Líquido ", bodyFont7, Brushes.Black, 130, i + 170);
                        e.Graphics.DrawLine(pen, 0, i + 185, 190, i + 185);
                        ii = i + 185;
                    }
                    else
                    {
                        e.Graphics.DrawString("Cliente:" + kh, bodyFont7, Brushes.Black, 0, i + 105);
                        e.Graphics.DrawString("NIF:" + ni, bodyFont9, Brushes.Black, 0, i + 120);
                        e.Graphics.DrawString("# Descrição", bodyFont9, Brushes.Black, 0, i + 135);
                        e.Graphics.DrawString("Quanti ", bodyFont7, Brushes.Black, 0, i + 155);
                        e.Graphics.DrawString("Unitario (iva)", bodyFont7, Brushes.Black, 50, i + 155);
                        e.Graphics.DrawString("Líquido ", bodyFont7, Brushes.Black, 130, i + 155);
                        e.Graphics.DrawLine(pen, 0, i + 170, 190, i + 170);
                        ii = i + 170;
                    }
                }

                int rowscunt = f1.dataGridView1.Rows.Count;
                double totaltemp = 0;
                // sremiva collects the discount measured without tax, and somaiva the tax inside
                // the taxed line totals. ii_k is the gross-to-net divisor, 1.15 at a rate of 15.
                double sremiva = 0;//para descontos
                double somaiva = 0;
                double ii_k = 1 + Class2.ivaloja / 100;
                for (int i1 = 0; i1 < rowscunt; i1 = i1 + 1)
                {

                    String name1 = f1.dataGridView1.Rows[i1].Cells[1].Value.ToString();
                    String barcode1 = f1.dataGridView1.Rows[i1].Cells[0].Value.ToString();

                    float qty = float.Parse(f1.dataGridView1.Rows[i1].Cells[2].Value.ToString());


                    // The mapping is swapped from the first branch. Here price1_iva comes from
                    // column 5 and is the printed unit price, while price1 comes from column 3.
                    double price1_iva = Double.Parse(f1.dataGridView1.Rows[i1].Cells[5].Value.ToString());
                    double price1 = Double.Parse(f1.dataGridView1.Rows[i1].Cells[3].Value.ToString());
                    double price1_desc = Double.Parse(f1.dataGridView1.Rows[i1].Cells[4].Value.ToString());

                    int cstiva = int.Parse(f1.dataGridView1.Rows[i1].Cells[7].Value.ToString());
                    double ptotal = Double.Parse(f1.dataGridView1.Rows[i1].Cells[6].Value.ToString());
                    string na = f1.dataGridView1.Rows[i1].Cells[15].Value.ToString();

                    // The discount per line is (column 3 - column 5) × quantity. Exempt lines
                    // count it in full, and taxed lines divide it by ii_k. Example: 115 and 103.5,
                    // quantity 2, rate 15 give 23/1.15 = 20. This runs before the prices are
                    // converted below, so it uses the grid values.
                    if (cstiva == 1)
                    {
                        sremiva += (price1 - price1_iva) * qty;
                    }
                    else
                    {
                        sremiva += (price1 - price1_iva) * qty / ii_k;
                    }



                    // Long names use the same 31/30-character split as in the first branch.
                    if (name1.Length > 31)
                    {
                        e.Graphics.DrawString("# " + name1.Substring(0, 30), bodyFont9, Brushes.Black, 0, ii);
                        e.Graphics.DrawString(qty.ToString(), bodyFont9, Brushes.Black, 0, ii + 30);

                        if (cstiva == 1)
                        {
                            e.Graphics.DrawString(" " + name1.Substring(30, name1.Length - 30) + " (NA:" + na + ")", bodyFont9, Brushes.Black, 0, ii + 15);
                            e.Graphics.DrawString("X " + price1_iva.ToString() + "(0,0%)", bodyFont9, Brushes.Black, 50, ii + 30);
                        }
                        else
                        {
                            // Taxed lines have both unit prices turned to net and rounded to 2
                            // decimals before printing. Example: 103.5/1.15 = 90. Exempt lines
                            // keep the grid values.
                            price1_iva = Math.Round(price1_iva / ii_k, 2);
                            price1 = Math.Round(price1 / ii_k, 2);

                            e.Graphics.DrawString(" " + name1.Substring(30, name1.Length - 30), bodyFont9, Brushes.Black, 0, ii + 15);
                            e.Graphics.DrawString("X " + price1_iva.ToString() + "(" + Class2.ivaloja.ToString() + "%)", bodyFont9, Brushes.Black, 50, ii + 30);
                            // The tax amount is taken from the tax-inclusive ptotal, just as in
                            // the first branch.
                            somaiva += ptotal - ptotal / (1 + Class2.ivaloja / 100);//价格也需要是规定iva的价格
                        }

                        // The printed line amount is the rounded net unit price times quantity,
                        // not ptotal. Example: 90 × 2 = 180. It can therefore differ by rounding
                        // from ptotal minus its tax.
                        e.Graphics.DrawString(Math.Round(price1_iva * qty, 2).ToString(), bodyFont9, Brushes.Black, 130, ii + 30);
                        totaltemp += price1 * qty;
                        ii = ii + 45 + 0;
                    }
                    else
                    {
                        // The short-name layout places price at x=30, the same as in the first
                        // branch.
                        e.Graphics.DrawString(qty.ToString(), bodyFont9, Brushes.Black, 0, ii + 15);

                        if (cstiva == 1)
                        {
                            e.Graphics.DrawString("# " + name1 + " (NA:" + na + ")", bodyFont9, Brushes.Black, 0, ii);
                            e.Graphics.DrawString("X " + price1_iva.ToString() + " (0,0%)", bodyFont9, Brushes.Black, 30, ii + 15);
                        }
                        else
                        {
                            // The net conversion here matches the long-name case, so both layouts
                            // print the same figures for the same line.
                            price1_iva = Math.Round(price1_iva / ii_k, 2);
                            price1 = Math.Round(price1 / ii_k, 2);
                            e.Graphics.DrawString("# " + name1, bodyFont9, Brushes.Black, 0, ii);
                            e.Graphics.DrawString("X " + price1_iva.ToString() + "(" + Class2.ivaloja.ToString() + "%)", bodyFont9, Brushes.Black, 30, ii + 15);
                            somaiva += ptotal - ptotal / (1 + Class2.ivaloja / 100);//价格也需要是规定iva的价格
                        }

                        e.Graphics.DrawString(Math.Round(price1_iva * qty, 2).ToString(), bodyFont9, Brushes.Black, 130, ii + 15);
                        totaltemp += price1 * qty;
                        ii = ii + 30 + 0;
                    }
                }


                // This adds a 10-unit gap between the last item and the totals block.
                ii = ii + 10;


                /*汇总*/
                double preco_total;
                // The net price before discount is total - tax + discount. Example: f1.total 1150,
                // somaiva 150 and sremiva 20 give 1020.
                preco_total = Math.Round(Double.Parse(f1.total.Text) - somaiva + sremiva);

                e.Graphics.DrawString("Preço Total:", bodyFont9, Brushes.Black, 50, ii);
                e.Graphics.DrawString(Math.Round(preco_total).ToString() + "cve", bodyFont9, Brushes.Black, 130, ii);

                e.Graphics.DrawString("Descontos:", bodyFont9, Brushes.Black, 50, ii + 15);
                e.Graphics.DrawString(Math.Round(sremiva).ToString() + "cve", bodyFont9, Brushes.Black, 130, ii + 15);
                e.Graphics.DrawString("Total Líquido:", bodyFont9, Brushes.Black, 50, ii + 30);
                // The net total is f1.total minus the tax, 1000 in the example above. So Preço
                // Total minus Descontos matches it up to rounding (1020 - 20).
                e.Graphics.DrawString(Math.Round(Double.Parse(f1.total.Text) - somaiva).ToString() + " cve", bodyFont9, Brushes.Black, 130, ii + 30);

                e.Graphics.DrawString("Impostos:", bodyFont9, Brushes.Black, 50, ii + 45);
                e.Graphics.DrawString(Math.Round(somaiva).ToString() + " cve", bodyFont9, Brushes.Black, 130, ii + 45);
                e.Graphics.DrawString("Total Pagar:", bodyFont9, Brushes.Black, 50, ii + 60);
                // The amount due is f1.total rounded. Before rounding it equals the net total plus
                // Impostos.
                e.Graphics.DrawString(Math.Round(Double.Parse(f1.total.Text)).ToString() + " cve", bodyFont9b, Brushes.Black, 130, ii + 60);
                // This bump places Recebido 15 below Total Pagar, the same spacing as in the first
                // branch.
                ii = ii + 30;
                e.Graphics.DrawString("Recebido: ", bodyFont9, Brushes.Black, 50, ii + 45);
                e.Graphics.DrawString(entrega.Text + " cve ", bodyFont9, Brushes.Black, 130, ii + 45);
                e.Graphics.DrawString("Troco: ", bodyFont9, Brushes.Black, 50, ii + 60);
                e.Graphics.DrawString(troco.Text + " cve", bodyFont9, Brushes.Black, 130, ii + 60);

                e.Graphics.DrawString("Método: ", bodyFont7, Brushes.Black, 5, ii + 75);
                e.Graphics.DrawString("(" + payway.Text + ")", bodyFont7, Brushes.Black, 50, ii + 75);

                // The process line and the timestamp boxes sit at the same offsets as in the first
                // branch.
                Rectangle rec = new Rectangle(0, ii + 85, 190, 20);
                Rectangle rec1 = new Rectangle(0, ii + 100, 190, 20);
                //font centrado
                if (numEtalao == "")
                {
                    e.Graphics.DrawString("Processo pelo Computador", bodyFont9, Brushes.Black, rec, drawFormat);
                }
                else
                {
                    e.Graphics.DrawString("Processo pelo Programa PFSC", bodyFont9, Brushes.Black, rec, drawFormat);
                }
                e.Graphics.DrawString("Data:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), bodyFont9, Brushes.Black, rec1, drawFormat);
                ii = ii + 125;

                // The dibu height estimate of 35 characters per line of 15 units is repeated here
                // unchanged.
                int Length = class4.dibu().Length;
                int rowy = Length / 35 + 1;
                Rectangle re = new Rectangle(0, ii, 190, 15 * rowy + 15);
                e.Graphics.DrawString(class4.dibu(), bodyFont8, Brushes.Black, re, drawFormat);
                e.Graphics.DrawLine(pen, 0, ii + 15 * (rowy + 1), 190, ii + 15 * (rowy + 1));
                // ii is pulled back 30 above the dibu rule before the disclaimer box, as in the
                // first branch.
                ii = ii + 15 * rowy - 15;

                Rectangle rec2 = new Rectangle(0, ii, 190, 170);
                //font centrado
                if (numEtalao == "")
                {
                    e.Graphics.DrawString("Este documento não serve de Factura \nPara incluir os seus dados na factura,\n por favor  indique-nos \n NIF:_______________________\nNome______________________", bodyFont8, Brushes.Black, rec2, drawFormat);
                }
                else
                {
                    e.Graphics.DrawString("" +
                            "EMITIDO EM CONTINGÊNCIA OFFLINE \n Pendente de Autorização \n Este documento não confere direito a dedução de imposto, enquanto o documento associado não for transmitido e autorizado pela Administração Fiscal."
                            , bodyFont8, Brushes.Black, rec2, drawFormat);
                }
                //Codigo Qr
                try
                {
                    // The QR block loads from the same path, and one failure skips the image, the
                    // id and the rule together.
                    string QRCodePath = Path.GetFullPath(Directory.GetCurrentDirectory() + "\\xml\\" + iudtalao + ".png");
                    System.IO.FileStream fs = new System.IO.FileStream(QRCodePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    Image image = Image.FromStream(fs);
                    e.Graphics.DrawImage(image, 35, ii + 138, 120, 120);
                    e.Graphics.DrawString(iudtalao, bodyFont5, Brushes.Black, 2, ii + 255);
                    e.Graphics.DrawLine(pen, 0, ii + 275, 190, ii + 275);
                }
                catch
                {
                }
            }
        }
    }
}
