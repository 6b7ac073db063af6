using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxneMex
{
    // Set up (设置): company postal code/region (tabPage2), the shop's share path (tabPage8) and the
    // local settings (printerpath through Class6/ClassLocalKeydata) that zhu and Form1 read at the next login.
    public partial class Form7 : Form
    {
        Class6 c6 = new Class6();
        Class7 c7 = new Class7();
        ClassLocalKeydata clk = new ClassLocalKeydata();

        // The keys read at login (zhu.Events.cs timer, zhu.Sale.cs printnow, Form1 blackfriday).
        static readonly string[] keys = { "jiezhangprint", "pendingprint", "naicaiDian", "label", "labeldibu", "yuyin", "a5recibo", "talaoOnline",
            "checkExpira", "precocomiva", "previsual", "pdfprinter", "papelsize", "quantiPdfPrint", "markBottom", "blackfriday", "blackfridayRange" };

        public Form7()
        {
            InitializeComponent();
        }

        private void Form7_Load(object sender, EventArgs e)
        {
            textBox1.Text = Class2.postalcode;
            textBox2.Text = Class2.region;
            textBox3.Text = c7.pathShare(Class2.fendianid);
            dataGridView1.Rows.Clear();
            foreach (string key in keys)
            {
                dataGridView1.Rows.Add(key, c6.getPrinterPosPath(key));
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Class2.postalcode = textBox1.Text.Trim();
            Class2.region = textBox2.Text.Trim();
            clk.insertOrUpdateKeydata(Class2.postalcode, "postalcode");
            clk.insertOrUpdateKeydata(Class2.region, "region");
            MessageBox.Show("OK");
        }

        private void button2_Click(object sender, EventArgs e)
        {
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("UPDATE fendian SET pathShare=@pathShare WHERE fendianid=@fendianid and empresaid=@empresaid", cnn);
                cmd.Parameters.AddWithValue("@pathShare", textBox3.Text.Trim());
                cmd.Parameters.AddWithValue("@fendianid", Class2.fendianid ?? "");
                cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
                cmd.ExecuteNonQuery();
            }
            MessageBox.Show("OK");
        }

        private void button3_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow r in dataGridView1.Rows)
            {
                string key = r.Cells["name"].Value.ToString();
                string zhi = Convert.ToString(r.Cells["path"].Value).Trim();
                int n;
                // zhu reads these two with int.Parse at login
                if ((key == "quantiPdfPrint" || key == "markBottom") && (zhi != "" || c6.countP(key) > 0) && !int.TryParse(zhi, out n))
                {
                    MessageBox.Show(key + ": numero inteiro / 请输入整数!");
                    return;
                }
            }
            foreach (DataGridViewRow r in dataGridView1.Rows)
            {
                string key = r.Cells["name"].Value.ToString();
                string zhi = Convert.ToString(r.Cells["path"].Value).Trim();
                // a key never set stays absent, so zhu keeps its default
                if (zhi == "" && c6.countP(key) == 0)
                {
                    continue;
                }
                // label keeps its x point (Class6.xPoint)
                c6.Insertshuju(zhi, key, c6.getxPoint(key));
            }
            MessageBox.Show("OK, ativo no proximo login / 下次登录生效");
        }
    }
}
