using System;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace IxneMex
{
    /// <summary>
    /// Creates a proforma (paihao with proforma=1, lines in paihaox) from the lines of the sale
    /// window (iniciar), with the customer in cliente/nif/tel/kehuid; label5 holds the total; its PDF goes under Proforma.
    /// In invoice mode (isfromfatura) btnFatura hands the lines, totals and customer to the invoice window Form17.
    /// The sale window was hidden by the caller and is shown again on close.
    /// </summary>
    public partial class ProformaCria : Form
    {
        public bool isfromfatura = false;
        zhu f1 = (zhu)Application.OpenForms["zhu"];

        public ProformaCria()
        {
            InitializeComponent();
        }

        public void iniciar()
        {
            dataGridView1.Rows.Clear();
            for (int i = 0; i < f1.dataGridView1.Rows.Count; i++)
            {
                DataGridViewCellCollection c = f1.dataGridView1.Rows[i].Cells;
                dataGridView1.Rows.Add(c[0].Value, c[1].Value, c[2].Value, c[3].Value, c[4].Value, c[5].Value, c[6].Value, c[7].Value, c[8].Value, c[15].Value, c[17].Value);
            }
        }


        private void button1_Click(object sender, EventArgs e)
        {
            object[][] linhas = new object[dataGridView1.Rows.Count][];
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                DataGridViewCellCollection c = row.Cells;
                linhas[row.Index] = new object[] { c[0].Value, c[1].Value, c[2].Value, c[3].Value, c[4].Value, c[5].Value, c[6].Value, c[7].Value, c[8].Value, c[9].Value, c[10].Value };
            }
            string paihao = Wait.guarda(f1, 1, descrip.Text.Trim(), cliente.Text.Trim(), Class1.num(label5.Text), (int)Class1.num(kehuid.Text), linhas);
            savepdf(paihao);
            f1.dataGridView1.Rows.Clear();
            f1.button7_Click(sender, e);
            f1.label13.Text = "Proforma " + paihao;
            Close();
        }

        private void btnFatura_Click(object sender, EventArgs e)
        {
            Form17 f = Class2.checkFormOpen("Form17") ? (Form17)Application.OpenForms["Form17"] : new Form17();
            f.Show();
            f.BringToFront();
            f.Button2_Click(sender, e);
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                DataGridViewCellCollection c = row.Cells;
                f.dataGridView1.Rows.Add("", c[1].Value, c[2].Value, c[3].Value, c[4].Value, c[5].Value, c[6].Value, c[7].Value.ToString() == "1", c[0].Value, c[9].Value, null, f1.fendianid.Text, c[10].Value);
            }
            f.contaTotal();
            f.cliente.Text = cliente.Text;
            f.nif.Text = nif.Text;
            f.tel.Text = tel.Text;
            f.kehuid.Text = kehuid.Text;
            f.panel5.Visible = true;
            f.button1.Enabled = true;
            Close();
        }

        /// <summary>The proforma as PDF, Proforma/Proforma-num (cliente).pdf, the name PROFORMA opens and mails.</summary>
        private void savepdf(string paihao)
        {
            System.Globalization.CultureInfo pt = new System.Globalization.CultureInfo("pt-BR");
            Directory.CreateDirectory(Directory.GetCurrentDirectory() + "/Proforma");
            Document document = new Document(PageSize.A4, 20, 20, 20, 20);
            FileStream fs = new FileStream(Directory.GetCurrentDirectory() + "/Proforma/Proforma-" + paihao + " (" + cliente.Text.Trim() + ").pdf", FileMode.Create);
            PdfWriter.GetInstance(document, fs);
            document.Open();
            Font aa = FontFactory.GetFont("arial", 11, 0, BaseColor.BLACK);
            Font f0 = FontFactory.GetFont("arial", 13, iTextSharp.text.Font.BOLD, BaseColor.BLACK);
            document.Add(new Paragraph(Class2.nameloja, f0));
            document.Add(new Paragraph("NIF: " + Class2.nifloja + "   Contacto:" + Class2.telloja + " / " + Class2.movelloja + "   Local: " + Class2.localloja, aa));
            document.Add(new Paragraph("Proforma N°" + paihao + "   Data:" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "   Operador:" + f1.operador.Text, aa));
            document.Add(new Paragraph("Nome: " + cliente.Text + "   Nif: " + nif.Text + "   Tel: " + tel.Text, aa));
            document.Add(new Paragraph("  ", aa));
            PdfPTable table2 = new PdfPTable(6);
            table2.WidthPercentage = 100;
            table2.SpacingAfter = 5f;
            table2.SetWidths(new float[] { 110f, 380f, 70f, 100f, 100f, 100f });
            foreach (string h in new string[] { "Cod", "Designação", "Qtd.", "Preço", "Desconto %", "Valor" })
            {
                table2.AddCell(new Phrase(h, aa));
            }
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                DataGridViewCellCollection c = row.Cells;
                table2.AddCell(new Phrase(Convert.ToString(c[0].Value), aa));
                table2.AddCell(new Phrase(c[1].Value + (Convert.ToString(c[7].Value) == "1" ? "(isento)" : ""), aa));
                table2.AddCell(new Phrase(Convert.ToString(c[2].Value), aa));
                table2.AddCell(new Phrase(String.Format(pt, "{0:n}", Class1.num(c[3].Value)), aa));
                table2.AddCell(new Phrase(Convert.ToString(c[4].Value), aa));
                table2.AddCell(new Phrase(String.Format(pt, "{0:n}", Class1.num(c[6].Value)), aa));
            }
            document.Add(table2);
            Paragraph P = new Paragraph("Total(cve): " + String.Format(pt, "{0:n}", Class1.num(label5.Text)), f0);
            P.Alignment = Element.ALIGN_RIGHT;
            document.Add(P);
            document.Close();
            fs.Close();
        }

        private void ProformaCria_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (f1 != null && !f1.IsDisposed)
            {
                f1.Show();
            }
        }
    }
}
