/*
 * Writes one electronic invoice as an XML file at xml/{iud}/{iud}.xml under the current directory,
 * with a Dfe root in the urn:cv:efatura:xsd:v1.0 namespace. The emitter and receiver come from the
 * parameters, and the receiver's country code comes from txtcountryCode. Each row of dataGridView1
 * becomes one Line, and the totals combine form text boxes with a discount summed during the row
 * loop. The document element is closed before Transmission and RepositoryCode are written, so both
 * sit directly under Dfe. The iud must have at least 25 characters, because its characters 23–24
 * choose the document type.
 */
using Newtonsoft.Json;
using RestSharp;
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Xml;
using System.Windows.Forms;

namespace IxneMex
{
    public partial class Form17 : Form
    {

        public void createXMLFATURATEST(string iud, string DoNumber, string nifEmitter, string Emittername, string emitterlocal, string emittermovel, string emiteremail, string kehunif, string kehuname, string kehuaddress, string kehuMovel, string Serie, string LedCode)
        {
            String kehunifform = kehunif;
            String kehunameform = kehuname;

            // The folder test uses an absolute path and the writer a relative one, and both
            // resolve under the current directory. CreateDirectory runs only when the folder is
            // missing.
            bool folderExists = Directory.Exists(Directory.GetCurrentDirectory() + "/xml/" + iud);
            if (!folderExists)
                Directory.CreateDirectory(Directory.GetCurrentDirectory() + "/xml/" + iud);

            // XmlWriter.Create with no settings replaces any existing file of the same name.
            using (XmlWriter writer = XmlWriter.Create("xml/" + iud + "/" + iud + ".xml"))
            {

                writer.WriteStartElement("Dfe", "urn:cv:efatura:xsd:v1.0");

                writer.WriteAttributeString("Version", "1.0");
                writer.WriteAttributeString("Id", iud);
                // The document type is the one the IUD carries: 02 invoice-receipt, 03 sales slip (TVE).
                writer.WriteAttributeString("DocumentTypeCode", int.Parse(iud.Substring(23, 2)).ToString());

                // Only "03" gives SalesReceipt, and every other code gives InvoiceReceipt. The
                // attribute above drops the leading zero, so "02" is written as "2".
                writer.WriteStartElement(iud.Substring(23, 2) == "03" ? "SalesReceipt" : "InvoiceReceipt");

                writer.WriteElementString("LedCode", LedCode);
                writer.WriteElementString("Serie", Serie);
                writer.WriteElementString("DocumentNumber", DoNumber);
                // DateTime.Now is read once for each element, so the date and time come from
                // separate reads.
                writer.WriteElementString("IssueDate", DateTime.Now.ToString("yyyy-MM-dd"));
                writer.WriteElementString("IssueTime", DateTime.Now.ToString("HH:mm:ss"));
                writer.WriteElementString("TaxPointDate", DateTime.Now.ToString("yyyy-MM-dd"));

                writer.WriteStartElement("EmitterParty");
                writer.WriteStartElement("TaxId");
                // The emitter's country is fixed to CV, while the receiver's below is taken from
                // the form.
                writer.WriteAttributeString("CountryCode", "CV");
                writer.WriteString(nifEmitter);
                writer.WriteEndElement();
                writer.WriteElementString("Name", Emittername);
                writer.WriteStartElement("Address");
                writer.WriteAttributeString("CountryCode", "CV");
                writer.WriteElementString("AddressDetail", emitterlocal);
                writer.WriteEndElement();
                writer.WriteStartElement("Contacts");
                writer.WriteElementString("Mobilephone", emittermovel);
                writer.WriteElementString("Email", emiteremail);
                writer.WriteEndElement();
                writer.WriteEndElement();

                writer.WriteStartElement("ReceiverParty");
                writer.WriteStartElement("TaxId");
                writer.WriteAttributeString("CountryCode", txtcountryCode.Text);
                writer.WriteString(kehunifform);
                writer.WriteEndElement();
                writer.WriteElementString("Name", kehunameform);
                writer.WriteStartElement("Address");
                writer.WriteAttributeString("CountryCode", txtcountryCode.Text);
                writer.WriteElementString("AddressDetail", kehuaddress);
                writer.WriteEndElement();
                writer.WriteStartElement("Contacts");
                writer.WriteElementString("Mobilephone", kehuMovel);
                writer.WriteEndElement();
                writer.WriteEndElement();

                writer.WriteStartElement("Lines");

                // Cells are read by position (1–9) and by the names "unidade" and "zhekou". Each
                // double.Parse uses the current culture.
                int a = dataGridView1.Rows.Count;
                string nom, s3, s4, uni3, ojm, sxk, uni;
                double preco, preco2, total2, ptotal, desconto;

                double liquidopassado = 0;
                // When Class2.ivaloja / 100 yields 0.15, iva1 is 1.15, and tax-inclusive amounts
                // are divided by it to get net amounts.
                double iva1 = 1 + Class2.ivaloja / 100;
                for (int i = 0; i < a; i++)
                {
                    nom = dataGridView1.Rows[i].Cells[1].Value.ToString();
                    nom = Class2.RemoveInvalidXmlChars(nom);
                    s3 = dataGridView1.Rows[i].Cells[2].Value.ToString();
                    total2 = double.Parse(s3);
                    s4 = dataGridView1.Rows[i].Cells[3].Value.ToString();
                    preco = double.Parse(s4);
                    ojm = dataGridView1.Rows[i].Cells[5].Value.ToString();
                    preco2 = double.Parse(ojm);
                    ojm = dataGridView1.Rows[i].Cells[6].Value.ToString();
                    ptotal = double.Parse(ojm);
                    uni3 = dataGridView1.Rows[i].Cells[8].Value.ToString();
                    uni3 = Class2.RemoveInvalidXmlChars(uni3);
                    sxk = dataGridView1.Rows[i].Cells[9].Value.ToString(); //variavel onde armazena o motivo da isencao
                    uni = dataGridView1.Rows[i].Cells["unidade"].Value.ToString(); //variavbel para armazenar as unidades Kg, etc...
                    desconto = double.Parse(dataGridView1.Rows[i].Cells["zhekou"].Value.ToString()); // variavel de desconto


                    writer.WriteStartElement("Line");
                    writer.WriteAttributeString("LineTypeCode", "N");

                    writer.WriteStartElement("Quantity");
                    writer.WriteAttributeString("UnitCode", Class4.unitcode(uni));
                    // The quantity is written as the original cell text (s3), not as the parsed
                    // total2.
                    writer.WriteString(s3);
                    writer.WriteEndElement();


                    // A false value in cell 7 takes the IVA branch, and true takes the exempt
                    // branch with reason code sxk. A null cell also converts to false.
                    if (Convert.ToBoolean(dataGridView1.Rows[i].Cells[7].Value) == false)
                    {
                        // preco is the list price and preco2 the discounted price, both
                        // tax-inclusive. With preco 115, preco2 103.5, total2 2 and iva1 1.15,
                        // this adds (11.5 × 2) / 1.15 = 20. Price is then 100, PriceExtension 200
                        // and NetTotal 180.
                        liquidopassado += ((preco - preco2) * total2 / iva1);
                        writer.WriteElementString("Price", Math.Round((preco / iva1), 5).ToString());
                        writer.WriteElementString("PriceExtension", Math.Round((total2 * preco / iva1), 5).ToString());

                        writer.WriteStartElement("Discount");
                        writer.WriteAttributeString("ValueType", "P");
                        writer.WriteString(Math.Round(desconto, 5).ToString());
                        writer.WriteEndElement();

                        writer.WriteElementString("NetTotal", Math.Round((total2 * preco2 / iva1), 5).ToString());
                        writer.WriteStartElement("Tax");
                        writer.WriteAttributeString("TaxTypeCode", "IVA");
                        // The percentage written here is the literal "15", not a value derived
                        // from iva1.
                        writer.WriteElementString("TaxPercentage", "15");
                        writer.WriteEndElement();


                    }
                    else
                    {
                        // Exempt rows carry no tax, so the discount and prices are used without
                        // dividing by iva1.
                        liquidopassado += (preco - preco2) * total2;
                        writer.WriteElementString("Price", Math.Round((preco), 5).ToString());
                        writer.WriteElementString("PriceExtension", Math.Round((total2 * preco), 5).ToString());

                        writer.WriteStartElement("Discount");
                        writer.WriteAttributeString("ValueType", "P");
                        writer.WriteString(Math.Round(desconto, 5).ToString());
                        writer.WriteEndElement();

                        writer.WriteElementString("NetTotal", Math.Round((total2 * preco2), 5).ToString());
                        writer.WriteStartElement("Tax");
                        writer.WriteAttributeString("TaxTypeCode", "NA");
                        writer.WriteElementString("TaxExemptionReasonCode", sxk);
                        writer.WriteEndElement();
                    }
                    // Each "*" becomes "X".
                    if (nom.Contains("*"))
                    {
                        nom = nom.Replace("*", "X");

                    }
                    // Each pair of spaces is deleted rather than collapsed, so "A  B" becomes "AB"
                    // and "A   B" becomes "A B".
                    if (nom.Contains("  "))
                    {
                        nom = nom.Replace("  ", "");
                    }

                    // Control characters left after the earlier cleanup are swapped for an escaped
                    // character reference. XmlWriter then writes the '&' as "&amp;", so the text
                    // is kept as literal characters and is not turned into a real control
                    // character.
                    nom = System.Text.RegularExpressions.Regex.Replace(nom, "[\\x00-\\x08\\x0B\\x0C\\x0E-\\x1F]", "&#x1E;");
                    writer.WriteStartElement("Item");
                    writer.WriteElementString("Description", nom.Trim());
                    // Percent signs and spaces are stripped from the item code, so "AB 10%"
                    // becomes "AB10".
                    if (uni3.Contains("%") || uni3.Contains(" "))
                    {
                        uni3 = uni3.Replace("%", "");
                        uni3 = uni3.Replace(" ", "");
                    }
                    writer.WriteElementString("EmitterIdentification", uni3);
                    writer.WriteEndElement();

                    writer.WriteEndElement();
                }
                // Closes Lines. The totals that follow are not summed from the row amounts written
                // above.
                writer.WriteEndElement();
                // Both text boxes must hold whole numbers for int.Parse. For example, 1000 net
                // plus 200 exempt gives "1200", which becomes NetTotalAmount.
                string aux = ((int.Parse(totalliquido.Text)) + (int.Parse(txtIsento.Text))).ToString();//Total Liquido Incluindo zona isenta de iva
                // The gross amount before discount is the net total plus the accumulated discount,
                // rounded to a whole number. For example, 1200 + 20 gives "1220".
                string aux5 = ((Math.Round(Double.Parse(aux) + liquidopassado, 0)).ToString()) ?? "";


                writer.WriteStartElement("Totals");
                writer.WriteElementString("PriceExtensionTotalAmount", aux5);
                writer.WriteElementString("ChargeTotalAmount", "0");
                // The discount total is the same liquidopassado sum, rounded to five decimals
                // instead of to a whole number.
                writer.WriteElementString("DiscountTotalAmount", (Math.Round(liquidopassado, 5).ToString()) ?? "");
                writer.WriteElementString("NetTotalAmount", aux);
                // The tax and payable amounts are copied as raw text from the form, with no
                // parsing or rounding.
                writer.WriteElementString("TaxTotalAmount", ivatotal.Text);
                writer.WriteElementString("PayableAmount", pago.Text);
                writer.WriteEndElement();

                // Closes InvoiceReceipt (or SalesReceipt). Transmission and RepositoryCode are written as siblings
                // of it under Dfe.
                writer.WriteEndElement();

                writer.WriteStartElement("Transmission");
                // The issue mode is always written as "1".
                writer.WriteElementString("IssueMode", "1");
                writer.WriteStartElement("TransmitterTaxId");
                writer.WriteAttributeString("CountryCode", "CV");
                writer.WriteString("TRANSMITTER_TAX_ID");
                writer.WriteEndElement();
                writer.WriteStartElement("Software");
                writer.WriteElementString("Code", "PELMEMEX");
                writer.WriteElementString("Name", "PELMEMEX");
                // Only the version is computed, by Class2.version(). The code and name are fixed
                // text.
                writer.WriteElementString("Version", Class2.version());
                writer.WriteEndElement();
                writer.WriteEndElement();
                // The repository code is read from ClassEfatura.reposi at the time of writing.
                writer.WriteElementString("RepositoryCode", ClassEfatura.reposi);

                // Closes the Dfe root. Any element written after this point would fail, because
                // the document would no longer have a single root.
                writer.WriteEndElement();

                // Flush pushes buffered output, and leaving the using block disposes the writer
                // and closes the file.
                writer.Flush();

            }

        }

    }
}
