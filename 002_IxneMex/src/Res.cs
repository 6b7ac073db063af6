using System;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>
    /// Restaurant mode (opened from zhu): category buttons and product tiles over the local SQLite
    /// catalogue (pages of 56), the order list (item, cod, preco, quanti, X, valor, desconto, precoc,
    /// show, isentoCod, unit), the colour/size/label filter (resMoreOption), bulk edit (Piliang), the
    /// touch screen L4 in froml4 mode, and the hand-over of the order to zhu for payment.
    /// </summary>
    public partial class Res : Form
    {
        public int xfind = 0;
        public string finditem = "";
        private int page = 1;

        public Res()
        {
            InitializeComponent();
        }

        private void Res_Load(object sender, EventArgs e)
        {
            Class2.fromres = true;
            WindowState = FormWindowState.Maximized;
            tiposhow1();
        }

        private void Res_FormClosed(object sender, FormClosedEventArgs e)
        {
            Class2.fromres = false;
            if (Class2.checkFormOpen("zhu"))
            {
                Form z = Application.OpenForms["zhu"];
                z.Show();
                z.BringToFront();
            }
        }

        private static bool storePrice()
        {
            zhu z = (zhu)Application.OpenForms["zhu"];
            return z != null && z.checkPrecoDiferente.Checked;
        }

        /// <summary>One button per local category in panel1; a click shows that category's first page.</summary>
        public void tiposhow1()
        {
            int x = 0, y = 0;
            panel1.Controls.Clear();
            using (SQLiteConnection connection = new SQLiteConnection(SQLiteHelper.ConnectionString))
            {
                connection.Open();
                SQLiteCommand command = new SQLiteCommand("SELECT distinct tipo FROM Produto order by tipo asc", connection);
                using (SQLiteDataReader dr = command.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        string text = dr["tipo"].ToString();
                        Button b = new Button();
                        b.Text = text;
                        b.Font = new Font("Verdana", 8f, FontStyle.Regular);
                        b.FlatStyle = FlatStyle.Flat;
                        b.Location = new Point(x, y);
                        b.Height = 50;
                        b.Width = 100;
                        b.Click += (s, e) =>
                        {
                            comboBox1.Text = text;
                            allwithtipoSqlite(text, 1);
                        };
                        panel1.Controls.Add(b);
                        x += 101;
                        if (x >= panel1.Width - 90)
                        {
                            x = 0;
                            y += 51;
                        }
                    }
                }
            }
            tiposhowFromPRO();
        }

        /// <summary>Refills the category combo from the local products, keeping the current text.</summary>
        public void tiposhowFromPRO()
        {
            string t = comboBox1.Text;
            comboBox1.Items.Clear();
            using (SQLiteConnection connection = new SQLiteConnection(SQLiteHelper.ConnectionString))
            {
                connection.Open();
                SQLiteCommand command = new SQLiteCommand("SELECT distinct tipo FROM Produto order by tipo asc", connection);
                using (SQLiteDataReader dr = command.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        comboBox1.Items.Add(dr["tipo"].ToString());
                    }
                }
            }
            comboBox1.Text = t;
        }

        /// <summary>Product tiles of category tipo, page p (56 a page), from the local catalogue.</summary>
        public void allwithtipoSqlite(string tipo, int p)
        {
            int x = 0, y = 0;
            page = p;
            xfind = 0;
            finditem = "";
            panel4.Controls.Clear();
            bool sp = storePrice();
            string from = sp ? " FROM Produto inner join StorePrices on produto.cod=StorePrices.cod and StorePrices.fendianid=@fendianid where tipo=@tipo" : " FROM Produto where tipo=@tipo";
            using (SQLiteConnection connection = new SQLiteConnection(SQLiteHelper.ConnectionString))
            {
                connection.Open();
                SQLiteCommand count = new SQLiteCommand("SELECT count(*)" + from, connection);
                count.Parameters.AddWithValue("@tipo", tipo);
                count.Parameters.AddWithValue("@fendianid", Class2.fendianid);
                int n = int.Parse(count.ExecuteScalar().ToString());
                txtPage.Text = p + "/" + Math.Max(1, (n + 55) / 56);
                SQLiteCommand command = new SQLiteCommand("SELECT produto.cod as cod,item," + (sp ? "StorePrices.preco" : "produto.preco") + " as preco,m2,ifnull(isprecoFix,0) isprecoFix,ifnull(isentoMotivoCod,0) isentoMotivoCod" + from + " order by item asc Limit 56 offset " + ((p - 1) * 56).ToString(), connection);
                command.Parameters.AddWithValue("@tipo", tipo);
                command.Parameters.AddWithValue("@fendianid", Class2.fendianid);
                using (SQLiteDataReader dr = command.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        string item = dr["item"].ToString();
                        string cod = dr["cod"].ToString();
                        string precox = dr["preco"].ToString();
                        string m2 = dr["m2"].ToString();
                        string isprecoFix = dr["isprecoFix"].ToString();
                        int isentoCod = int.Parse(dr["isentoMotivoCod"].ToString());
                        Button butx = new Button();
                        butx.Text = item;
                        butx.TextAlign = ContentAlignment.BottomCenter;
                        butx.FlatStyle = FlatStyle.Flat;
                        butx.FlatAppearance.BorderSize = 0;
                        if (isprecoFix == "0") butx.ForeColor = Color.DarkRed;
                        butx.Location = new Point(x, y);
                        butx.Height = 170;
                        butx.Width = 100;
                        try
                        {
                            butx.Image = new Bitmap(LoadBitmapUnlocked(System.IO.Directory.GetCurrentDirectory() + "/pic/" + item + ".jpg"), new Size(100, 100));
                        }
                        catch
                        {
                            butx.BackColor = Color.Silver;
                        }
                        butx.ImageAlign = ContentAlignment.TopCenter;
                        butx.Click += (s, e) => addPro(cod, item, precox, m2, isprecoFix, isentoCod);
                        panel4.Controls.Add(butx);
                        xfind++;
                        Label priceL = new Label();
                        priceL.Text = "$" + precox;
                        priceL.Location = new Point(x, y + 170);
                        panel4.Controls.Add(priceL);
                        x += 101;
                        if (x >= panel4.Width - 90)
                        {
                            x = 0;
                            y += 175;
                        }
                    }
                }
            }
        }

        private void addPro(string cod, string item, string precox, string m2, string isprecoFix, int isentoCod)
        {
            if (m2 == "1")
            {
                IxneMex.m2 f = new IxneMex.m2();
                f.Show();
                f.cod.Text = cod;
                f.item.Text = item;
                f.preco.Text = precox;
                f.BringToFront();
                f.TopMost = true;
                f.isfromres = true;
            }
            else if (double.Parse(precox) == 1 || isprecoFix == "0")
            {
                Form4 f = Class2.checkFormOpen("Form4") ? (Form4)Application.OpenForms["Form4"] : new Form4();
                f.Show();
                f.BringToFront();
                f.checkBox1.Visible = false;
                f.textBox2.Text = precox;
                f.textBox1.Text = item;
                f.cod = cod;
                f.isfromres = true;
                f.textBox2.Focus();
            }
            else if (!checkcodE(cod, 1))
            {
                dataGridView1.Rows.Add(item, cod, precox, 1, null, null, null, null, null, isentoCod, "");
                dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.RowCount - 1;
                dataGridView1.CurrentCell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[2];
            }
        }

        public Bitmap LoadBitmapUnlocked(string file_name)
        {
            return (Bitmap)Class4.LoadBitmapUnlocked(file_name);
        }

        /// <summary>Adds quanti to the line of this cod; false when the cod is not in the list.</summary>
        public bool checkcodE(string cod, decimal quanti)
        {
            for (int x = 0; x < dataGridView1.Rows.Count; x++)
            {
                if (dataGridView1.Rows[x].Cells[1].Value.ToString() == cod)
                {
                    dataGridView1.Rows[x].Cells[3].Value = (decimal.Parse(dataGridView1.Rows[x].Cells[3].Value.ToString()) + quanti).ToString();
                    dataGridView1.CurrentCell = dataGridView1.Rows[x].Cells[2];
                    return true;
                }
            }
            return false;
        }

        private void addx()
        {
            double q = 0, t = 0;
            foreach (DataGridViewRow r in dataGridView1.Rows)
            {
                if (r.Cells[2].Value == null || r.Cells[3].Value == null) continue;
                if (r.Cells[9].Value == null) r.Cells[9].Value = 0;
                if (r.Cells[6].Value == null) r.Cells[6].Value = 0;
                double d = double.Parse(r.Cells[6].Value.ToString());
                double pc = Math.Round(double.Parse(r.Cells[2].Value.ToString()) * (100 - d) / 100, 5);
                double qt = double.Parse(r.Cells[3].Value.ToString());
                r.Cells[7].Value = pc;
                r.Cells[5].Value = Math.Round(pc * qt, 1);
                r.Cells[4].Value = "X";
                r.Cells[8].Value = d == 0 ? r.Cells[5].Value.ToString() : r.Cells[5].Value + Environment.NewLine + d + "%";
                q += qt;
                t += pc * qt;
            }
            txtQuanti.Text = Math.Round(q, 1).ToString();
            total.Text = Math.Round(t, 1).ToString();
        }

        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 2 || e.ColumnIndex == 3 || e.ColumnIndex == 6) addx();
        }

        private void dataGridView1_RowsChanged(object sender, EventArgs e)
        {
            addx();
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && dataGridView1.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
            {
                dataGridView1.Rows.RemoveAt(e.RowIndex);
            }
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            if (page > 1) allwithtipoSqlite(comboBox1.Text, page - 1);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (xfind == 56) allwithtipoSqlite(comboBox1.Text, page + 1);
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            allwithtipoSqlite(comboBox1.Text, 1);
        }

        /// <summary>Colour / size / label filter: the choices of the current category from the server.</summary>
        private void btnMore_Click(object sender, EventArgs e)
        {
            resMoreOption f = new resMoreOption();
            f.Text = comboBox1.Text;
            using (System.Data.SqlClient.SqlConnection cnn = new System.Data.SqlClient.SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                fill(f.comboBox3, "cor", cnn);
                fill(f.comboBox4, "size", cnn);
                fill(f.comboBox2, "label", cnn);
            }
            f.label3.Visible = f.comboBox3.Visible = true;
            f.label6.Visible = f.comboBox4.Visible = true;
            f.label1.Visible = f.comboBox2.Visible = true;
            f.checkGlobal.Visible = true;
            f.Show();
            f.BringToFront();
        }

        private void fill(ComboBox c, string column, System.Data.SqlClient.SqlConnection cnn)
        {
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("select distinct " + column + " from dbo.produto where empresaid=@empresaid and tipo=@tipo and isnull(" + column + ",'')<>''", cnn);
            cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
            cmd.Parameters.AddWithValue("@tipo", comboBox1.Text);
            using (System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader())
            {
                while (dr.Read()) c.Items.Add(dr[0].ToString());
            }
        }

        private void btnPiliang_Click(object sender, EventArgs e)
        {
            Piliang f = new Piliang();
            f.Show();
            f.BringToFront();
        }

        private void btnTipo_Click(object sender, EventArgs e)
        {
            tipoadd f = new tipoadd();
            f.isfromres = true;
            f.Show();
            f.BringToFront();
        }

        private void btnL4_Click(object sender, EventArgs e)
        {
            Class2.froml4 = true;
            L4 f = new L4();
            f.Show();
            f.BringToFront();
            Hide();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            dataGridView1.Rows.Clear();
        }

        /// <summary>Hands the order to zhu's list (its column layout) and brings zhu up for payment.</summary>
        private void btnPagar_Click(object sender, EventArgs e)
        {
            zhu z = (zhu)Application.OpenForms["zhu"];
            if (z == null || dataGridView1.Rows.Count == 0) return;
            z.dataGridView1.Rows.Clear();
            foreach (DataGridViewRow r in dataGridView1.Rows)
            {
                int isentoCod = int.Parse(r.Cells[9].Value.ToString());
                z.dataGridView1.Rows.Add(new object[] { r.Cells[1].Value, r.Cells[0].Value, r.Cells[3].Value, r.Cells[2].Value, r.Cells[6].Value, r.Cells[7].Value, r.Cells[5].Value,
                    isentoCod == 0 ? 0 : 1, 0, 0, 0, 0, 0, 0, r.Cells[2].Value, isentoCod, "", r.Cells[10].Value });
            }
            dataGridView1.Rows.Clear();
            z.Show();
            z.BringToFront();
        }
    }
}
