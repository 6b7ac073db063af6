using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace IxneMex
{
    public partial class recibo_print : Form
    {
        zhu f1 = (zhu)Application.OpenForms["zhu"];
        Res rs = (Res)Application.OpenForms["Res"];
        Class4 class4 = new Class4();
        Class6 c6 = new Class6();
        ClassEfatura ce = new ClassEfatura();
        ClassRecibodetail cr = new ClassRecibodetail();
        ClassLocalRecibodetail clr = new ClassLocalRecibodetail();
        ClassExpiraPro cp = new ClassExpiraPro();
        public SqlConnection connectionx;
        string empresaid = Class2.empresaid();
        public string num;
        string numEtalao = "";
        string iudtalao = "";
        bool findChongfu;
        int numInsert;

        public recibo_print()
        {
            InitializeComponent();
        }

        // confirmar: credit sale when checkBox1 is ticked and the money is short, otherwise a paid sale
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                double.Parse(entrega.Text);
            }
            catch
            {
                entrega.SelectAll();
                entrega.Focus();
                return;
            }
            if (double.Parse(troco.Text) < 0)
            {
                if (checkBox1.Checked)
                {
                    try { kehudeveprint(); } finally { connectionx?.Dispose(); }
                    return;
                }
                Text = Class4.isZhongwen ? "钱不够" : "Dinhero entrega nao sufficiente";
                entrega.Focus();
            }
            else
            {
                try { normalprint(); } finally { connectionx?.Dispose(); }
            }
        }

        private void entrega_TextChanged(object sender, EventArgs e)
        {
            try
            {
                troco.Text = Math.Round(double.Parse(entrega.Text) - double.Parse(total.Text), 0).ToString();
            }
            catch
            {
                entrega.Focus();
                entrega.SelectAll();
            }
            if (class4.checkFormOpen("pinmu2"))
            {
                pinmu2 pn = (pinmu2)Application.OpenForms["pinmu2"];
                pn.txtRecibi.Text = entrega.Text;
                pn.txtTroco.Text = troco.Text;
            }
        }

        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox5.Checked)
            {
                payway.Text = "DINHEIRO";
            }
        }

        // after a failed header insert: look for a free number of today (findM sets Class2.guanglianNumInsert)
        private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e)
        {
            List<int> nums = new List<int>();
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand command = new SqlCommand("SELECT num FROM recibo where fendianid=@fendianid and shijian>=@today and shijian<@tomorrow ", cnn);
                command.Parameters.AddWithValue("@fendianid", Class2.fendianid ?? "");
                command.Parameters.AddWithValue("@today", DateTime.Now.ToString("yyyy-MM-dd"));
                command.Parameters.AddWithValue("@tomorrow", DateTime.Now.AddDays(1).ToString("yyyy-MM-dd"));
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        int n;
                        if (int.TryParse(reader[0].ToString().Split('-').Last(), out n)) nums.Add(n);
                    }
                }
            }
            findM(nums);
        }

        private void PrintwithPosPath(string pospath, PrintPageEventHandler page)
        {
            PrintDocument printDocument = new PrintDocument();
            printDocument.PrinterSettings.PrinterName = pospath;
            printDocument.PrintPage += page;
            printDocument.Print();
        }

        private void PrintwithPosPath1(string pospath) { PrintwithPosPath(pospath, printDocument1_PrintPage); }
        private void PrintwithPosPath2(string pospath) { PrintwithPosPath(pospath, printDocument2_PrintPage); }
        private void PrintwithPosPath3(string pospath) { PrintwithPosPath(pospath, printDocument3_PrintPage); }
        private void PrintwithPosPath4(string pospath) { PrintwithPosPath(pospath, PrintDocument4_PrintPage); }
        private void PrintwithPosPath5(string pospath) { PrintwithPosPath(pospath, printDocument5_PrintPage); }
        private void PrintwithPosPath6(string pospath) { PrintwithPosPath(pospath, printDocument6_PrintPage); }
        private void PrintwithPosPath7(string pospath) { PrintwithPosPath(pospath, printDocument7_PrintPage); }
        private void PrintwithPosPath9(string pospath) { PrintwithPosPath(pospath, printDocument9_PrintPage); }
        private void PrintwithPosPath10(string pospath) { PrintwithPosPath(pospath, printDocument10_PrintPage); }
        private void PrintRempe11(string pospath) { PrintwithPosPath(pospath, printDocument11_PrintPage); }
        private void PrintRempe12(string pospath) { PrintwithPosPath(pospath, printDocument12_PrintPage); }

        // TVE on 1x1 (275) paper: the 190-wide layout 10, drawn larger
        private void printDocument9_PrintPage(object sender, PrintPageEventArgs e)
        {
            e.Graphics.ScaleTransform(275f / 190f, 275f / 190f);
            printDocument10_PrintPage(sender, e);
        }

        // normal printer (80mm, 275)
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            Pen pen = new Pen(Color.Black);
            Font font2 = new Font("arial", 11f, FontStyle.Regular);
            Font font3 = new Font("arial", 9f, FontStyle.Regular);
            StringFormat rotsen = new StringFormat();
            rotsen.Alignment = StringAlignment.Center;
            rotsen.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString("TALAO N/ " + num, font3, Brushes.Black, 0, 10);
            e.Graphics.DrawString(Class2.samenif ? Class2.nameloja : Class2.namelojax, font2, Brushes.Black, new Rectangle(0, 30, 275, 20), rotsen);
            e.Graphics.DrawString("NIF:" + (Class2.samenif ? Class2.nifloja : Class2.niflojax), font2, Brushes.Black, 0, 50);
            e.Graphics.DrawString("Movel:" + (Class2.samenif ? Class2.movelloja : Class2.movellojax), font2, Brushes.Black, 0, 65);
            e.Graphics.DrawString("Local:" + (Class2.samenif ? f1.local.Text : Class2.locallojax), font2, Brushes.Black, 0, 80);
            e.Graphics.DrawLine(pen, 0, 95, 275, 95);
            e.Graphics.DrawString("Operador:" + f1.operador.Text, font2, Brushes.Black, 0, 100);
            int y = 115;
            if (f1.textBox4.Text != "")
            {
                e.Graphics.DrawString("Cliente:" + f1.textBox4.Text, font3, Brushes.Black, 0, y);
                e.Graphics.DrawString("NIF:" + f1.nif.Text, font3, Brushes.Black, 0, y + 15);
                y += 30;
            }
            e.Graphics.DrawString("Descrição", font3, Brushes.Black, 0, y + 10);
            e.Graphics.DrawString("Quanti x preco = subtotal", font3, Brushes.Black, 0, y + 25);
            e.Graphics.DrawLine(pen, 0, y + 40, 275, y + 40);
            y += 55;
            double iva = 0;
            for (int i = 0; i < f1.dataGridView1.Rows.Count; i++)
            {
                string des = f1.dataGridView1.Rows[i].Cells[1].Value.ToString();
                float qty = float.Parse(f1.dataGridView1.Rows[i].Cells[2].Value.ToString());
                double preco = double.Parse(f1.dataGridView1.Rows[i].Cells[5].Value.ToString());
                int isento = int.Parse(f1.dataGridView1.Rows[i].Cells[7].Value.ToString());
                double valor = double.Parse(f1.dataGridView1.Rows[i].Cells[6].Value.ToString());
                if (des.Length > 31)
                {
                    e.Graphics.DrawString("# " + des.Substring(0, 30), font2, Brushes.Black, 0, y);
                    des = " " + des.Substring(30);
                    y += 15;
                }
                else
                {
                    des = "# " + des;
                }
                e.Graphics.DrawString(des, font2, Brushes.Black, 0, y);
                e.Graphics.DrawString(qty.ToString() + "  X  " + preco.ToString() + "  = " + valor.ToString() + (checkIva.Checked && isento == 1 ? " (isento)" : ""), font2, Brushes.Black, 0, y + 15);
                if (isento != 1) iva += valor - valor / (1 + Class2.ivaloja / 100);
                y += 30;
            }
            e.Graphics.DrawString("Total : " + Math.Round(double.Parse(f1.total.Text)).ToString() + "cve", font2, Brushes.Black, 0, y + 15);
            if (checkIva.Checked)
            {
                y += 15;
                e.Graphics.DrawString("inclui iva: " + Math.Round(iva).ToString() + "cve", font2, Brushes.Black, 0, y + 15);
            }
            e.Graphics.DrawString("Recebido: " + entrega.Text + "cve (" + payway.Text + ")", font2, Brushes.Black, 0, y + 30);
            e.Graphics.DrawString("Troco: " + troco.Text + "cve", font2, Brushes.Black, 0, y + 45);
            e.Graphics.DrawString("Processo pelo computador", font3, Brushes.Black, new Rectangle(0, y + 60, 275, 20), rotsen);
            e.Graphics.DrawString("Data:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm"), font3, Brushes.Black, new Rectangle(0, y + 75, 275, 20), rotsen);
            y += 90;
            int lenn = class4.dibu().Length / 35 + 1;
            e.Graphics.DrawString(class4.dibu(), font2, Brushes.Black, new Rectangle(0, y, 275, 15 * lenn), rotsen);
            e.Graphics.DrawLine(pen, 0, y + 15 * (lenn + 1), 275, y + 15 * (lenn + 1));
        }

        // little printer (58mm, 180): original price, discount and iva per line
        private void printDocument3_PrintPage(object sender, PrintPageEventArgs e)
        {
            double taxr = Class2.ivaloja / 100.0;
            Pen pen = new Pen(Color.Black);
            Font font = new Font("arial", 11f, FontStyle.Regular);
            Font font2 = new Font("arial", 9f, FontStyle.Regular);
            Font font3 = new Font("arial", 8f, FontStyle.Regular);
            Font font4 = new Font("arial", 7f, FontStyle.Regular);
            int y = 10;
            e.Graphics.DrawString("Talao N/(" + num.Substring(0, Math.Min(12, num.Length)) + ")", font3, Brushes.Black, 0, y);
            if (num.Length > 12)
            {
                y += 15;
                e.Graphics.DrawString("               " + num.Substring(12), font3, Brushes.Black, 0, y);
            }
            e.Graphics.DrawString(Class2.samenif ? Class2.nameloja : Class2.namelojax, font4, Brushes.Black, new Rectangle(0, y + 15, 180, 30));
            e.Graphics.DrawString("Nif:" + (Class2.samenif ? Class2.nifloja : Class2.niflojax), font2, Brushes.Black, 0, y + 45);
            e.Graphics.DrawString("Movel:" + (Class2.samenif ? Class2.movelloja : Class2.movellojax), font2, Brushes.Black, 0, y + 60);
            e.Graphics.DrawString("Local:" + (Class2.samenif ? f1.local.Text : Class2.locallojax), font4, Brushes.Black, 0, y + 75);
            y += 90;
            e.Graphics.DrawLine(pen, 0, y, 180, y);
            e.Graphics.DrawString("Operador:" + f1.operador.Text, font2, Brushes.Black, 0, y);
            e.Graphics.DrawString("Cod --  descrição", font2, Brushes.Black, 0, y + 15);
            e.Graphics.DrawString("Quanti x preco = subtotal", font2, Brushes.Black, 0, y + 30);
            e.Graphics.DrawLine(pen, 0, y + 45, 180, y + 45);
            e.Graphics.DrawString("Cliente:" + f1.textBox4.Text, font2, Brushes.Black, 0, y + 45);
            e.Graphics.DrawLine(pen, 0, y + 60, 180, y + 60);
            y += 75;
            double semdesconto = 0, iva = 0;
            for (int i = 0; i < f1.dataGridView1.Rows.Count; i++)
            {
                string cod = f1.dataGridView1.Rows[i].Cells[0].Value.ToString();
                string des = f1.dataGridView1.Rows[i].Cells[1].Value.ToString();
                float qty = float.Parse(f1.dataGridView1.Rows[i].Cells[2].Value.ToString());
                double bruto = double.Parse(f1.dataGridView1.Rows[i].Cells[3].Value.ToString());
                double des1 = double.Parse(f1.dataGridView1.Rows[i].Cells[4].Value.ToString());
                double preco = double.Parse(f1.dataGridView1.Rows[i].Cells[5].Value.ToString());
                double valor = double.Parse(f1.dataGridView1.Rows[i].Cells[6].Value.ToString());
                int isento = int.Parse(f1.dataGridView1.Rows[i].Cells[7].Value.ToString());
                if (des.Length > 29)
                {
                    e.Graphics.DrawString("#" + des.Substring(0, 28), font3, Brushes.Black, 0, y);
                    e.Graphics.DrawString(" " + des.Substring(28), font3, Brushes.Black, 0, y + 15);
                    y += 15;
                }
                else
                {
                    e.Graphics.DrawString("#" + des, font4, Brushes.Black, 0, y);
                }
                e.Graphics.DrawString(cod, font3, Brushes.Black, 0, y + 15);
                e.Graphics.DrawString("Preco ori:" + bruto.ToString() + " des%:" + des1.ToString(), font3, Brushes.Black, 0, y + 30);
                e.Graphics.DrawString(qty.ToString() + "  X  " + preco.ToString() + "  = " + valor.ToString(), font3, Brushes.Black, 0, y + 45);
                semdesconto += bruto * qty;
                y += 60;
                if (checkIva.Checked)
                {
                    e.Graphics.DrawString(isento == 1 ? "(isento)" : "(inclui iva: " + Math.Round(valor - valor / (1.0 + taxr), 0).ToString() + ")", font3, Brushes.Black, 0, y);
                    if (isento != 1) iva += Math.Round(valor - valor / (1.0 + taxr), 0);
                    y += 15;
                }
            }
            e.Graphics.DrawString("Total sem desconto : " + Math.Round(semdesconto).ToString() + "cve", font2, Brushes.Black, 0, y + 15);
            e.Graphics.DrawString("desconto: -" + Math.Round(semdesconto - double.Parse(f1.total.Text)).ToString() + "cve", font2, Brushes.Black, 0, y + 30);
            e.Graphics.DrawString("Total : " + Math.Round(double.Parse(f1.total.Text)).ToString() + "cve", font, Brushes.Black, 0, y + 45);
            if (checkIva.Checked)
            {
                y += 15;
                e.Graphics.DrawString("inclui iva: " + iva.ToString(), font2, Brushes.Black, 0, y + 45);
            }
            e.Graphics.DrawString("Entrega:" + entrega.Text + "cve (" + payway.Text + ")", font2, Brushes.Black, 0, y + 60);
            e.Graphics.DrawString("Troco:" + troco.Text + "cve", font2, Brushes.Black, 0, y + 75);
            e.Graphics.DrawString("Processo pelo computador", font2, Brushes.Black, 0, y + 90);
            e.Graphics.DrawString("Data:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm"), font2, Brushes.Black, 0, y + 105);
            y += 120;
            int lenn = class4.dibu().Length / 25 + 1;
            StringFormat rotsen = new StringFormat();
            rotsen.Alignment = StringAlignment.Center;
            rotsen.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString(class4.dibu(), font2, Brushes.Black, new Rectangle(0, y, 180, 15 * lenn), rotsen);
            e.Graphics.DrawLine(pen, 0, y + 15 * (lenn + 1), 180, y + 15 * (lenn + 1));
        }

        // credit sale (deve) slip, printed twice: store copy and customer copy
        private void printDocument2_PrintPage(object sender, PrintPageEventArgs e)
        {
            Pen pen = new Pen(Color.Black);
            Font font = new Font("arial", 11f, FontStyle.Regular);
            Font font2 = new Font("arial", 9f, FontStyle.Regular);
            Font font3 = new Font("arial", 8f, FontStyle.Regular);
            e.Graphics.DrawString("DEVE / Credito", font, Brushes.Black, 0, 0);
            e.Graphics.DrawString("N/ " + num, font3, Brushes.Black, 0, 20);
            e.Graphics.DrawString(Class2.samenif ? Class2.nameloja : Class2.namelojax, font3, Brushes.Black, new Rectangle(0, 35, 180, 30));
            e.Graphics.DrawString("Nif:" + (Class2.samenif ? Class2.nifloja : Class2.niflojax), font2, Brushes.Black, 0, 65);
            e.Graphics.DrawLine(pen, 0, 80, 180, 80);
            e.Graphics.DrawString("Operador:" + f1.operador.Text, font2, Brushes.Black, 0, 85);
            e.Graphics.DrawString("Cliente:" + comboBox1.Text, font2, Brushes.Black, 0, 100);
            e.Graphics.DrawString("Tel:" + textBox2.Text, font2, Brushes.Black, 0, 115);
            e.Graphics.DrawLine(pen, 0, 130, 180, 130);
            int y = 135;
            for (int i = 0; i < f1.dataGridView1.Rows.Count; i++)
            {
                string des = f1.dataGridView1.Rows[i].Cells[1].Value.ToString();
                float qty = float.Parse(f1.dataGridView1.Rows[i].Cells[2].Value.ToString());
                double preco = double.Parse(f1.dataGridView1.Rows[i].Cells[5].Value.ToString());
                double valor = double.Parse(f1.dataGridView1.Rows[i].Cells[6].Value.ToString());
                e.Graphics.DrawString("#" + des, font3, Brushes.Black, new Rectangle(0, y, 180, 15));
                e.Graphics.DrawString(qty.ToString() + "  X  " + preco.ToString() + "  = " + valor.ToString(), font3, Brushes.Black, 0, y + 15);
                y += 30;
            }
            e.Graphics.DrawString("Total : " + Math.Round(double.Parse(f1.total.Text)).ToString() + "cve", font, Brushes.Black, 0, y + 10);
            e.Graphics.DrawString("Pago:" + entrega.Text + "cve (" + payway.Text + ")", font2, Brushes.Black, 0, y + 30);
            e.Graphics.DrawString("Falta:" + Math.Abs(double.Parse(troco.Text)).ToString() + "cve", font, Brushes.Black, 0, y + 45);
            e.Graphics.DrawString(textBox1.Text, font3, Brushes.Black, new Rectangle(0, y + 65, 180, 30));
            e.Graphics.DrawString("Data:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm"), font2, Brushes.Black, 0, y + 95);
            e.Graphics.DrawString("Assinatura:", font2, Brushes.Black, 0, y + 125);
            e.Graphics.DrawLine(pen, 0, y + 155, 180, y + 155);
        }
    }
}
