using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace IxneMex
{
    /// <summary>
    /// SAF-T (CV) inventory file saft/&lt;shop NIF&gt;_SAF-T_CV_1.01.xml from the listed stock rows
    /// (columns cod, item, estoque, preco, precocompra, tipo, ProductType, UOMBase).
    /// </summary>
    public class ClassSAFT
    {
        public void saftXmlOfInventario(DataGridView d, string year, string dateFrom, string dateTo, string producerNif, string dateCreated)
        {
            Directory.CreateDirectory(Directory.GetCurrentDirectory() + "/saft");
            string file = Directory.GetCurrentDirectory() + "/saft/" + Class2.nifloja + "_SAF-T_CV_1.01.xml";
            XmlWriterSettings st = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) };
            using (XmlWriter w = XmlWriter.Create(file, st))
            {
                w.WriteStartElement("AuditFile", "urn:OECD:StandardAuditFile-Tax:CV_1.01_01");
                w.WriteStartElement("Header");
                w.WriteElementString("AuditFileVersion", "1.01_01");
                w.WriteElementString("CompanyID", Class2.nifloja);
                w.WriteElementString("TaxRegistrationNumber", Class2.nifloja);
                w.WriteElementString("TaxAccountingBasis", "I");
                w.WriteElementString("CompanyName", Class2.RemoveInvalidXmlChars(Class2.nameloja ?? ""));
                w.WriteStartElement("CompanyAddress");
                w.WriteElementString("AddressDetail", Class2.RemoveInvalidXmlChars(Class2.localloja ?? ""));
                w.WriteElementString("Country", "CV");
                w.WriteEndElement();
                w.WriteElementString("FiscalYear", year);
                w.WriteElementString("StartDate", dateFrom);
                w.WriteElementString("EndDate", dateTo);
                w.WriteElementString("CurrencyCode", "CVE");
                w.WriteElementString("DateCreated", dateCreated);
                w.WriteElementString("TaxEntity", "Global");
                w.WriteElementString("ProductCompanyTaxID", producerNif);
                w.WriteElementString("ProductID", "IxneMex");
                w.WriteEndElement();
                w.WriteStartElement("MasterFiles");
                foreach (DataGridViewRow r in d.Rows)
                {
                    if (r.IsNewRow) continue;
                    w.WriteStartElement("Product");
                    w.WriteElementString("ProductType", v(r, 6));
                    w.WriteElementString("ProductCode", v(r, 0));
                    w.WriteElementString("ProductGroup", v(r, 5));
                    w.WriteElementString("ProductDescription", v(r, 1));
                    w.WriteElementString("ProductNumberCode", v(r, 0));
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                foreach (DataGridViewRow r in d.Rows)
                {
                    if (r.IsNewRow) continue;
                    w.WriteStartElement("Stock");
                    w.WriteElementString("ProductCategory", v(r, 6));
                    w.WriteElementString("ProductCode", v(r, 0));
                    w.WriteElementString("ProductDescription", v(r, 1));
                    w.WriteElementString("ProductNumberCode", v(r, 0));
                    w.WriteElementString("ClosingStockQuantity", v(r, 2));
                    w.WriteElementString("UnitOfMeasure", v(r, 7));
                    w.WriteElementString("UnitPrice", v(r, 4));
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
        }

        private static string v(DataGridViewRow r, int i)
        {
            return Class2.RemoveInvalidXmlChars(r.Cells[i].Value == null ? "" : r.Cells[i].Value.ToString());
        }
    }
}
