/*
 * Draws two layouts of one sale slip onto a print page and handles some buttons on the same form.
 * One layout is 190 units wide with small fonts; the other is 275 units wide and adds a
 * discount-percent column. Both PrintPage handlers read the same shared state: numEtalao picks the
 * title and the footer notice, Class2 fields give the shop header, f1's grid gives the item rows,
 * f1.total gives the amount due, and entrega, troco and payway give the payment lines. Each
 * handler walks down the page with a running y offset, so each block's position depends on the
 * heights drawn above it. The amount buttons fill entrega with fixed values, and the last button
 * opens Lojainfo for printer setup.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace IxneMex
{
    public partial class recibo_print : Form
    {
        /// <summary>
        /// Lays out the narrow slip from top to bottom: optional logo, title, shop header, client
        /// block, one entry per grid row, totals, payment, footer notices and an optional image
        /// named by iudtalao. Nothing sets e.HasMorePages, so everything is drawn on one page
        /// however many rows the grid holds.
        /// </summary>
        private void printDocument11_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {

            // Centers text both ways, and is used only for text drawn into rectangles: the shop
            // name, the process and date strips, the class4.dibu text and the footer notice.
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            // Running vertical offset for the header: 0 without a logo and 50 with one, so each
            // header line below shifts by the logo's height.
            int y_axix = 0;
            try{
                // The logo is read from logo.jpg in the current working directory. If it is
                // missing or unreadable, the empty catch skips it and y_axix stays 0.
                string path = System.IO.Path.GetFullPath(System.IO.Directory.GetCurrentDirectory() + @"\logo.jpg");
                System.IO.FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                Image img = Image.FromStream(fs);
                // Drawn 50 by 50 at x 70, which centers it across the 190-wide layout (70 + 25 =
                // 95).
                e.Graphics.DrawImage(img, 70, 0, 50, 50);

                y_axix += 50;
            }
            catch {

            }
            Pen blackpen = new Pen(Color.Black);

            Font drawfonts = new Font("arial", 7, FontStyle.Regular);
            Font drawfontl = new Font("arial", 5, FontStyle.Regular);
            Font drawfonth = new Font("arial", 9, FontStyle.Regular);
            Font drawfonti = new Font("arial", 9, FontStyle.Bold);
            Font drawfontTg = new Font("arial", 8, FontStyle.Regular);
            Font drawfontT = new Font("arial", 10, FontStyle.Bold);
            // An empty numEtalao selects the plain title here and the matching process line and
            // notice further down; otherwise the number is printed after the TVE label.
            if (numEtalao == "")
            {
                e.Graphics.DrawString("ENCOMENDA", drawfontT, Brushes.Black, 10, y_axix);

            }
            else
            {
                e.Graphics.DrawString("TVE Nº" + numEtalao, drawfontT, Brushes.Black, 10, y_axix);

            }

            // The shop name is centered in a 190 by 45 box starting 15 below the title, so a long
            // name can wrap onto a second line before the NIF line at 60.
            Rectangle rectel = new Rectangle(0, 15 + y_axix, 190, 45);
            e.Graphics.DrawString(Class2.nameloja, drawfonth, Brushes.Black, rectel, stringFormat);


            e.Graphics.DrawString("NIF:" + Class2.nifloja, drawfonth, Brushes.Black, 0, 60 + y_axix);
            e.Graphics.DrawString("Movel:" + Class2.movelloja, drawfonth, Brushes.Black, 0, 75 + y_axix);
            // The admin operator prints the stored location from Class2; any other operator prints
            // the location shown on f1.
            if (this.f1.operador.Text == "admin")
            {
                e.Graphics.DrawString("Local:" + Class2.localloja, drawfonts, Brushes.Black, 0, 90 + y_axix);

            }
            else
            {
                e.Graphics.DrawString("Local:" + this.f1.local.Text, drawfonts, Brushes.Black, 0, 90 + y_axix);

            }
            // This extra 15 pushes everything from the divider down; with a logo, y_axix becomes
            // 65 and the divider sits at 155.
            y_axix += 15;
            e.Graphics.DrawLine(blackpen, 0, 90 + y_axix, 190, 90 + y_axix);
            string opo = this.f1.operador.Text;
            e.Graphics.DrawString("Operador:" + opo, drawfonts, Brushes.Black, 0, 92 + y_axix);
            // Drawn at x 110 in the 5-point font so it shares the operator's line.
            e.Graphics.DrawString("LED:" + ClassEfatura.LED + "/Serie:" + Class2.LojaSerie, drawfontl, Brushes.Black, 110, 92 + y_axix);
            string name;
            string nif;
            // Class2.fromres decides where the client name and NIF come from: rs when it is set,
            // f1 otherwise.
            if (Class2.fromres)
            {
                name = rs.txtKehu.Text;
                nif = rs.txtnif.Text;

            }
            else
            {

                name = f1.textBox4.Text;
                nif = f1.nif.Text;
            }
            // jj is the y of the first item row; it stays at y_axix + 150 when no client is
            // printed and is moved lower by the client branches below.
            int jj = y_axix + 150;
            // With a null, empty or whitespace name, the client and NIF lines are left out and the
            // column headings go straight under the operator line.
            if (string.IsNullOrWhiteSpace(name))
            {
               
                e.Graphics.DrawString("# Descrição", drawfonth, Brushes.Black, 0, 105 + y_axix);
                e.Graphics.DrawString("Quanti ", drawfonts, Brushes.Black, 0, 120 + y_axix);
                e.Graphics.DrawString("Unitario (iva)", drawfonts, Brushes.Black, 50, 120 + y_axix);
                e.Graphics.DrawString("Valor ", drawfonts, Brushes.Black, 130, 120 + y_axix);
                e.Graphics.DrawLine(blackpen, 0, 135 + y_axix, 190, 135 + y_axix);

            }
            else
            {
                
                // Names of 32 characters or more are split after the 32nd character across two
                // lines, so a 40-character name prints 32 then 8. At exactly 32 the second line is
                // empty but still takes its 15 units.
                if(name.Length>=32)
                {

                    e.Graphics.DrawString("Cliente:" + name.Substring(0,32), drawfonts, Brushes.Black, 0, 105 + y_axix);
                    e.Graphics.DrawString(name.Substring(32,name.Length-32), drawfonts, Brushes.Black,0, 120 + y_axix);
                  
                    e.Graphics.DrawString("NIF:" + nif, drawfonth, Brushes.Black, 0, 135 + y_axix);
                    e.Graphics.DrawString("# Descrição", drawfonth, Brushes.Black, 0, 155 + y_axix);
                    e.Graphics.DrawString("Quanti ", drawfonts, Brushes.Black, 0, 170 + y_axix);
                    e.Graphics.DrawString("Unitario (iva)", drawfonts, Brushes.Black, 50, 170 + y_axix);
                    e.Graphics.DrawString("Valor ", drawfonts, Brushes.Black, 130, 170 + y_axix);
                    e.Graphics.DrawLine(blackpen, 0, 185 + y_axix, 275, 185 + y_axix);

                    // Two name lines plus NIF put the divider at y_axix + 185, so items start 15
                    // below it.
                    jj = y_axix + 200;
                }

                else
                {
                    e.Graphics.DrawString("Cliente:" + name, drawfonts, Brushes.Black, 0, 105 + y_axix);                 

                    e.Graphics.DrawString("NIF:" + nif, drawfonth, Brushes.Black, 0, 120 + y_axix);
                    e.Graphics.DrawString("# Descrição", drawfonth, Brushes.Black, 0, 135 + y_axix);
                    e.Graphics.DrawString("Quanti ", drawfonts, Brushes.Black, 0, 155 + y_axix);
                    e.Graphics.DrawString("Unitario (iva)", drawfonts, Brushes.Black, 50, 155 + y_axix);
                    e.Graphics.DrawString("Valor ", drawfonts, Brushes.Black, 130, 155 + y_axix);
                    e.Graphics.DrawLine(blackpen, 0, 170 + y_axix, 275, 170 + y_axix);

                    // With one name line the divider is at y_axix + 170, and items again start 15
                    // below it.
                    jj = y_axix + 185;
                }
            }
            // Each cell used is read through Value.ToString(), so a null cell throws. A cell that
            // Parse can't read as a number, in the current culture, also throws and stops drawing
            // the page.
            int jos = this.f1.dataGridView1.Rows.Count;
            double subto = 0;
            double impost = 0;
            // Cells 4 and 7 are parsed although this layout doesn't print them, so they must hold
            // numbers too; cell 7 must be an integer.
            for (int i = 0; i < jos; ++i)
            {
                string s1 = this.f1.dataGridView1.Rows[i].Cells[0].Value.ToString();
                string s2 = this.f1.dataGridView1.Rows[i].Cells[1].Value.ToString();
                float s3 = float.Parse(this.f1.dataGridView1.Rows[i].Cells[2].Value.ToString());
                double s4 = double.Parse(this.f1.dataGridView1.Rows[i].Cells[5].Value.ToString());
                double s5 = double.Parse(this.f1.dataGridView1.Rows[i].Cells[3].Value.ToString());
                double s6 = double.Parse(this.f1.dataGridView1.Rows[i].Cells[4].Value.ToString());
                int s7 = int.Parse(this.f1.dataGridView1.Rows[i].Cells[7].Value.ToString());
                double s8 = double.Parse(this.f1.dataGridView1.Rows[i].Cells[6].Value.ToString());
                string s10 = this.f1.dataGridView1.Rows[i].Cells[15].Value.ToString();
                // Descriptions over 31 characters take two lines and 45 units of height, and
                // shorter ones take one line and 30. In the long case the first 30 characters go
                // first and the rest follows below, e.g. 40 characters print as 30 then 10, and
                // the quantity row moves to 30 below.
                if (s2.Length > 31)
                {
                    e.Graphics.DrawString("# " + s2.Substring(0, 30), drawfonth, Brushes.Black, 0, jj);
                    e.Graphics.DrawString(s3.ToString(), drawfonth, Brushes.Black, 0, 30 + jj);
                    e.Graphics.DrawString(" " + s2.Substring(30, s2.Length - 30) + " (N/A:20)", drawfonth, Brushes.Black, 0, 15 + jj);
                    e.Graphics.DrawString("X " + s4.ToString() + "(0,0%)", drawfonth, Brushes.Black, 50, 30 + jj);
                    e.Graphics.DrawString(s8.ToString(), drawfonth, Brushes.Black, 130, 30 + jj);

                    // The subtotal adds quantity (cell 2) times the unit price from cell 3, not
                    // the printed cell 6 value; e.g. 2 × 150 adds 300.
                    subto += s5 * (double)s3;
                    jj += 45;
                }
                else
                {
                    e.Graphics.DrawString(s3.ToString(), drawfonth, Brushes.Black, 0, 15 + jj);
                    e.Graphics.DrawString("# " + s2 + " (N/A:20)", drawfonth, Brushes.Black, 0, jj);
                    e.Graphics.DrawString("X " + s4.ToString() + " (0,0%)", drawfonth, Brushes.Black, 30, 15 + jj);
                    e.Graphics.DrawString(s8.ToString(), drawfonth, Brushes.Black, 130, 15 + jj);
                    subto += s5 * s3;
                    jj += 30;
                }
              
            }
            // The discount is the gap between the computed subtotal and f1.total: a subtotal of
            // 300 and a total of 270 print 30 after the minus sign. f1.total.Text must parse as a
            // number, or the handler throws here.
            double l1 = subto - double.Parse(this.f1.total.Text);
            e.Graphics.DrawString("subtotal:", drawfonth, Brushes.Black, 50, 15 + jj);
            // Math.Round with no mode rounds halves to even, so 2.5 prints as 2 and 3.5 prints as
            // 4.
            e.Graphics.DrawString(Math.Round((double)subto) + "cve", drawfonth, Brushes.Black, 130, 15 + jj);
            e.Graphics.DrawString("desconto: -", drawfonth, Brushes.Black, 50, 30 + jj);
            e.Graphics.DrawString(Math.Round(l1) + "cve", drawfonth, Brushes.Black, 130, 30 + jj);
            e.Graphics.DrawString("Total Pagar:", drawfonth, Brushes.Black, 50, 45 + jj);
            e.Graphics.DrawString(Math.Round(double.Parse(this.f1.total.Text)) + " cve", drawfonti, Brushes.Black, 130, 45 + jj);
            e.Graphics.DrawString("Impostos:", drawfonth, Brushes.Black, 50, 60 + jj);
            e.Graphics.DrawString(Math.Round((double)impost) + " cve", drawfonth, Brushes.Black, 130, 60 + jj);
            // Shifting jj by 30 puts Recebido at 75 below the previous jj, just under Impostos at
            // 60.
            jj += 30;

            e.Graphics.DrawString("Recebido: ", drawfonth, Brushes.Black, 50, 45 + jj);
            // entrega and troco are printed as they are, without parsing or rounding.
            e.Graphics.DrawString(this.entrega.Text + " cve ", drawfonth, Brushes.Black, 130, 45 + jj);
            e.Graphics.DrawString("Troco: ", drawfonth, Brushes.Black, 50, 60 + jj);
            e.Graphics.DrawString(this.troco.Text + " cve", drawfonth, Brushes.Black, 130, 60 + jj);
            e.Graphics.DrawString("Método: ", drawfonts, Brushes.Black, 5, 75 + jj);
            e.Graphics.DrawString("(" + this.payway.Text + ")", drawfonts, Brushes.Black, 50, 75 + jj);
            // Two centered strips, each 20 high, at jj + 85 and jj + 100 hold the process line and
            // the print time.
            Rectangle rec1 = new Rectangle(0, jj + 85, 190, 20);
            Rectangle rect2 = new Rectangle(0, jj + 100, 190, 20);
            if (numEtalao == "")
            {
                e.Graphics.DrawString("Processo pelo Computador", drawfonth, Brushes.Black, rec1, stringFormat);

            }
            else
            {
                e.Graphics.DrawString("Processo pelo Programa PELMEMEX", drawfonth, Brushes.Black, rec1, stringFormat);

            }
            // The time printed is the moment the page is drawn, from the local clock.
            e.Graphics.DrawString("Data:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), drawfonth, Brushes.Black, rect2, stringFormat);
            // Moves past the two strips, which end at jj + 120, plus a 5-unit gap.
            jj += 125;
            // The box height assumes about 35 characters per line plus one spare line: a
            // 70-character text gives n8 = 3 and a 60-unit box. class4.dibu() is called twice,
            // once for the length and once for the text.
            int le = class4.dibu().Length;
            int n8 = le / 35 + 1;
            Rectangle rect5 = new Rectangle(0, jj, 190, 15 * (n8 + 1));
            e.Graphics.DrawString(class4.dibu(), drawfontTg, Brushes.Black, rect5, stringFormat);
            e.Graphics.DrawLine(blackpen, 0, jj + 15 * (n8 + 1), 190, jj + 15 * (n8 + 1));
            // The next block starts 10 below the divider drawn under that text.
            jj = jj + 15 * (n8 + 1) + 10;
            Rectangle rect3 = new Rectangle(0, jj, 190, 135);
            // An empty numEtalao prints the notice with blanks for NIF and name in the 8-point
            // font; otherwise the contingency notice is printed in the 9-point font.
            if (numEtalao == "")
            {
                e.Graphics.DrawString("Este documento não serve de Factura \nPara incluir os seus dados na factura,\n por favor  indique-nos \n NIF:_______________________\nNome______________________", drawfontTg, Brushes.Black, rect3, stringFormat);

            }
            else
            {
                e.Graphics.DrawString("EMITIDO EM CONTINGÊNCIA OFFLINE \n Pendente de Autorização \n Este documento não confere direito a dedução de imposto, enquanto o documento associado não for transmitido e autorizado pela Administração Fiscal.", drawfonth, Brushes.Black, rect3, stringFormat);

            }
           

            try
            {

                // The image is loaded from xml\<iudtalao>.png under the current directory. If that
                // fails, the catch skips the image, its label and the closing line together.
                string path = System.IO.Path.GetFullPath(System.IO.Directory.GetCurrentDirectory() + @"\xml\" + iudtalao + ".png");
                System.IO.FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                Image img = Image.FromStream(fs);

                // Drawn 120 square at x 35, which centers it across 190; its bottom edge is at jj
                // + 250, where the iudtalao label goes.
                e.Graphics.DrawImage(img, 35, jj + 130, 120, 120);

                e.Graphics.DrawString(iudtalao, drawfontl, Brushes.Black, 2, 250 + jj);
                e.Graphics.DrawLine(blackpen, 0, 270 + jj, 190, 270 + jj);
            }
            catch 
            {
             
            }
        }

        /// <summary>
        /// Wide version of the same slip: 275 units across, mostly 9-point text, an extra percent
        /// column at x 240 and a 45-character description limit. Client names are printed whole on
        /// one line, and there is no extra 15-unit shift in the header, so the divider is at 90 +
        /// y_axix.
        /// </summary>
        private void printDocument12_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            int y_axix = 0;
            try
            {
                string path = System.IO.Path.GetFullPath(System.IO.Directory.GetCurrentDirectory() + @"\logo.jpg");
                System.IO.FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                Image img = Image.FromStream(fs);
                // At x 112 with width 50, the logo is centered on 275 (112 + 25 = 137).
                e.Graphics.DrawImage(img, 112, 0, 50, 50);

                y_axix += 50;
            }
            catch
            { }
            Pen blackpen = new Pen(Color.Black);

            Font drawfonts = new Font("arial", 7, FontStyle.Regular);
            Font drawfontTg = new Font("arial", 9, FontStyle.Regular);
            Font drawfontT = new Font("arial", 10, FontStyle.Bold);
            if (numEtalao == "")
            {
                e.Graphics.DrawString("ENCOMENDA", drawfontT, Brushes.Black, 10, y_axix);

            }
            else
            {
                e.Graphics.DrawString("TVE Nº" + numEtalao, drawfontT, Brushes.Black, 10, y_axix);

            }
            // The shop name box is 30 high here, so NIF follows at 45 instead of 60.
            Rectangle rectel = new Rectangle(0, 15 + y_axix, 275, 30);
            e.Graphics.DrawString(Class2.nameloja, drawfontTg, Brushes.Black, rectel, stringFormat);
            e.Graphics.DrawString("NIF:" + Class2.nifloja, drawfontTg, Brushes.Black, 0, 45 + y_axix);
            e.Graphics.DrawString("Movel:" + Class2.movelloja, drawfontTg, Brushes.Black, 0, 60 + y_axix);
            if (this.f1.operador.Text== "admin")
            {
                e.Graphics.DrawString("Local:" + Class2.localloja, drawfonts, Brushes.Black, 0, 75 + y_axix);

            }
            else
            {
                e.Graphics.DrawString("Local:" + this.f1.local.Text, drawfonts, Brushes.Black, 0, 75 + y_axix);

            }
            e.Graphics.DrawLine(blackpen, 0, 90 + y_axix, 275, 90 + y_axix);
            string opo = this.f1.operador.Text;
            e.Graphics.DrawString("Operador:" + opo, drawfontTg, Brushes.Black, 0, 92 + y_axix);
            // Placed at x 200 on the operator's line, in the same 9-point font.
            e.Graphics.DrawString("LED:"+ClassEfatura.LED +"/Serie:"+Class2.LojaSerie, drawfontTg, Brushes.Black, 200, 92 + y_axix);
            string name;
            string nif;
            if(Class2.fromres)
            {
                name = rs.txtKehu.Text;
                nif = rs.txtnif.Text;

            }
            else
            {

                name = f1.textBox4.Text;
                nif = f1.nif.Text;
            }
            // Items start at y_axix + 150 without a client and at y_axix + 185 with one.
            int jj = y_axix + 150;
            if (string.IsNullOrWhiteSpace(name))
            {

                e.Graphics.DrawString("# Descrição", drawfontTg, Brushes.Black, 0, 105 + y_axix);
                e.Graphics.DrawString("Quanti ", drawfontTg, Brushes.Black, 0, 120 + y_axix);
                e.Graphics.DrawString("Unitario (iva%)", drawfontTg, Brushes.Black, 70, 120 + y_axix);
                e.Graphics.DrawString("Valor ", drawfontTg, Brushes.Black, 190, 120 + y_axix);
                e.Graphics.DrawString("Des %", drawfontTg, Brushes.Black, 240, 120 + y_axix);
                e.Graphics.DrawLine(blackpen, 0, 135 + y_axix, 275, 135 + y_axix);

            }
            else
            {
                e.Graphics.DrawString("Cliente:" + name, drawfontTg, Brushes.Black, 0, 105 + y_axix);
                e.Graphics.DrawString("NIF:" + nif, drawfontTg, Brushes.Black, 0, 120 + y_axix);
                e.Graphics.DrawString("# Descrição", drawfontTg, Brushes.Black, 0, 135 + y_axix);
                e.Graphics.DrawString("Quanti ", drawfontTg, Brushes.Black, 0, 155 + y_axix);
                e.Graphics.DrawString("Unitario (iva%)", drawfontTg, Brushes.Black, 70, 155 + y_axix);
                e.Graphics.DrawString("Valor ", drawfontTg, Brushes.Black, 190, 155 + y_axix);
                e.Graphics.DrawString("Des % ", drawfontTg, Brushes.Black, 240, 155 + y_axix);
                e.Graphics.DrawLine(blackpen, 0, 170 + y_axix, 275, 170 + y_axix);
                jj = y_axix + 185;
            }
            int jos = this.f1.dataGridView1.Rows.Count;
            double subto = 0;
            double impost = 0;
            for (int i = 0; i < jos; ++i)
            {
                string s1 = this.f1.dataGridView1.Rows[i].Cells[0].Value.ToString();
                string s2 = this.f1.dataGridView1.Rows[i].Cells[1].Value.ToString();
                float s3 = float.Parse(this.f1.dataGridView1.Rows[i].Cells[2].Value.ToString());
                double s4 = double.Parse(this.f1.dataGridView1.Rows[i].Cells[5].Value.ToString());
                double s5 = double.Parse(this.f1.dataGridView1.Rows[i].Cells[3].Value.ToString());
                double s6 = double.Parse(this.f1.dataGridView1.Rows[i].Cells[4].Value.ToString());
                int s7 = int.Parse(this.f1.dataGridView1.Rows[i].Cells[7].Value.ToString());
                double s8 = double.Parse(this.f1.dataGridView1.Rows[i].Cells[6].Value.ToString());
                string s10 = this.f1.dataGridView1.Rows[i].Cells[15].Value.ToString();
                // Descriptions over 45 characters split after the 44th: a 50-character text prints
                // 44, then 6 followed by the fixed tag.
                if (s2.Length > 45)
                {
                    e.Graphics.DrawString("# " + s2.Substring(0, 44), drawfontTg, Brushes.Black, 0, jj);
                    e.Graphics.DrawString(s3.ToString(), drawfontTg, Brushes.Black, 0, 30 + jj);
                    e.Graphics.DrawString(" " + s2.Substring(44, s2.Length - 44) + " (N/A:20)", drawfontTg, Brushes.Black, 0, 15 + jj);
                    e.Graphics.DrawString("X " + s4.ToString() + "(0,0%)", drawfontTg, Brushes.Black, 70, 30 + jj);
                    e.Graphics.DrawString(s8.ToString(), drawfontTg, Brushes.Black, 190, 30 + jj);
                    // Cell 4 appears here as the percent column, while the narrow layout only
                    // parses it.
                    e.Graphics.DrawString(s6.ToString() + "%", drawfontTg, Brushes.Black, 240, 30 + jj);
                    subto += s5 * (double)s3;
                    jj += 45;
                }
                else
                {
                    e.Graphics.DrawString(s3.ToString(), drawfontTg, Brushes.Black, 0, 15 + jj);
                    // Short rows tag the description with the cell 15 value, while long rows use a
                    // fixed tag.
                    e.Graphics.DrawString("# " + s2 +" (NA:" + s10 + ")", drawfontTg, Brushes.Black, 0, jj);
                    e.Graphics.DrawString("X " + s4.ToString() + " (0,0%)", drawfontTg, Brushes.Black, 70, 15 + jj);
                    e.Graphics.DrawString(s8.ToString(), drawfontTg, Brushes.Black, 190, 15 + jj);
                    e.Graphics.DrawString(s6.ToString() + "%", drawfontTg, Brushes.Black, 240, 15 + jj);
                    subto += s5 * s3;
                    jj += 30;
                }
            }
            // Same discount and rounding as the narrow layout: the subtotal minus f1.total, with
            // halves rounded to even.
            double l1 = subto - double.Parse(this.f1.total.Text);
            e.Graphics.DrawString("subtotal:", drawfontTg, Brushes.Black, 100, 15 + jj);
            e.Graphics.DrawString(Math.Round((double)subto) + "cve", drawfontTg, Brushes.Black, 200, 15 + jj);
            e.Graphics.DrawString("desconto: -", drawfontTg, Brushes.Black, 100, 30 + jj);
            e.Graphics.DrawString(Math.Round(l1) + "cve", drawfontTg, Brushes.Black, 200, 30 + jj);

            e.Graphics.DrawString("Total Pagar:", drawfontTg, Brushes.Black, 100, 45 + jj);
            e.Graphics.DrawString(Math.Round(double.Parse(this.f1.total.Text)) + " cve", drawfontTg, Brushes.Black, 200, 45 + jj);
            e.Graphics.DrawString("Impostos:", drawfontTg, Brushes.Black, 100, 60 + jj);
            e.Graphics.DrawString(Math.Round((double)impost) + " cve", drawfontTg, Brushes.Black, 200, 60 + jj);

            jj += 30;

            e.Graphics.DrawString("Recebido: ", drawfontTg, Brushes.Black, 100, 45 + jj);
            e.Graphics.DrawString(this.entrega.Text + " cve ", drawfontTg, Brushes.Black, 200, 45 + jj);
            e.Graphics.DrawString("Troco: ", drawfontTg, Brushes.Black, 100, 60 + jj);
            e.Graphics.DrawString(this.troco.Text + " cve", drawfontTg, Brushes.Black, 200, 60 + jj);
            // The payment method is printed at the left margin of the Recebido row, without a
            // label.
            e.Graphics.DrawString("(" + this.payway.Text + ")", drawfonts, Brushes.Black, 2, 45 + jj);
            Rectangle rec1 = new Rectangle(0, jj + 85, 275, 20);
            Rectangle rect2 = new Rectangle(0, jj + 100, 275, 20);
            if (numEtalao == "")
            {
                e.Graphics.DrawString("Processo pelo Comptador", drawfontTg, Brushes.Black, rec1, stringFormat);

            }
            else
            {
                e.Graphics.DrawString("Processo pelo Programa PELMEMEX", drawfontTg, Brushes.Black, rec1, stringFormat);

            }
            e.Graphics.DrawString("Data:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), drawfontTg, Brushes.Black, rect2, stringFormat);
            jj += 125;
            // Same height estimate as the narrow layout; the divider sits under the box and 15
            // more units of gap follow.
            int le = class4.dibu().Length;
            int n8 = le / 35 + 1;
            Rectangle rect5 = new Rectangle(0, jj, 275, 15 * (n8 + 1));
            e.Graphics.DrawString(class4.dibu(), drawfontTg, Brushes.Black, rect5, stringFormat);
            e.Graphics.DrawLine(blackpen, 0, jj + 15 * (n8 + 1), 275, jj + 15 * (n8 + 1));
            jj = jj + 15 * (n8 + 1) + 15;
            // The notice box is 90 high, so the image below it starts at jj + 95.
            Rectangle rect3 = new Rectangle(0, jj, 275, 90);
            if (numEtalao == "")
            {
                e.Graphics.DrawString("Este documento não serve de Factura \nPara incluir os seus dados na factura,\n por favor  indique-nos \n NIF:_______________________\nNome______________________", drawfontTg, Brushes.Black, rect3, stringFormat);

            }
            else
            {
                e.Graphics.DrawString("EMITIDO EM CONTINGÊNCIA OFFLINE \n Pendente de Autorização \n Este documento não confere direito a dedução de imposto, enquanto o documento associado não for transmitido e autorizado pela Administração Fiscal.", drawfontTg, Brushes.Black, rect3, stringFormat);

            }
            try
            {
                string path = System.IO.Path.GetFullPath(System.IO.Directory.GetCurrentDirectory() + @"\xml\" + iudtalao + ".png");
                System.IO.FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                Image img = Image.FromStream(fs);

                // 120 square at x 77, centered on 275. The label goes 10 below the image's bottom
                // at jj + 215, and the closing line at jj + 240.
                e.Graphics.DrawImage(img, 77, jj + 95, 120, 120);

                e.Graphics.DrawString(iudtalao, drawfonts, Brushes.Black, 2, 105 + jj + 120);
                e.Graphics.DrawLine(blackpen, 0, 270 + jj - 30, 275, 270 + jj - 30);
            }
            catch
            {

            }



        }

        private void button16_Click(object sender, EventArgs e)
        {
            // Each quick-amount button sets entrega to one fixed value and checks checkBox5; any
            // amount already typed is replaced, not added to.
            this.entrega.Text = "5000";
            checkBox5.Checked = true;
        }

        private void button17_Click(object sender, EventArgs e)
        {
            this.entrega.Text = "2000";
            checkBox5.Checked = true;
        }

        private void button18_Click(object sender, EventArgs e)
        {
            this.entrega.Text = "1000";
            checkBox5.Checked = true;
        }

        private void button19_Click(object sender, EventArgs e)
        {
            this.entrega.Text = "500";
            checkBox5.Checked = true;
        }

        private void button20_Click(object sender, EventArgs e)
        {
            this.entrega.Text = "200";
            checkBox5.Checked = true;
        }

        private void button21_Click(object sender, EventArgs e)
        {
            this.entrega.Text = "100";
            checkBox5.Checked = true;
        }

        private void button22_Click(object sender, EventArgs e)
        {
            this.entrega.Text = "50";
            checkBox5.Checked = true;
        }
        // configure the printer from the receipt print form
        private void button23_Click(object sender, EventArgs e)
        {
            // TopMost is cleared first so that the Lojainfo window opened next can come in front
            // of this form.
            TopMost = false;
            Lojainfo lo = new Lojainfo();
            // onlySetPrinter is set before Show and isfromreciboP after it; both are fields on
            // Lojainfo.
            lo.onlySetPrinter=true;
            lo.Show();
            lo.BringToFront();
            // tabPage2 is selected before tabPage1 is removed, so the control still has a valid
            // selection when the first tab goes.
            lo.tabControl1.SelectedTab = lo.tabPage2;
            lo.tabControl1.TabPages.Remove(lo.tabPage1);
            lo.isfromreciboP = true;

        }

    }
}
