/*
 * Supports printing of the receipt. findM finds the integers that are missing between the smallest
 * and largest values of a list and keeps the last of them in numInsert. formateGuanjianNum then
 * turns numInsert into a dated document number and stores it in Class2.guanglianNumInsert.
 * btnmotivo_Click hands control to the offLineMotivo form and hides this one.
 * printDocument7_PrintPage draws the receipt from shop data in Class2, controls reached through f1
 * and this form's payment boxes, placing each block by a running vertical offset. Dispose releases
 * the designer component container.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace IxneMex
{
    public partial class recibo_print : Form
    {
        /// <summary>
        /// Returns the gaps as a space-joined string, each with a leading space, or "" when the
        /// list is empty or has no gaps. For example, [1, 2, 4, 6] gives the range 1..6, the gaps 3
        /// and 5, the result " 3 5" and numInsert 5.
        /// </summary>
        private string findM(List<int> myList) {
            string y;
            if (myList.Count == 0)
            {
                y = "";
            }
            else {
                // Sorting again for Last gives the maximum, so the range always runs from the
                // smallest value to the largest, whatever the input order or duplicates.
                var first = myList.OrderBy(x => x).First();
                var last = myList.OrderBy(x => x).Last();

                var fullRange = Enumerable.Range(first, last - first + 1).ToList();
                // Except keeps the ascending order of fullRange, so the loop ends with numInsert
                // set to the largest gap.
                var numbersNotInList = fullRange.Except(myList).ToList();

                string s = "";
                foreach (int i in numbersNotInList)
                {
                    s = s + " " + i;
                    // When there are no gaps this line never runs, and numInsert keeps its earlier
                    // value.
                    numInsert = i;

                }
                // The returned string is discarded here. The call only refreshes
                // Class2.guanglianNumInsert from numInsert, and it runs for every non-empty list.
                formateGuanjianNum();
                if (s.Trim()=="")
                {
                    y = "";
                }
                else
                    y = s;
            }

            return y;
        }
        /// <summary>
        /// Builds a document number from the branch id, today's date and numInsert. With fendianid
        /// 7, 2024-03-05 and numInsert 12 this gives "7-20240305-12" (shujuku PFS1), "3-2-A-7-20240305-12"
        /// (PFS) or "2-A-7-20240305-12", the formats of the normal receipt numbers.
        /// </summary>
        private string formateGuanjianNum()
        {
            string returnStr = "";
            if (Class2.shujuku == "PFS1")
            {
                returnStr = Class2.fendianid + "-" + DateTime.Now.ToString("yyyyMMdd-") + numInsert;
            }
            else
            {
                returnStr = (Class2.shujuku == "PFS" ? "3-2-A-" : "2-A-") + Class2.fendianid + "-" + DateTime.Now.ToString("yyyyMMdd-") + numInsert;
            }
            // A numInsert of 0 clears the shared Class2.guanglianNumInsert, but the caller still
            // gets the formatted string.
            if (numInsert == 0)
            {
                Class2.guanglianNumInsert = "";
            }
            else {

                Class2.guanglianNumInsert = returnStr;
            }
            return returnStr;
        }

        void btnmotivo_Click(object sender, EventArgs e)
        {
            // An already open offLineMotivo instance is reused from Application.OpenForms instead
            // of creating a second one. In both branches fromReciboprint is set after Show.
            if (Class2.checkFormOpen("offLineMotivo"))
            {
                offLineMotivo offLineMotivo = (offLineMotivo)Application.OpenForms["offLineMotivo"];
                offLineMotivo.Show();
                offLineMotivo.BringToFront();
                offLineMotivo.fromReciboprint = true;
            }
            else
            {
                offLineMotivo offLineMotivo = new offLineMotivo();
                offLineMotivo.Show();
                offLineMotivo.BringToFront();
                offLineMotivo.fromReciboprint = true;
            }
            // This form is hidden rather than closed, so its state stays available.
            this.Hide();
        }

        void printDocument7_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Class2.ivaloja holds a percentage, so 15 becomes 0.15.
            double taxr = Class2.ivaloja / 100.0;

            Pen pn = new Pen(Color.Black);
            Font fontBig = new Font("arial", 11, FontStyle.Regular);
            Font fontMedium = new Font("arial", 9, FontStyle.Regular);
            Font fontSmall = new Font("arial", 8, FontStyle.Regular);
            Font fontXsamll = new Font("arial", 7, FontStyle.Regular);
            // Prints the last two '-'-separated parts of num (day and count), so "3-2-A-7-20240305-12"
            // prints as "20240305-12".
            string[] GuanglianRelease = num.Split('-');
            string usefulRelease = GuanglianRelease[GuanglianRelease.Length - 2] + "-" + GuanglianRelease[GuanglianRelease.Length - 1];
            e.Graphics.DrawString("Fatura/Recibo  Nº" + usefulRelease, fontSmall, Brushes.Black, 0, 10);


            String nameloja;
            if (Class2.samenif == false)
            {
                nameloja = Class2.nameloja;
            }
            else {
                nameloja = Class2.nameloja;
            }

            // Names longer than 26 characters wrap after 25 characters, and the rest is printed in
            // the smaller font. A 30-character name prints 25 characters at y 25 and 5 at y 40. A
            // 26-character name still prints on one line.
            if (nameloja.Length > 26)
            {
                e.Graphics.DrawString(nameloja.Substring(0, 25), fontMedium, Brushes.Black, 0, 25);
                e.Graphics.DrawString(nameloja.Substring(25, (nameloja.Length - 25)), fontSmall, Brushes.Black, 0, 40);
            }
            else
            {
                e.Graphics.DrawString(nameloja, fontMedium, Brushes.Black, 0, 25);
            }


            // With samenif false, the shop details come from the "x" fields in three lines.
            // Otherwise phone, mobile and the f1.local text are used.
            if (Class2.samenif == false)
            {
                e.Graphics.DrawString("Nif:" + Class2.niflojax, fontMedium, Brushes.Black, 0, 55);
                e.Graphics.DrawString("Contacto:" + Class2.movellojax, fontMedium, Brushes.Black, 0, 70);
                e.Graphics.DrawString("Local:" + Class2.locallojax, fontXsamll, Brushes.Black, 0, 100);
            }
            else
            {
                e.Graphics.DrawString("Nif:" + Class2.nifloja, fontMedium, Brushes.Black, 0, 55);
                e.Graphics.DrawString("Tel:" + Class2.telloja, fontMedium, Brushes.Black, 0, 70);
                e.Graphics.DrawString("Movel:" + Class2.movelloja, fontMedium, Brushes.Black, 0, 85);
                e.Graphics.DrawString("Local:" + f1.local.Text, fontXsamll, Brushes.Black, 0, 100);
            }
            e.Graphics.DrawLine(pn, 0, 115, 180, 115);
            String operador = f1.operador.Text;
            e.Graphics.DrawString("Operador:" + operador, fontMedium, Brushes.Black, 0, 120);
            e.Graphics.DrawLine(pn, 0, 135, 180, 135);
            String cliente = f1.textBox4.Text;
            e.Graphics.DrawString("Cliente:" + cliente, fontMedium, Brushes.Black, 0, 140);
            e.Graphics.DrawString("id:" + f1.id.Text, fontMedium, Brushes.Black, 0, 155);
            e.Graphics.DrawLine(pn, 0, 180, 180, 180);
            e.Graphics.DrawString("Cod --  Artigo", fontMedium, Brushes.Black, 0, 195);
            e.Graphics.DrawString("Qtd  x  preco = subtotal", fontMedium, Brushes.Black, 0, 210);
            // Each grid row is parsed by column: 0 code, 1 name, 2 quantity, 3 and 5 prices, 6 the
            // line amount, and 7 the exempt flag. A null or non-numeric cell throws and stops the
            // page.
            int i = f1.dataGridView1.Rows.Count;
            double sum = 0;
            double sumiva = 0;
            int lineaddY = 230;
            for (int j = 0; j < i; j++)
            {
                String code = f1.dataGridView1.Rows[j].Cells[0].Value.ToString();
                String name = f1.dataGridView1.Rows[j].Cells[1].Value.ToString();
                float quantity = float.Parse(f1.dataGridView1.Rows[j].Cells[2].Value.ToString());
                double subtotal = double.Parse(f1.dataGridView1.Rows[j].Cells[5].Value.ToString());
                double preco = double.Parse(f1.dataGridView1.Rows[j].Cells[3].Value.ToString());
                double piscuto = double.Parse(f1.dataGridView1.Rows[j].Cells[4].Value.ToString());
                int isente = int.Parse(f1.dataGridView1.Rows[j].Cells[7].Value.ToString());
                double iavfrase = double.Parse(f1.dataGridView1.Rows[j].Cells[6].Value.ToString());
                // Names over 29 characters wrap at 28 characters and take a 75-unit block. Shorter
                // names take a 60-unit block.
                if (name.Length>29)
                {
                   
                    e.Graphics.DrawString("#" + name.Substring(0,28), fontSmall, Brushes.Black, 0, lineaddY);
                    e.Graphics.DrawString(" " + name.Substring(28, name.Length-28), fontSmall, Brushes.Black, 0, lineaddY+15);
                    e.Graphics.DrawString(code, fontSmall, Brushes.Black, 0, lineaddY + 30);
                    e.Graphics.DrawString(quantity.ToString() + "  X  " + subtotal.ToString() + "  = " + iavfrase.ToString(), fontSmall, Brushes.Black, 0, lineaddY + 45);
                    // An isente value of 0 means the line amount includes VAT. The VAT is
                    // extracted as amount − amount/(1+rate), rounded to whole units. With a rate
                    // of 0.15 and 115, this gives 115 − 100 = 15.
                    if (isente == 0)
                    {
                        e.Graphics.DrawString("(inclui iva 15%:" + Math.Round(iavfrase - iavfrase / (1 + taxr), 0).ToString() + ")", fontSmall, Brushes.Black, 0, lineaddY + 60);
                        sum = sum + preco * quantity;
                        sumiva = sumiva + Math.Round(iavfrase - iavfrase / (1 + taxr), 0);
                        lineaddY = lineaddY + 75;
                    }
                    else
                    {
                        // Exempt lines add nothing to sumiva but still count in sum.
                        e.Graphics.DrawString("(isento)", fontSmall, Brushes.Black, 0, lineaddY + 60);
                        sum = sum + preco * quantity;
                        lineaddY = lineaddY + 75;
                    }
                }
                else
                {
                    e.Graphics.DrawString("#" + name, fontXsamll, Brushes.Black, 0, lineaddY);
                    e.Graphics.DrawString(code, fontSmall, Brushes.Black, 0, lineaddY+15);
                    e.Graphics.DrawString(quantity.ToString() + "  X  " + subtotal.ToString() + "  = " + iavfrase.ToString(), fontSmall, Brushes.Black, 0, lineaddY + 30);
                    if (isente == 0)
                    {

                        e.Graphics.DrawString("(inclui iva 15%:" + Math.Round(iavfrase-iavfrase/(1+taxr),0).ToString() +")", fontSmall, Brushes.Black, 0, lineaddY + 45);
                        sumiva = sumiva + Math.Round(iavfrase - iavfrase / (1 + taxr), 0);
                        sum = sum + preco * quantity;
                        lineaddY = lineaddY + 60;
                    }
                    else
                    {
                        e.Graphics.DrawString("(isento)", fontSmall, Brushes.Black, 0, lineaddY + 45);
                        sum = sum + preco * quantity;
                        lineaddY = lineaddY + 60;
                    }

                }
            }
            // The incidence is the grid total minus the extracted VAT, so exempt amounts are part
            // of it. With a total of 230 and sumiva of 30, it prints 200.
            double teiliua = double.Parse(f1.total.Text) - sumiva;
            e.Graphics.DrawString("Total : " + Math.Round(double.Parse(f1.total.Text), 0).ToString() + "cve", fontBig, Brushes.Black, 0, lineaddY + 15);
            e.Graphics.DrawString("Entrega:" + entrega.Text + "cve (" + payway.Text + ")", fontSmall, Brushes.Black, 0, lineaddY + 30);
            e.Graphics.DrawString("Troco:" + troco.Text + "cve", fontMedium, Brushes.Black, 0, lineaddY + 45);
            e.Graphics.DrawString("       Resumo do IVA", fontMedium, Brushes.Black, 0, lineaddY + 65);
            e.Graphics.DrawString("Taxa  |  Incidencia  |  Valor IVA", fontMedium, Brushes.Black, 0, lineaddY + 80);
            e.Graphics.DrawString("15%         " + teiliua.ToString() + "            " + sumiva.ToString(), fontMedium, Brushes.Black, 0, lineaddY + 95);
            lineaddY = lineaddY + 140;
            // The footer height is estimated at 25 characters per line. A 60-character text gets 3
            // lines, a 45-unit centered rectangle and a 60-unit advance, which leaves one blank
            // line below it.
            int twolinelenght = class4.dibu().Length;
            int lineNum = (twolinelenght / 25) + 1;
            Rectangle twolinePosition = new Rectangle(0, lineaddY, 180, 15 * lineNum);
            StringFormat twolinecentar = new StringFormat();
            twolinecentar.Alignment = StringAlignment.Center;
            twolinecentar.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString(class4.dibu(), fontSmall, Brushes.Black, twolinePosition, twolinecentar);
            lineaddY = lineaddY + 15 * (lineNum + 1);
            e.Graphics.DrawString("Processo pelo computador", fontMedium, Brushes.Black, 0, lineaddY);
            e.Graphics.DrawString("Data:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), fontMedium, Brushes.Black, 0, lineaddY + 15);
            e.Graphics.DrawLine(pn, 0, lineaddY + 30, 180, lineaddY + 30);
        }

        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on an explicit Dispose and not from a
            // finalizer. The base Form then releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
