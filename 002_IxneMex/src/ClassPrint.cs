/*
 * Builds and sends ESC/POS receipts to thermal printers through ESC_POS_USB_NET: payment reprints,
 * offline-mode tickets and invoices, table and pending orders, an English invoice, a cash-opening
 * slip and a points-card purchase. Each method creates its own Printer for the given printer name
 * with the IBM860 code page and appends text and format commands in print order. It then queues
 * the paper cut and sends the buffer with PrintDocument, so the cut must come before the send.
 * Store header fields come from static Class2 fields, and for offline documents also from
 * ClassEfatura.LED and serie. Item lines are read from a DataGridView, and line subtotals are
 * computed here, while totals, discounts and amounts paid come from the caller.
 */
using System;
using System.Data.SqlClient;
using ESC_POS_USB_NET.Printer;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using ESC_POS_USB_NET.Printer;
using System.Data.SqlClient;

using ESC_POS_USB_NET.Enums;





namespace IxneMex
{
    class ClassPrint
    {
        //recibo pagamento
        public void printRe(string printerName, string num, string operador, string shijian, string cliente, string nif, DataGridView d1, double desconto, double total, double entrega, string payway)
        {
            // Reprints a payment receipt. Every grid row needs non-null cod, item, quanti,
            // yuanjia, preco and descontox cells, and the numeric ones must parse as double in the
            // current culture; otherwise the loop throws before anything is sent.
            Printer objPrinter = new Printer(printerName, "IBM860"); //var objPrinter = new Printer();
            objPrinter.AlignRight();
            objPrinter.NormalWidth();
            objPrinter.Append("Reprint N°:");
            objPrinter.Append(num);
            objPrinter.NewLines(2);

            objPrinter.AlignLeft();
            objPrinter.BoldMode(Class2.nameloja);
            objPrinter.Append("Nif:" + Class2.nifloja);
            objPrinter.Append("Data: " + shijian);
            objPrinter.Append("Operador:" + operador);
            objPrinter.NewLines(2);

            objPrinter.Append("Cliente: " + cliente);
            objPrinter.Append("nif:" + nif);

            objPrinter.NewLines(2);
            objPrinter.UnderlineMode("<#item>");
            objPrinter.UnderlineMode("<quanti x preco=subtotal>");
            objPrinter.NewLines(2);


            int contador1 = d1.Rows.Count;

            for (int i = 0; i < contador1; i++)
            {
                string pcod = d1.Rows[i].Cells["cod"].Value.ToString(); ;
                string pitem = d1.Rows[i].Cells["item"].Value.ToString();
                string pquanti = d1.Rows[i].Cells["quanti"].Value.ToString();
                string pyuanjia = d1.Rows[i].Cells["yuanjia"].Value.ToString();
                string ppreco = d1.Rows[i].Cells["preco"].Value.ToString();
                string pdesconto = d1.Rows[i].Cells["descontox"].Value.ToString();


                objPrinter.Append("#" + pcod);
                objPrinter.Append(pitem);

                // A discount of exactly 0 prints the sale price. Any other discount prints the
                // original price yuanjia with the percentage, so that line's subtotal is before
                // the discount. Math.Round uses banker's rounding: 3 x 2.5 = 7.5 prints 8, but 1 x
                // 2.5 = 2.5 prints 2.
                if (double.Parse(pdesconto) == 0)
                {
                    objPrinter.Append(pquanti + " x " + ppreco + "=" + Math.Round(double.Parse(pquanti) * double.Parse(ppreco)).ToString());
                }
                else
                {
                    objPrinter.Append(pquanti + " x " + pyuanjia + "=" + Math.Round(double.Parse(pquanti) * double.Parse(pyuanjia)).ToString() + " (des " + pdesconto + "%)");
                }

                objPrinter.NewLines(2);


            }

            objPrinter.NewLines(1);
            objPrinter.AlignRight();

            // The subtotal is rebuilt as total plus desconto, so total must already be net of the
            // discount: total 900 with desconto 100 prints subtotal 1000.
            objPrinter.Append("subtotal:" + (total + desconto).ToString());
            objPrinter.Append("Desconto:" + desconto.ToString());

            objPrinter.DoubleWidth2();
            objPrinter.BoldMode("Total:" + total.ToString());
            objPrinter.NormalWidth();
            objPrinter.Append("entrega:" + entrega.ToString() + "(" + payway + ")");


            // Change is entrega minus total with no clamping: paying 1000 on a total of 900 prints
            // 100, and underpayment prints a negative number.
            objPrinter.Append("troco:" + (entrega - total).ToString());



            objPrinter.NewLines(5);



            objPrinter.FullPaperCut();

            // Nothing reaches the printer before this call sends the queued commands, including
            // the cut.
            objPrinter.PrintDocument(); //Print to the default printer


        }
        //订单
        public void printPaihaoPay(string printerName, string num, string operador, DataGridView d1, double total, double entrega, string miaosu)
        {
            // Offline-mode order ticket. Unlike the other methods, it reads grid cells by
            // position: index 1 is the item, 2 the quantity and 10 the price, and index 6 is also
            // read. The grid therefore needs at least 11 columns in that order.
            Printer objPrinter = new Printer(printerName, "IBM860"); //var objPrinter = new Printer();
            objPrinter.NormalWidth();
            objPrinter.AlignCenter();
            // The embedded newline puts the number on its own line under the bold heading.
            objPrinter.BoldMode("TVE(modo off)" + "\n" + num);
            objPrinter.NewLines(2);

            objPrinter.BoldMode(Class2.nameloja.Trim());
            objPrinter.AlignLeft();

            objPrinter.BoldMode("NIF:" + Class2.nifloja.Trim());
            objPrinter.Append("Local:" + Class2.localloja.Trim());
            objPrinter.Append("Contacto:" + Class2.telloja.Trim() + " - " + Class2.movelloja.Trim());
            // The timestamp is the moment of printing, not of the sale.
            objPrinter.Append("Date: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            objPrinter.Append("Operador:" + operador);
            objPrinter.NewLines(2);


            objPrinter.UnderlineMode("<item>");
            objPrinter.UnderlineMode("<quanti*preco=subtotal>");
            objPrinter.NewLines(2);


            int contador1 = d1.Rows.Count;

            for (int i = 0; i < contador1; i++)
            {
                string pcod = d1.Rows[i].Cells[6].Value.ToString(); ;
                string pitem = d1.Rows[i].Cells[1].Value.ToString();
                string pquanti = d1.Rows[i].Cells[2].Value.ToString();
                string ppreco = d1.Rows[i].Cells[10].Value.ToString();
                objPrinter.Append(pitem);
                objPrinter.Append(pquanti + " x " + ppreco + "=" + Math.Round(double.Parse(pquanti) * double.Parse(ppreco)).ToString());
                objPrinter.NewLines(2);

            }

            objPrinter.NewLines(1);
            objPrinter.AlignRight();

            objPrinter.DoubleWidth2();
            objPrinter.BoldMode("Total:" + total.ToString());
            objPrinter.NormalWidth();
            objPrinter.BoldMode("entrega:" + entrega.ToString());
            objPrinter.BoldMode("troco:" + (entrega - total).ToString());
            objPrinter.NewLines(2);
            objPrinter.AlignLeft();

            objPrinter.NewLines(2);
            objPrinter.NormalWidth();
            // The contingency notice is always printed; miaosu is added in double width only when
            // it has non-whitespace text.
            objPrinter.Append("EMITIDO EM CONTINGENCIA OFF,Pendente de Autorizacaco,Este documento nao confere direito a deducao de imposto, enquanto o documento associado nao for transmitido e autorizado pela Administracao Fiscal.");

            if (!String.IsNullOrWhiteSpace(miaosu))
            {
                objPrinter.DoubleWidth2();
                objPrinter.Append(miaosu);
            }
            //cai fora do papel
            objPrinter.NewLines(5);




            objPrinter.FullPaperCut();

            objPrinter.PrintDocument(); //Print to the default printer

        }

        //更正modo off talao
        public void printTalaoModooff(string printerName, string num, DataGridView d1, double total, double totalliquido, double imposto, double entrega, string cliente, string clientenif, string clientecontacto)
        {
            // Offline-mode correction ticket with customer details. Each row needs cod, item,
            // quanti, preco and an isentocod that parses as int. A positive isentocod marks the
            // line as exempt and prints that code; 0 or a negative value prints the store VAT rate
            // from Class2.ivaloja.
            Printer objPrinter = new Printer(printerName, "IBM860"); //var objPrinter = new Printer();
            objPrinter.NormalWidth();
            objPrinter.AlignCenter();
            objPrinter.BoldMode("TVE(Modo off)" + "\n" + num);
            objPrinter.NewLines(2);

            objPrinter.BoldMode(Class2.nameloja.Trim());
            objPrinter.AlignLeft();
            objPrinter.BoldMode("NIF:" + Class2.nifloja.Trim());
            objPrinter.Append("Local:" + Class2.localloja.Trim());
            objPrinter.Append("Contacto:" + Class2.telloja.Trim() + " - " + Class2.movelloja.Trim());
            objPrinter.Append("Date: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            objPrinter.Append("Operador:" + Class2.caixa);

            // LED and serie are read from ClassEfatura's static state when printing, so they must
            // be set before this call.
            objPrinter.Append("Led:" + ClassEfatura.LED + " | Serie:" + ClassEfatura.serie);
            objPrinter.NewLines(2);
            objPrinter.Append("Cliente:" + cliente);
            objPrinter.Append("Nif:" + clientenif);
            objPrinter.Append("Contacto:" + clientecontacto);
            objPrinter.NewLines(2);
            objPrinter.UnderlineMode("<item>");
            objPrinter.UnderlineMode("<quanti*preco=subtotal>");
            objPrinter.NewLines(2);


            int contador1 = d1.Rows.Count;

            for (int i = 0; i < contador1; i++)
            {
                string pcod = d1.Rows[i].Cells["cod"].Value.ToString(); ;
                string pitem = d1.Rows[i].Cells["item"].Value.ToString();
                string pquanti = d1.Rows[i].Cells["quanti"].Value.ToString();
                string ppreco = d1.Rows[i].Cells["preco"].Value.ToString();
                int pisento = int.Parse(d1.Rows[i].Cells["isentocod"].Value.ToString());
                objPrinter.Append(pitem);
                objPrinter.Append(pquanti + " x " + ppreco + "=" + Math.Round(double.Parse(pquanti) * double.Parse(ppreco)).ToString());

                if (pisento > 0)
                {
                    objPrinter.Append("Isento: NA" + pisento.ToString());
                }
                else
                {
                    objPrinter.Append("Imposto: iva" + Class2.ivaloja.ToString() + "%");
                }

                objPrinter.NewLines(2);

            }

            objPrinter.NewLines(1);
            objPrinter.AlignRight();

            // Net total, tax and total are passed in rather than summed from the rows, so nothing
            // here checks them against the printed lines.
            objPrinter.BoldMode("Total Líquido:" + totalliquido.ToString());
            objPrinter.BoldMode("Imposto:" + imposto.ToString());

            objPrinter.DoubleWidth2();
            objPrinter.BoldMode("Total:" + total.ToString());
            objPrinter.NormalWidth();
            objPrinter.BoldMode("entrega:" + entrega.ToString());
            objPrinter.BoldMode("troco:" + (entrega - total).ToString());
            objPrinter.NewLines(2);

            objPrinter.AlignLeft();



            objPrinter.NormalWidth();
            // IUC is printed as blank underscores rather than a value.
            objPrinter.Append("EMITIDO EM CONTINGENCIA MODO OFF\nIUC ____/________\nPendente de Autorizacao,Este documento nao confere direito a deducao de imposto, enquanto o documento associado nao for transmitido e autorizado pela Administracao Fiscal.");
            objPrinter.NewLines(3);




            objPrinter.FullPaperCut();

            objPrinter.PrintDocument(); //Print to the default printer
        }

        //FRe
        public void printFREofflinetalao(string printerName, string num, DataGridView d1, double total, double liquido, double imposto, string IUD, string cliente, string clientenif, string clientecontacto)
        {
            // Offline electronic invoice (FRE). Each row needs cod, item, quanti and preco, a
            // valor that parses as double and an isentoCod that parses as int; net, tax and total
            // come from the caller.
            Printer objPrinter = new Printer(printerName, "IBM860"); //var objPrinter = new Printer();
            objPrinter.NormalWidth();
            objPrinter.AlignCenter();
            objPrinter.BoldMode("FRE(off line) N°" + num);
            objPrinter.NewLines(2);

            objPrinter.BoldMode(Class2.nameloja.Trim());
            objPrinter.AlignLeft();
            objPrinter.BoldMode("NIF:" + Class2.nifloja.Trim());
            objPrinter.Append("Local:" + Class2.localloja.Trim());
            objPrinter.Append("Contacto:" + Class2.telloja.Trim() + " - " + Class2.movelloja.Trim());
            objPrinter.Append("Date: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            objPrinter.Append("Operador:" + Class2.caixa);

            objPrinter.Append("Led:" + ClassEfatura.LED + " | Serie:" + ClassEfatura.serie);

            objPrinter.Append("Cliente:" + cliente);
            objPrinter.Append("Nif:" + clientenif);
            objPrinter.Append("Contacto:" + clientecontacto);
            objPrinter.NewLines(2);
            objPrinter.UnderlineMode("<item>");
            objPrinter.UnderlineMode("<quanti*preco=subtotal>");
            objPrinter.NewLines(2);


            int contador1 = d1.Rows.Count;

            for (int i = 0; i < contador1; i++)
            {
                string pcod = d1.Rows[i].Cells["cod"].Value.ToString(); ;
                string pitem = d1.Rows[i].Cells["item"].Value.ToString();
                string pquanti = d1.Rows[i].Cells["quanti"].Value.ToString();
                string ppreco = d1.Rows[i].Cells["preco"].Value.ToString();
                double pvalor = double.Parse(d1.Rows[i].Cells["valor"].Value.ToString());
                int pisento = int.Parse(d1.Rows[i].Cells["isentoCod"].Value.ToString());
                objPrinter.Append(pitem);
                objPrinter.Append(pquanti + " x " + ppreco + "=" + Math.Round(double.Parse(pquanti) * double.Parse(ppreco)).ToString());

                // A positive exemption code prints as N/A followed by the code; otherwise the
                // store VAT rate is shown.
                if (pisento > 0)
                {
                    objPrinter.Append("N/A " + pisento.ToString());
                }
                else
                {
                    objPrinter.Append("Imposto:" + Class2.ivaloja.ToString() + "%");
                }


                objPrinter.NewLines(2);

            }

            objPrinter.NewLines(1);
            objPrinter.AlignRight();

            objPrinter.BoldMode("Total Líquido:" + liquido.ToString());
            objPrinter.BoldMode("Imposto:" + imposto.ToString());
            // Unlike the tickets, there is no payment or change line; the invoice ends at the
            // amount to pay.
            objPrinter.BoldMode("Total a Pagar:" + total.ToString());

            objPrinter.NormalWidth();
            objPrinter.NewLines(2);

            objPrinter.AlignLeft();
            objPrinter.NewLines(2);

            objPrinter.NormalWidth();
            objPrinter.Append("EMITIDO EM CONTINGENCIA OFF LINE,Pendente de Autorizacaco,Este documento nao confere direito a deducao de imposto, enquanto o documento associado nao for transmitido e autorizado pela Administracao Fiscal.");


            //QR-code

            Bitmap bmp = new Bitmap(System.Drawing.Image.FromFile(IUD));  //path to image file
            // IUD must be the path of a readable image file, because Image.FromFile loads it; the
            // same string is then appended to the viewer address encoded in the QR code.
            objPrinter.Image(bmp);

            objPrinter.QrCode("https://pe.efatura.cv/dfe/view/" + IUD, QrCodeSize.Size0);
            objPrinter.NewLines(5);

            objPrinter.FullPaperCut();

            objPrinter.PrintDocument(); //Print to the default printer


        }

        //主台桌单
        public void printMesaControl(string printerName, string num, string operador, DataGridView d1, double total, string miaosu)
        {
            // Table (mesa) control slip without store tax details. Items and amounts are printed
            // bold with a $ suffix, and each row needs item, quanti and preco.
            Printer objPrinter = new Printer(printerName, "IBM860"); //var objPrinter = new Printer();
            objPrinter.NormalWidth();
            objPrinter.AlignCenter();
            objPrinter.DoubleWidth2();
            objPrinter.BoldMode("Mesa:" + num);
            objPrinter.NewLines(2);
            objPrinter.NormalWidth();
            objPrinter.BoldMode(Class2.nameloja.Trim());
            objPrinter.AlignLeft();

            objPrinter.Append("Date: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            objPrinter.Append("Operador:" + operador);
            objPrinter.NewLines(2);


            objPrinter.UnderlineMode("<item>");
            objPrinter.UnderlineMode("<quanti*preco=subtotal>");
            objPrinter.NewLines(2);


            int contador1 = d1.Rows.Count;

            for (int i = 0; i < contador1; i++)
            {
                string pitem = d1.Rows[i].Cells["item"].Value.ToString();
                string pquanti = d1.Rows[i].Cells["quanti"].Value.ToString();
                string ppreco = d1.Rows[i].Cells["preco"].Value.ToString();
                objPrinter.BoldMode(pitem);
                // The line subtotal is rounded before the $ is appended, so 2 x 12.5 prints 25$.
                objPrinter.BoldMode(pquanti + " x " + ppreco + "$=" + Math.Round(double.Parse(pquanti) * double.Parse(ppreco)).ToString()+"$");
 
                objPrinter.NewLines(2);

            }

            objPrinter.NewLines(1);
            objPrinter.AlignRight();

            objPrinter.DoubleWidth2();
            objPrinter.BoldMode("Total:" + total.ToString()+"$");
            objPrinter.NormalWidth();
            objPrinter.NewLines(2);
            objPrinter.AlignLeft();

            objPrinter.NewLines(2);
            objPrinter.NormalWidth();
            

            if (!String.IsNullOrWhiteSpace(miaosu))
            {
                objPrinter.DoubleWidth2();
                objPrinter.Append(miaosu);
            }
            //cai fora do papel
            objPrinter.NewLines(5);




            objPrinter.FullPaperCut();

            objPrinter.PrintDocument(); //Print to the default printer

        }
         /// <summary>
         /// Pending-sale slip for a named customer that states no receipt or invoice was issued.
         /// Each row prints its code, then # with the item name, then the rounded line subtotal.
         /// </summary>
         public void printLocalwait(string printerName, string num, string operador, DataGridView d1, double total, string miaosu, string Cliente, string nif)
        {
            Printer objPrinter = new Printer(printerName, "IBM860"); //var objPrinter = new Printer();
            objPrinter.NormalWidth();
            objPrinter.AlignCenter();
            objPrinter.BoldMode("Pendente" + "\n" + num);
            objPrinter.NewLines(2);

            objPrinter.BoldMode(Class2.nameloja.Trim());
            objPrinter.AlignLeft();

            objPrinter.BoldMode("NIF:" + Class2.nifloja.Trim());
            objPrinter.Append("Local:" + Class2.localloja.Trim());
            objPrinter.Append("Contacto:" + Class2.telloja.Trim() + " - " + Class2.movelloja.Trim());

            objPrinter.Append("Date: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            objPrinter.Append("Operador:" + operador);

            objPrinter.NewLines(2);
            objPrinter.BoldMode("Cliente: " + Cliente);
            objPrinter.Append("Nif: " + nif);

            objPrinter.NewLines(2);
            objPrinter.UnderlineMode("<item>");
            objPrinter.UnderlineMode("<quanti*preco=subtotal>");
            objPrinter.NewLines(2);


            int contador1 = d1.Rows.Count;

            for (int i = 0; i < contador1; i++)
            {
                string pcod = d1.Rows[i].Cells["cod"].Value.ToString(); ;
                string pitem = d1.Rows[i].Cells["item"].Value.ToString();
                string pquanti = d1.Rows[i].Cells["quanti"].Value.ToString();
                string ppreco = d1.Rows[i].Cells["preco"].Value.ToString();
               objPrinter.Append(pcod);
                objPrinter.Append("#"+pitem);
                objPrinter.Append(pquanti + " x " + ppreco + "=" + Math.Round(double.Parse(pquanti) * double.Parse(ppreco)).ToString());

                objPrinter.NewLines(2);

            }

            objPrinter.NewLines(1);
            objPrinter.AlignRight();

            objPrinter.DoubleWidth2();
            objPrinter.BoldMode("Total:" + total.ToString());
            objPrinter.NormalWidth();
            objPrinter.NewLines(2);
            objPrinter.AlignLeft();

            objPrinter.NewLines(2);
            objPrinter.NormalWidth();
            // This notice is always printed; miaosu follows in double width only if it has
            // non-whitespace text.
            objPrinter.Append("Nao servi recibo ou fatura");

            if (!String.IsNullOrWhiteSpace(miaosu))
            {
                objPrinter.DoubleWidth2();
                objPrinter.Append(miaosu);
            }
            //cai fora do papel
            objPrinter.NewLines(5);




            objPrinter.FullPaperCut();

            objPrinter.PrintDocument(); //Print to the default printer

        }
        /// <summary>
        /// English-language invoice that derives the VAT from VAT-inclusive prices instead of
        /// taking it from the caller. Each row needs cod, item, quanti, preco and an int isentocod;
        /// exempt rows print Tax-Free and add nothing to totalImpo.
        /// </summary>
        public void EnlishPrintTalao(string printerName, string num, DataGridView d1, double total, double entrega , string cliente, string clientecontacto)
        {
            Printer objPrinter = new Printer(printerName, "IBM860"); //var objPrinter = new Printer();
            objPrinter.NormalWidth();
            objPrinter.AlignCenter();
            objPrinter.BoldMode("Invoice No" + "\n" + num);
            objPrinter.NewLines(2);

            objPrinter.BoldMode(Class2.nameloja.Trim());
            objPrinter.AlignLeft();
            objPrinter.BoldMode("VAT Reg. No:" + Class2.nifloja.Trim());
            objPrinter.Append(Class2.localloja.Trim());
            objPrinter.Append("Contact: " + Class2.telloja.Trim() + " - " + Class2.movelloja.Trim());
            objPrinter.Append("Date: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            objPrinter.Append("Cashier:" + Class2.caixa);

            objPrinter.NewLines(2);
            objPrinter.Append("Customer:" + cliente);
            objPrinter.Append("Contact: " + clientecontacto);
            objPrinter.NewLines(2);
            objPrinter.UnderlineMode("<items>");
            objPrinter.UnderlineMode("<quanti*price=subtotal>");
            objPrinter.NewLines(2);


            int contador1 = d1.Rows.Count;
            // Sums the VAT contained in each taxable line. Each term is rounded to a whole number
            // before it is added, so the sum can differ from the VAT on the whole total by up to
            // half a unit per line.
            double totalImpo = 0;
            for (int i = 0; i < contador1; i++)
            {
                string pcod = d1.Rows[i].Cells["cod"].Value.ToString(); ;
                string pitem = d1.Rows[i].Cells["item"].Value.ToString();
                string pquanti = d1.Rows[i].Cells["quanti"].Value.ToString();
                string ppreco = d1.Rows[i].Cells["preco"].Value.ToString();
            
                int pisento = int.Parse(d1.Rows[i].Cells["isentocod"].Value.ToString());
                objPrinter.Append(pitem);
                objPrinter.Append(pquanti + " x " + ppreco + "=" + Math.Round(double.Parse(pquanti) * double.Parse(ppreco)).ToString());

                if (pisento > 0)
                {
                    objPrinter.Append("Tax-Free");
                }
                else
                {

                    // Extracts the tax from a gross amount as gross x (1 - 1/(1 + rate/100)). With
                    // ivaloja 15 and 2 x 575 = 1150, the tax is 1150 - 1150/1.15 = 150.
                    totalImpo += Math.Round(double.Parse(ppreco) * double.Parse(pquanti) * (1.0 - 1.0 / (1.0 + Class2.ivaloja / 100.0)));//含税金额中的税额

                    objPrinter.Append("VAT" + Class2.ivaloja.ToString() + "%");
                }


                objPrinter.NewLines(2);

            }

            objPrinter.NewLines(1);
            objPrinter.AlignRight();
            // Subtotal is total minus the summed VAT, so total must include VAT: a total of 1150
            // with VAT of 150 prints Subtotal 1000.
            objPrinter.BoldMode("Subtotal:" + (total-totalImpo).ToString());
            objPrinter.BoldMode("VAT:" + totalImpo.ToString());


            objPrinter.DoubleWidth2();
            objPrinter.BoldMode("Total:" + total.ToString());
            objPrinter.NormalWidth();
            objPrinter.BoldMode("Total Paid:" + entrega.ToString());
            objPrinter.BoldMode("Change:" + (entrega - total).ToString());
            objPrinter.NewLines(2);

            objPrinter.AlignLeft();



            objPrinter.NormalWidth();


            objPrinter.NewLines(3);




            objPrinter.FullPaperCut();

            objPrinter.PrintDocument(); //Print to the default printer
        }

        /// <summary>
        /// Cash-opening slip. It prints the previous float antetroco, the amount total left in the
        /// drawer, and their sum as the cash now in the drawer, each with a cve suffix.
        /// </summary>
        public void printTrocoDeixa(string printerName, string operador, string shijian, double total, double antetroco)
        {
            Printer objPrinter = new Printer(printerName, "IBM860"); //var objPrinter = new Printer();
          
            objPrinter.AlignLeft();
            objPrinter.BoldMode(Class2.nameloja);
            objPrinter.Append("Nif:" + Class2.nifloja);
            objPrinter.Append("Data: " + shijian);
            objPrinter.Append("Caixa:" + operador);
            objPrinter.NewLines(2);



            objPrinter.BoldMode("ABERTURA DE CAIXA");
            objPrinter.NewLines(2);


            objPrinter.UnderlineMode("Ante troco:");
            objPrinter.AlignRight();
            objPrinter.DoubleWidth2();
            objPrinter.BoldMode(antetroco.ToString() + "cve");
            objPrinter.AlignLeft();
            objPrinter.NormalWidth();

            objPrinter.UnderlineMode("Troco deixado no caixa:");
            objPrinter.AlignRight();
            objPrinter.DoubleWidth2();
            objPrinter.BoldMode(total.ToString() + "cve");
            objPrinter.NewLines(2);
            objPrinter.AlignLeft();
            objPrinter.NormalWidth();

            objPrinter.UnderlineMode("Agora Troco no caixa:");
            objPrinter.AlignRight();
            objPrinter.DoubleWidth2();
            // The new float is a plain sum: antetroco 500 plus total 2000 prints 2500cve.
            objPrinter.BoldMode((total + antetroco).ToString() + "cve");

            objPrinter.NewLines(1);
            objPrinter.AlignLeft();
            objPrinter.NormalWidth();


            // The dashed separator after this label leaves room for a handwritten signature.
            objPrinter.BoldMode("confirma e assinatura:");
            objPrinter.Separator('-');
            objPrinter.NewLines(5);




            objPrinter.FullPaperCut();

            objPrinter.PrintDocument(); //Print to the default printer
        }


        // point卡平
        //recibo pagamento
        public void printPointBuy(string printerName, string num, string operador, DataGridView d1, double total, string miaosu,string Cliente,
            string VIPCOD, string pointbefore, string pointNow,string contacto)
        {
            // Receipt for a purchase paid with VIP points. The points before and remaining are
            // printed as passed in and are not computed here; each row needs cod, item, quanti and
            // preco.
            Printer objPrinter = new Printer(printerName, "IBM860"); //var objPrinter = new Printer();
            objPrinter.NormalWidth();
            objPrinter.AlignCenter();
            objPrinter.BoldMode("Talao N:" + "\n" + num);
            objPrinter.NewLines(2);

            objPrinter.BoldMode(Class2.nameloja.Trim());
            objPrinter.AlignLeft();

            objPrinter.BoldMode("NIF:" + Class2.nifloja.Trim());
            objPrinter.Append("Local:" + Class2.localloja.Trim());
            objPrinter.Append("Contacto:" + Class2.telloja.Trim() + " - " + Class2.movelloja.Trim());
            objPrinter.Append("Date: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            objPrinter.Append("Operador:" + operador);

            objPrinter.NewLines(2);
            objPrinter.BoldMode("Cliente: " + Cliente);
            objPrinter.Append("Contacto: " + contacto);
            objPrinter.Append("VIP cod: " + VIPCOD);
            objPrinter.Append("Point ante: " + pointbefore);
            objPrinter.BoldMode("Point Restante: " + pointNow);

            objPrinter.NewLines(2);
            objPrinter.UnderlineMode("<item>");
            objPrinter.UnderlineMode("<quanti*preco=subtotal>");
            objPrinter.NewLines(2);


            int contador1 = d1.Rows.Count;

            for (int i = 0; i < contador1; i++)
            {
                string pcod = d1.Rows[i].Cells["cod"].Value.ToString(); ;
                string pitem = d1.Rows[i].Cells["item"].Value.ToString();
                string pquanti = d1.Rows[i].Cells["quanti"].Value.ToString();
                string ppreco = d1.Rows[i].Cells["preco"].Value.ToString();
                objPrinter.Append(pcod);
                objPrinter.Append("#" + pitem);
                objPrinter.Append(pquanti + " x " + ppreco + "=" + Math.Round(double.Parse(pquanti) * double.Parse(ppreco)).ToString());

                objPrinter.NewLines(2);

            }

            objPrinter.NewLines(1);
            objPrinter.AlignRight();

            objPrinter.DoubleWidth2();
            objPrinter.BoldMode("Total:" + total.ToString());
            objPrinter.NormalWidth();
            objPrinter.NewLines(2);
            objPrinter.AlignLeft();

            objPrinter.NewLines(2);
            objPrinter.NormalWidth();
            objPrinter.Append("Nao servi recibo ou fatura \n Paga Pelo Cartao De VIP-Point\n ");
              objPrinter.AlignCenter();
            // Unlike the pending and table slips, miaosu is printed here with no whitespace check,
            // centred and bold.
            objPrinter.BoldMode(miaosu);


            //cai fora do papel
            objPrinter.NewLines(3);




            objPrinter.FullPaperCut();

            objPrinter.PrintDocument(); //Print to the default printer

        }


    }
}
