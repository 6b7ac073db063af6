using System;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using ESC_POS_USB_NET.Printer;

namespace IxneMex
{
    public partial class Form17 : Form
    {
        zhu f1 = (zhu)Application.OpenForms["zhu"];
        Class4 c4 = new Class4();
        long empresaid;
        int fendianid;
        string pathx = Directory.GetCurrentDirectory();
        string pdfname = "";
        int numf;

        public Form17()
        {
            InitializeComponent();
            empresaid = long.Parse(Class2.empresaid());
            fendianid = int.Parse(f1.fendianid.Text);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            button1.Enabled = false;
            if (ClassEfatura.isefatura) { emiteEfatura(); return; }
            if (Class2.samenif) savepdfnoDesconto(); else savepdfTeuDiferenteNif();
        }

        public void Button2_Click(object sender, EventArgs e)
        {
            dataGridView11.Rows.Clear();
            dataGridView1.Rows.Clear();
            nrecibo.Text = "";
            kehuid.Text = "0";
            subtotal.Text = desconto.Text = txtIsento.Text = totalliquido.Text = ivatotal.Text = incidencia.Text = valorIVA.Text = pago.Text = "0";
            panel5.Visible = false;
            button1.Enabled = false;
        }

        /// <summary>Lines of receipt num into dataGridView1 and the totals (whole escudos, prices with IVA included).</summary>
        public void detailShow(string num, SqlConnection cnn)
        {
            dataGridView1.Rows.Clear();
            new ClassRecibodetail().shownetdetail(num, dataGridView1, cnn);
            contaTotal();
        }

        /// <summary>The totals of the lines in dataGridView1 (a receipt's, or the cart's handed over by ProformaCria).</summary>
        public void contaTotal()
        {
            double sub = 0, desc = 0, isento = 0, taxed = 0;
            foreach (DataGridViewRow r in dataGridView1.Rows)
            {
                if (r.Cells["unidade"].Value == null) r.Cells["unidade"].Value = "Unit";
                double q = double.Parse(r.Cells[2].Value.ToString());
                double yuanjia = double.Parse(r.Cells[3].Value.ToString());
                double preco = double.Parse(r.Cells[5].Value.ToString());
                double valor = double.Parse(r.Cells[6].Value.ToString());
                sub += yuanjia * q;
                desc += (yuanjia - preco) * q;
                if (Convert.ToBoolean(r.Cells[7].Value)) isento += valor; else taxed += valor;
            }
            double liquido = Math.Round(taxed / (1 + Class2.ivaloja / 100));
            double iva = Math.Round(taxed) - liquido;
            subtotal.Text = Math.Round(sub).ToString();
            desconto.Text = Math.Round(desc).ToString();
            txtIsento.Text = Math.Round(isento).ToString();
            totalliquido.Text = liquido.ToString();
            incidencia.Text = liquido.ToString();
            ivatotal.Text = iva.ToString();
            valorIVA.Text = iva.ToString();
            ivaBili.Text = "IVA " + Class2.ivaloja + "%";
            pago.Text = (liquido + iva + Math.Round(isento)).ToString();
        }

        /// <summary>Enter in nrecibo loads that receipt as the payment window hands a paid sale over (recibo_print).</summary>
        private void nrecibo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)Keys.Enter) return;
            string num = nrecibo.Text.Trim();
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand command = new SqlCommand("SELECT pago,shijian,caixa,kehuid FROM recibo where num=@num", cnn);
                command.Parameters.AddWithValue("@num", num);
                object[] r = null;
                using (SqlDataReader dr = command.ExecuteReader())
                {
                    if (dr.Read()) { r = new object[4]; dr.GetValues(r); }
                }
                if (r == null)
                {
                    MessageBox.Show(Class4.isZhongwen ? "没有这个小票！" : "Recibo não encontrado!");
                    nrecibo.Focus();
                    return;
                }
                Button2_Click(sender, e);
                tabControl1.SelectedTab = tabPage1;
                dataGridView11.Rows.Add(num, r[0], Convert.ToDateTime(r[1]).ToString("yyyy-MM-dd HH:mm:ss"), r[2], 0, r[3]);
                dataGridView11.Rows[0].Cells[0].Selected = true;
                detailShow(num, cnn);
                panel5.Visible = true; nrecibo.Text = num; kehuid.Text = r[3].ToString();
                button1.Enabled = true;
                cliente.Focus();
            }
        }

        private void PrintwithPosPath1(string pospath)
        {
            Printer printer = new Printer(pospath, "IBM860");
            printer.AlignCenter();
            printer.BoldMode(Class2.nameloja);
            printer.Append("NIF: " + Class2.nifloja);
            printer.Append(Class2.localloja);
            printer.Append("Tel: " + Class2.telloja + " / " + Class2.movelloja);
            printer.Separator();
            printer.AlignLeft();
            printer.Append("Fatura/Recibo  from:" + nrecibo.Text);
            printer.Append("Data: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            printer.Append("Operador: " + f1.operador.Text);
            printer.Append("Nome: " + cliente.Text);
            printer.Append("Nif: " + nif.Text);
            printer.Separator();
            foreach (DataGridViewRow r in dataGridView1.Rows)
            {
                if (double.Parse(r.Cells[6].Value.ToString()) == 0) continue;
                printer.Append(r.Cells[1].Value + (Convert.ToBoolean(r.Cells[7].Value) ? "(isento)" : ""));
                printer.Append("  " + r.Cells[2].Value + " x " + r.Cells[5].Value + " = " + r.Cells[6].Value);
            }
            printer.Separator();
            printer.Append("Total líquido: " + (double.Parse(totalliquido.Text) + double.Parse(txtIsento.Text)));
            printer.Append(ivaBili.Text + ": " + ivatotal.Text);
            printer.BoldMode("Total(cve): " + pago.Text);
            printer.NewLines(3);
            printer.FullPaperCut();
            printer.PrintDocument();
        }

        int countfactura(string table, string where, string shopid, string ano)
        {
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("select count(*) from dbo." + table + " where fendianid=@fendianid and " + where, cnn);
                cmd.Parameters.AddWithValue("@fendianid", shopid);
                cmd.Parameters.AddWithValue("@empresaid", empresaid);
                cmd.Parameters.AddWithValue("@ano", "%/" + ano);
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        int getnumfactura()
        {
            return countfactura("factura", "empresaid=@empresaid and nfactura not like '%/%'", fendianid.ToString(), "") + 1;
        }

        string getnumFacturaComAno(string yyyy)
        {
            return (countfactura("factura", "empresaid=@empresaid and nfactura like @ano", fendianid.ToString(), yyyy) + 1) + "/" + yyyy;
        }

        string getnumFacturaComAnoLoja(string yyyy, string fendianid)
        {
            return (countfactura("facturaLoja", "nfactura like @ano", fendianid, yyyy) + 1) + "/" + yyyy;
        }

        void insertfactura(string nrecibo, string nfactura, string kehuid, string empresaid, string fendianid, string pago, string pdfname, string caixa, string isento)
        {
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("INSERT into factura(nrecibo,nfactura,kehuid,empresaid,fendianid,pago,pdfname,caixa,isento,shijian) VALUES (@nrecibo,@nfactura,@kehuid,@empresaid,@fendianid,@pago,@pdfname,@caixa,@isento,@shijian)", cnn);
                cmd.Parameters.AddWithValue("@nrecibo", nrecibo);
                cmd.Parameters.AddWithValue("@nfactura", nfactura);
                cmd.Parameters.AddWithValue("@kehuid", kehuid);
                cmd.Parameters.AddWithValue("@empresaid", empresaid);
                cmd.Parameters.AddWithValue("@fendianid", fendianid);
                cmd.Parameters.AddWithValue("@pago", pago);
                cmd.Parameters.AddWithValue("@pdfname", pdfname);
                cmd.Parameters.AddWithValue("@caixa", caixa);
                cmd.Parameters.AddWithValue("@isento", isento);
                cmd.Parameters.AddWithValue("@shijian", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                cmd.ExecuteNonQuery();
            }
        }

        void insertfacturaLoja(string nrecibo, string nfactura, string fendianid, string pago, string pdfname, string caixa, string isento)
        {
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("INSERT into facturaLoja(nrecibo,nfactura,fendianid,pago,pdfname,caixa,isento,shijian) VALUES (@nrecibo,@nfactura,@fendianid,@pago,@pdfname,@caixa,@isento,@shijian)", cnn);
                cmd.Parameters.AddWithValue("@nrecibo", nrecibo);
                cmd.Parameters.AddWithValue("@nfactura", nfactura);
                cmd.Parameters.AddWithValue("@fendianid", fendianid);
                cmd.Parameters.AddWithValue("@pago", pago);
                cmd.Parameters.AddWithValue("@pdfname", pdfname);
                cmd.Parameters.AddWithValue("@caixa", caixa);
                cmd.Parameters.AddWithValue("@isento", isento);
                cmd.Parameters.AddWithValue("@shijian", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                cmd.ExecuteNonQuery();
            }
        }
    }
}
