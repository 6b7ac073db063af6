/*
 * Lists rows of dbo.paihao in a paged grid, either those with proforma=1 or the unhidden ones with
 * proforma=0, and moves the chosen ones into the grid of the open form named "zhu". WAITSHOWP
 * fills the grid fifty rows at a time and fills in missing totals from dbo.paihaox through
 * paihaototal. countPitem counts matches with the same filters to size the pager. Clicking a row
 * keeps its number, client and total in fields that the email button later reads; loading or
 * merging copies line items from dbo.paihaox into the main grid through pudatainzhu, or through
 * pudatainzhuS and putin. When Class2.loginAnte is set, queries drop the fendianid filter, the
 * load and merge controls are hidden, and closing restores the saved connection settings.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Diagnostics;


namespace IxneMex
{
    public partial class PROFORMA : Form
    {
        /// <summary>
        /// Number of rows the last WAITSHOWP call put in the grid. A value of 50 means page one
        /// came back full, so the pager panel is shown and a page count is fetched.
        /// </summary>
        int xfind = 0;
        /// <summary>
        /// Set by DataGridView1_CellContentClick together with cliente, total and clienteid below,
        /// and read by btnemail_Click, so the email always describes the row clicked last.
        /// </summary>
        String pdfnamepath = "";
        String cliente = "";
        String total = "";
        String clienteid = "";
        Class4 c4 = new Class4();
        /// <summary>
        /// Looked up by name once, when the form is constructed, so it is null if no form named
        /// "zhu" is open at that moment. pudatainzhu, Button1_Click and the non-loginAnte queries
        /// all read or write its controls.
        /// </summary>
        zhu f1 = (zhu)Application.OpenForms["zhu"];
        /// <summary>
        /// When true, clicking a row's content also passes its number to an open Wait form and
        /// hides this one.
        /// </summary>
        public bool isfromwait = false;
        public PROFORMA()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows page one for the current search text and turns on the pager only if that page came
        /// back full. It then relabels controls for the language code returned by getYuyan and, in
        /// loginAnte mode, hides the load, merge and email controls.
        /// </summary>
        private void PROFORMA_Load(object sender, EventArgs e)
        {
            WAITSHOWP(1, textBox2.Text.Trim());
            // Exactly 50 rows can also mean exactly 50 matches in all; the pager then shows, and
            // countPitem returns 1 page.
            if (xfind == 50)
            {
                panel6.Visible = true;
                txtPageN.Text = "1";
                txtPageAll.Text = countPitem(textBox2.Text.Trim(), 50).ToString();
            }
            else
            {
                panel6.Visible = false;
            }
            // Code "1" changes only the merge button; code "2" relabels the first four column
            // headers and the other labels; any other value keeps the designer text.
            if (c4.getYuyan() == "1")
            {
                button2.Text = "+Combina";
            }
            else if (c4.getYuyan() == "2")
            {
                label1.Text = "输入挂单号码:";
                checkBox1.Text = "预算";
                button1.Text = "确定";
                button2.Text = "+合并";
                this.dataGridView1.Columns[0].HeaderText = "挂单号";
                this.dataGridView1.Columns[1].HeaderText = "描述";
                this.dataGridView1.Columns[2].HeaderText = "合计";
                this.dataGridView1.Columns[3].HeaderText = "客户";
                label3.Text = "输入关键字查询";
            }
            if (Class2.loginAnte)
            {
                button1.Visible = false;
                button2.Visible = false;
                textBox1.Visible = false;
                btnemail.Visible = false;
            }

        }
        /// <summary>
        /// Reloads the grid with page x (counting from 1) of the matches for item, fifty rows per
        /// page, highest ID first. Both branches run the same query shape. With loginAnte set, rows
        /// are filtered by Class2.empresaidx alone; otherwise they are filtered by the main form's
        /// empresaid and fendianid text boxes.
        /// </summary>
        private void WAITSHOWP(int x, String item)
        {
            // Reset before the grid is cleared so that xfind counts only this page.
            xfind = 0;

            dataGridView1.Rows.Clear();
            if (Class2.loginAnte)
            {
                using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
                {
                    cnn.Open();


                    SqlCommand command;
                    // Checked reads proforma=1 rows whatever their hide flag; unchecked reads
                    // proforma=0 rows with hide=0. The check box handler is empty, so a change
                    // applies only at the next load.
                    if (checkBox1.Checked)
                    {
                        // AND binds tighter than OR, so the filters are repeated on both sides:
                        // the text may match either cliente or descrip under the same company and
                        // proforma filters. The offset skips 50*(x-1) rows, so page 3 skips 100
                        // and shows rows 101 to 150.
                        command = new SqlCommand("SELECT  paihao,descrip, cliente,DATA,isnull(total,0) as total,isnull(clienteID,0) as clienteID from dbo.paihao where empresaid=@empresaid  and proforma=1 and cliente like @item  or   empresaid=@empresaid   and   proforma=1 and descrip like @item   order by ID desc  offset " + (50 * (x - 1)).ToString() + " rows fetch next 50 rows only  ", cnn);
                    }
                    else
                    {
                        command = new SqlCommand("SELECT  paihao,descrip, cliente,DATA,isnull(total,0) as total,isnull(clienteID,0) as clienteID from dbo.paihao where empresaid=@empresaid  and   hide=0 and proforma=0 and cliente like @item  or   empresaid=@empresaid   and   hide=0 and  proforma=0 and descrip like @item  order by ID desc  offset " + (50 * (x - 1)).ToString() + " rows fetch next 50 rows only  ", cnn);
                    }
                    command.Parameters.AddWithValue("@empresaid", Class2.empresaidx);
                    // Wrapped in % for a contains match; an empty search becomes "%%", which any
                    // non-null cliente or descrip matches.
                    command.Parameters.AddWithValue("@item", "%" + item + "%");
                    IDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        String paihao = reader[0].ToString();
                        // isnull in the query turns a missing total into 0, so a zero here
                        // triggers a recount.
                        double total = double.Parse(reader[4].ToString());
                        if (total == 0)
                        {
                            // Recomputes the total from the order's lines on the same open
                            // connection and stores it, so later loads read it directly.
                            total = paihaototal(paihao, cnn);
                        }
                        // Values follow the column order paihao, Column4, valor, clientex,
                        // shijian, idc. The choose cell stays unset, which Convert.ToBoolean reads
                        // as false.
                        dataGridView1.Rows.Add(reader[0].ToString(), reader[1].ToString(), total, reader[2].ToString(), reader[3].ToString(), reader[5].ToString());
                        xfind++;
                    }
                    // The pager box is set here too, so any caller that passes a page number keeps
                    // the box in step.
                    txtPageN.Text = x.ToString();

                    cnn.Close();
                }
            }
            else
            {
                using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
                {
                    cnn.Open();


                    SqlCommand command;
                    if (checkBox1.Checked)
                    {
                        command = new SqlCommand("SELECT  paihao,descrip, cliente,DATA,isnull(total,0) as total,isnull(clienteID,0) as clienteID from dbo.paihao where empresaid=@empresaid and fendianid=@fendianid and   proforma=1 and cliente like @item  or   empresaid=@empresaid and fendianid=@fendianid and   proforma=1 and descrip like @item   order by ID desc  offset " + (50 * (x - 1)).ToString() + " rows fetch next 50 rows only  ", cnn);
                    }
                    else
                    {
                        command = new SqlCommand("SELECT  paihao,descrip, cliente,DATA,isnull(total,0) as total,isnull(clienteID,0) as clienteID from dbo.paihao where empresaid=@empresaid and fendianid=@fendianid and   hide=0 and proforma=0 and cliente like @item  or   empresaid=@empresaid and fendianid=@fendianid and   hide=0 and  proforma=0 and descrip like @item  order by ID desc  offset " + (50 * (x - 1)).ToString() + " rows fetch next 50 rows only  ", cnn);
                    }
                    // Outside loginAnte mode the filters come from the main form's text boxes
                    // rather than from Class2.
                    command.Parameters.AddWithValue("@empresaid", f1.empresaid.Text);
                    command.Parameters.AddWithValue("@fendianid", f1.fendianid.Text);
                    command.Parameters.AddWithValue("@item", "%" + item + "%");
                    IDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        String paihao = reader[0].ToString();
                        double total = double.Parse(reader[4].ToString());
                        if (total == 0)
                        {
                            total = paihaototal(paihao, cnn);
                        }
                        dataGridView1.Rows.Add(reader[0].ToString(), reader[1].ToString(), total, reader[2].ToString(), reader[3].ToString(), reader[5].ToString());
                        xfind++;
                    }
                    txtPageN.Text = x.ToString();

                    cnn.Close();
                }
            }
        }
        /// <summary>
        /// Counts matches with the same filters as WAITSHOWP and returns the number of pages of
        /// size y, rounded up. For example, 120 matches at 50 per page give 2.4, so 3 pages; no
        /// matches give 0.
        /// </summary>
        public int countPitem(String item, double y)
        {
            if (Class2.loginAnte)
            {
                using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
                {
                    cnn.Open();

                    SqlCommand command;
                    if (checkBox1.Checked)
                    {
                        command = new SqlCommand("SELECT  count(*) from dbo.paihao where empresaid=@empresaid   and   proforma=1 and cliente like @item  or   empresaid=@empresaid   and   proforma=1 and descrip like @item    ", cnn);
                    }
                    else
                    {
                        command = new SqlCommand("SELECT  count(*) from dbo.paihao where empresaid=@empresaid   and   hide=0  and   proforma=0 and cliente like @item  or   empresaid=@empresaid  and   hide=0 and   proforma=0 and descrip like @item     ", cnn);
                    }
                    command.Parameters.AddWithValue("@empresaid", Class2.empresaidx);
                    command.Parameters.AddWithValue("@item", "%" + item + "%");
                    // count(*) returns one row even when nothing matches, so the scalar here is a
                    // number.
                    double sum = double.Parse(command.ExecuteScalar().ToString());

                    int views = (int)(Math.Ceiling(sum / y));

                    cnn.Close();
                    return views;
                }
            }
            else
            {
                using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
                {
                    cnn.Open();


                    SqlCommand command;
                    if (checkBox1.Checked)
                    {
                        command = new SqlCommand("SELECT  count(*) from dbo.paihao where empresaid=@empresaid and fendianid=@fendianid and   proforma=1 and cliente like @item  or   empresaid=@empresaid and fendianid=@fendianid and   proforma=1 and descrip like @item    ", cnn);
                    }
                    else
                    {
                        command = new SqlCommand("SELECT  count(*) from dbo.paihao where empresaid=@empresaid and fendianid=@fendianid and   hide=0  and   proforma=0 and cliente like @item  or   empresaid=@empresaid and fendianid=@fendianid and   hide=0 and   proforma=0 and descrip like @item     ", cnn);
                    }
                    command.Parameters.AddWithValue("@empresaid", f1.empresaid.Text);
                    command.Parameters.AddWithValue("@fendianid", f1.fendianid.Text);
                    command.Parameters.AddWithValue("@item", "%" + item + "%");
                    double sum = double.Parse(command.ExecuteScalar().ToString());

                    int views = (int)(Math.Ceiling(sum / y));

                    cnn.Close();
                    return views;
                }
            }
        }
        /// <summary>
        /// Sums valor over the done=1 lines of one order in dbo.paihaox, writes that sum back to
        /// paihao.total and returns it. When no line matches, the sum is NULL and ExecuteScalar
        /// returns DBNull, whose text is empty. double.Parse then throws, and the catch returns 0
        /// without running the update; any other failure also yields 0.
        /// </summary>
        private double paihaototal(String paihao, SqlConnection cnn)
        {
            if (Class2.loginAnte)
            {
                try
                {
                    double total = 0;
                    SqlCommand cmd = new SqlCommand("SELECT sum(valor) from dbo.paihaox where empresaid=@empresaid  and paihao=@paihao and done=1 ", cnn);
                    cmd.Parameters.AddWithValue("@empresaid", Class2.empresaidx);
                    cmd.Parameters.AddWithValue("@paihao", paihao);
                    total = double.Parse(cmd.ExecuteScalar().ToString());

                    // Storing the sum lets the next WAITSHOWP read a nonzero total and skip the
                    // recount. An order whose lines really sum to 0 is recounted on every load.
                    SqlCommand cmd1 = new SqlCommand("update paihao set total=@total where empresaid=@empresaid  and paihao=@paihao ", cnn);
                    cmd1.Parameters.AddWithValue("@total", total);
                    cmd1.Parameters.AddWithValue("@empresaid", Class2.empresaidx);
                    cmd1.Parameters.AddWithValue("@paihao", paihao);
                    cmd1.ExecuteNonQuery();
                    cmd.Dispose();
                    cmd1.Dispose();
                    return total;
                }
                catch
                {
                    return 0;
                }
            }
            else
            {
                try
                {
                    double total = 0;
                    // This branch filters by Class2.empresaidx plus the main form's fendianid
                    // text.
                    SqlCommand cmd = new SqlCommand("SELECT sum(valor) from dbo.paihaox where empresaid=@empresaid and fendianid=@fendianid  and paihao=@paihao and done=1 ", cnn);
                    cmd.Parameters.AddWithValue("@empresaid", Class2.empresaidx);
                    cmd.Parameters.AddWithValue("@fendianid", f1.fendianid.Text);
                    cmd.Parameters.AddWithValue("@paihao", paihao);
                    total = double.Parse(cmd.ExecuteScalar().ToString());

                    SqlCommand cmd1 = new SqlCommand("update paihao set total=@total where empresaid=@empresaid and fendianid=@fendianid and paihao=@paihao ", cnn);
                    cmd1.Parameters.AddWithValue("@total", total);
                    cmd1.Parameters.AddWithValue("@empresaid", Class2.empresaidx);
                    cmd1.Parameters.AddWithValue("@fendianid", f1.fendianid.Text);
                    cmd1.Parameters.AddWithValue("@paihao", paihao);
                    cmd1.ExecuteNonQuery();
                    cmd.Dispose();
                    cmd1.Dispose();
                    return total;
                }
                catch
                {
                    return 0;
                }
            }

        }
        private void CheckBox1_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Loads the order typed in textBox1 into the main grid, then fills the main form's
        /// customer fields from the selected row. The two agree when textBox1 was filled by the row
        /// click in DataGridView1_CellContentClick.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            // CurrentCell is null when the grid has no rows: an empty list loads nothing.
            if (dataGridView1.CurrentCell == null) return;
            int row = dataGridView1.CurrentCell.RowIndex;
            // Column 5 is idc, the hidden column holding clienteID. The query turns a missing id
            // into 0, and that case runs the main form's button7_Click handler instead.
            String clientex = dataGridView1.Rows[row].Cells[5].Value.ToString();
            pudatainzhu(textBox1.Text, 0);
            if (clientex == "0")
            {
                f1.button7_Click(sender, e);
            }
            else
            {
                ClassKehu kehu = new ClassKehu();
                kehu.getKehu(clientex);

                f1.id.Text = clientex;
                f1.textBox4.Text = kehu.name;
                f1.nif.Text = kehu.nif;
                f1.txtPoint.Text = kehu.point;
                if (kehu.isvip == 1)
                {
                    f1.label4.Text = "VIP";
                }
                else
                {
                    f1.label4.Text = "normal";
                }
                f1.txtZheke.Text = kehu.zheke.ToString();
                // An empty picpath clears the main form's picture flag; any other value stores the
                // path and sets the flag.
                if (kehu.picpath == "")
                {
                    f1.isclientehasPic = false;
                }
                else
                {
                    f1.clientepicpath = kehu.picpath;
                    f1.isclientehasPic = true;
                }
            }

        }
        /// <summary>
        /// EndEdit commits a just-clicked choose check box, so counts below sees its new value
        /// rather than the old one. The row's number, total, client and client id are kept in
        /// fields for btnemail_Click, and the number is copied into textBox1 for Button1_Click.
        /// </summary>
        private void DataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            this.dataGridView1.EndEdit();
            int row = dataGridView1.CurrentCell.RowIndex;
            String paihao = dataGridView1.Rows[row].Cells[0].Value.ToString();
            total = dataGridView1.Rows[row].Cells[2].Value.ToString();
            cliente = dataGridView1.Rows[row].Cells[3].Value.ToString();
            clienteid = dataGridView1.Rows[row].Cells["idc"].Value.ToString();
            // The email attachment is the file ProformaCria writes, "Proforma/Proforma-<num> (<client>).pdf",
            // the one openpdf opens first.
            pdfnamepath = Directory.GetCurrentDirectory() + "/Proforma/" + "Proforma-" + paihao.Trim() + " (" + cliente.Trim() + ")" + ".pdf";
            textBox1.Text = paihao;
            // The email button shows only while that file exists on disk.
            if (ifpdfexsit(pdfnamepath))
            {
                btnemail.Visible = true;
            }
            else
            {
                btnemail.Visible = false;
            }
            counts();

            if (this.isfromwait)
            {
                if (Class2.checkFormOpen("Wait"))
                {
                    // This local f1 is the Wait form; inside this block it hides the field of the
                    // same name.
                    Wait f1 = (Wait)Application.OpenForms["Wait"];
                    f1.Show();
                    f1.BringToFront();
                    f1.textBox1.Text = paihao;
                    this.Hide();
                }
            }
        }
        /// <summary>
        /// Colors checked rows light blue and the others white, sums their valor cells, and lists
        /// their numbers in the window title, each followed by "@". With rows A at 10.5 and B at 4
        /// checked, the title reads "Selecionado total: 14.5 (A@B@)".
        /// </summary>
        private void counts()
        {
            int k = dataGridView1.Rows.Count;
            double subtotal = 0;
            String pid = "";
            for (int i = 0; i < k; i++)
            {
                if (Convert.ToBoolean(dataGridView1.Rows[i].Cells["choose"].Value))
                {
                    dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.LightBlue;
                    subtotal = subtotal + double.Parse(dataGridView1.Rows[i].Cells["valor"].Value.ToString());
                    pid = pid + dataGridView1.Rows[i].Cells[0].Value.ToString() + "@";
                }
                else
                {
                    dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.White;
                }
            }
            // The test is on the sum, so checked rows whose values add up to 0 still show "NO
            // Selecionado".
            if (subtotal != 0)
            {
                this.Text = "Selecionado total: " + subtotal.ToString() + " (" + pid + ")";
            }
            else
            {
                this.Text = "NO Selecionado";
            }
        }
        private Boolean ifpdfexsit(String pdfname)
        {
            if (File.Exists(pdfname))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Copies the done=1 lines of order paihao from dbo.paihaox into the main grid and shows
        /// the number in the main form's label13. An x of 0 clears the main grid first; any other
        /// value appends.
        /// </summary>
        private void pudatainzhu(String paihao, int x)
        {
            f1.label13.Text = paihao;
            if (x == 0)
            {
                f1.dataGridView1.Rows.Clear();
            }
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand command;
                IDataReader reader;

                // A number of the form yyyyMMdd-n limits the lines to those dated on that day,
                // from its midnight up to the next midnight. ParseExact throws when the first part
                // is not in that exact form. Numbers with no dash, or with more than one, match on
                // paihao alone.
                if (paihao.Contains("-"))
                {
                    String[] sortx = paihao.Split('-');
                    if (sortx.Length == 2)
                    {
                        DateTime d = DateTime.ParseExact(sortx[0], "yyyyMMdd", null);
                        String dtime = d.ToString("yyyy-MM-dd");
                        String xtime = d.AddDays(1).ToString("yyyy-MM-dd");
                        command = new SqlCommand("SELECT  cod, item, quanti, preco, desconto, precoc, valor, isento, jinjia,isentocod,isnull(unidade,'') as unidade from dbo.paihaox where  empresaid=@empresaid  and  fendianid=@fendianid and done=1 and paihao=@paihao  and  data>=@dtime and data<@xtime    order by id desc ", cnn);
                        command.Parameters.AddWithValue("@dtime", dtime);
                        command.Parameters.AddWithValue("@xtime", xtime);
                    }
                    else
                    {
                        command = new SqlCommand("SELECT  cod, item, quanti, preco, desconto, precoc, valor, isento, jinjia,isentocod,isnull(unidade,'') as unidade  from dbo.paihaox where  empresaid=@empresaid  and  fendianid=@fendianid and done=1 and paihao=@paihao     order by id desc ", cnn);
                    }
                }
                else
                {
                    command = new SqlCommand("SELECT  cod, item, quanti, preco, desconto, precoc, valor, isento, jinjia,isentocod,isnull(unidade,'') as unidade  from dbo.paihaox where  empresaid=@empresaid  and  fendianid=@fendianid and done=1 and paihao=@paihao     order by id desc ", cnn);
                }
                command.Parameters.AddWithValue("@empresaid", f1.empresaid.Text);
                command.Parameters.AddWithValue("@fendianid", f1.fendianid.Text);
                command.Parameters.AddWithValue("@paihao", paihao);


                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    String xcod = reader["cod"].ToString();
                    String xitem = reader["item"].ToString();
                    String xquanti = reader["quanti"].ToString();
                    String xpreco = reader["preco"].ToString();
                    String xdesconto = reader["desconto"].ToString();
                    String xprecoc = reader["precoc"].ToString();
                    String xvalor = reader["valor"].ToString();
                    String xisento = reader["isento"].ToString();
                    // Each row gets eighteen cells: the eight fields read above, jinjia, six
                    // zeros, isentocod, an empty string and unidade. putin builds rows the same
                    // way.
                    f1.dataGridView1.Rows.Add(xcod, xitem, xquanti, xpreco, xdesconto, xprecoc, xvalor, xisento, reader["jinjia"].ToString(), 0, 0, 0, 0, 0, 0, reader["isentocod"].ToString(), "", reader["unidade"].ToString());
                }
                cnn.Close();
            }
        }
        /// <summary>
        /// Rebuilds the main grid from every checked row, opening one connection that putin reuses
        /// for each order. putin closes its reader before it returns, so the next order's command
        /// can run on the same connection.
        /// </summary>
        private void pudatainzhuS()
        {
            f1.dataGridView1.Rows.Clear();
            int k = dataGridView1.Rows.Count;
            SqlConnection cnn = new SqlConnection(Class2.connetionString);
            cnn.Open();
            for (int i = 0; i < k; i++)
            {
                if (Convert.ToBoolean(dataGridView1.Rows[i].Cells["choose"].Value))
                {
                    String paihao = dataGridView1.Rows[i].Cells[0].Value.ToString();
                    String shijian = dataGridView1.Rows[i].Cells["shijian"].Value.ToString();
                    putin(paihao, cnn, shijian);
                }
            }
            cnn.Close();
            cnn.Dispose();
        }
        /// <summary>
        /// Appends the done=1 lines of one order to the main grid, limited to the calendar day of
        /// shijian, the date text shown in the row. DateTime.Parse reads that text with the current
        /// culture; for a value on day D, the range runs from D at midnight up to D+1 at midnight.
        /// </summary>
        private void putin(String paihao, SqlConnection cnn, String shijian)
        {
            SqlCommand command;
            IDataReader reader;

            DateTime saleTime = DateTime.Parse(shijian);
            string mysalestime = saleTime.ToString("yyyy-MM-dd");
            saleTime = DateTime.Parse(shijian);
            saleTime = saleTime.AddDays(1);
            string nextsaletime = saleTime.ToString("yyyy-MM-dd");


            command = new SqlCommand("SELECT  cod, item, quanti, preco, desconto, precoc, valor, isento, jinjia,isentocod,isnull(unidade,'') as unidade  from dbo.paihaox where  empresaid=@empresaid  and  fendianid=@fendianid and done=1 and paihao=@paihao  and data>=@mysalestime and data<@nextsaletime   order by id desc ", cnn);
            command.Parameters.AddWithValue("@empresaid", f1.empresaid.Text);
            command.Parameters.AddWithValue("@fendianid", f1.fendianid.Text);
            command.Parameters.AddWithValue("@paihao", paihao);
            command.Parameters.AddWithValue("@mysalestime", mysalestime);
            command.Parameters.AddWithValue("@nextsaletime", nextsaletime);

            reader = command.ExecuteReader();
            while (reader.Read())
            {
                String xcod = reader[0].ToString();
                String xitem = reader[1].ToString();
                String xquanti = reader[2].ToString();
                String xpreco = reader[3].ToString();
                String xdesconto = reader[4].ToString();
                String xprecoc = reader[5].ToString();
                String xvalor = reader[6].ToString();
                String xxisento = reader[7].ToString();
                f1.dataGridView1.Rows.Add(xcod, xitem, xquanti, xpreco, xdesconto, xprecoc, xvalor, xxisento, reader[8].ToString(), 0, 0, 0, 0, 0, 0, reader["isentocod"].ToString(), "", reader["unidade"].ToString());
            }
            reader.Close();
            command.Dispose();

        }

        private void TextBox1_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Enter loads the typed order into the main grid, clearing the grid first, and empties the
        /// box. Unlike Button1_Click, it leaves the customer fields alone.
        /// </summary>
        private void TextBox1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                pudatainzhu(textBox1.Text, 0);
                textBox1.Text = "";
            }
        }

        /// <summary>
        /// Merges every checked order into the main grid. With none checked it only shows a
        /// message, in Chinese when Class4.isZhongwen is set and in Portuguese otherwise.
        /// </summary>
        private void Button2_Click(object sender, EventArgs e)
        {
            int row = dataGridView1.Rows.Count;
            int i = 0;
            for (int k = 0; k < row; k++)
            {
                if (Convert.ToBoolean(dataGridView1.Rows[k].Cells["choose"].Value))
                {
                    i++;
                }
            }
            if (i == 0)
            {
                if (Class4.isZhongwen)
                {
                    MessageBox.Show("请在列表右边选择需要合并付款的单号！");
                }
                else
                {
                    MessageBox.Show("Selecione o número do pedido que precisa ser combinado para pagamento no lado direito da lista!");
                }
            }
            else
            {
                pudatainzhuS();
                this.Hide();
                f1.textBox1.Focus();
                // Unchecking after the merge means the next showing of this hidden form starts
                // with nothing selected.
                int rownext = dataGridView1.Rows.Count;
                for (int k = 0; k < rownext; k++)
                {
                    dataGridView1.Rows[k].Cells["choose"].Value = false;
                }
            }
        }

        private void TextBox2_TextChanged(object sender, EventArgs e)
        {

        }

        private void TextBox2_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Enter in the search box runs the search (button3), so results open on page 1.
                button3_Click(sender, e);
            }
        }

        /// <summary>
        /// In loginAnte mode the form is closed, so PROFORMA_FormClosing restores the saved
        /// connection; otherwise the form is only hidden for reuse, with its checks cleared.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (Class2.loginAnte)
            {
                this.Close();
            }
            else
            {
                this.Hide();
                f1.textBox1.Focus();
                int rownext = dataGridView1.Rows.Count;
                for (int k = 0; k < rownext; k++)
                {
                    dataGridView1.Rows[k].Cells["choose"].Value = false;
                }
            }

        }

        private void button7_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Moves to the next page, wrapping from the last page to the first: on page 3 of 3 it
        /// reloads page 1. The page text is first clamped into 1..txtPageAll, so a typed 9 of 3 is
        /// treated as 3 and wraps to 1.
        /// </summary>
        private void button19_Click(object sender, EventArgs e)
        {
            if (int.Parse(txtPageN.Text) > int.Parse(txtPageAll.Text))
            {

                txtPageN.Text = txtPageAll.Text;
            }
            if (int.Parse(txtPageN.Text) < 1)
            {

                txtPageN.Text = "1";
            }

            int xpageN = int.Parse(txtPageN.Text);
            int xpageAll = int.Parse(txtPageAll.Text);
            if (xpageN < xpageAll)
            {

                WAITSHOWP(xpageN + 1, textBox2.Text.Trim());
                txtPageN.Text = (xpageN + 1).ToString();
            }
            else if (xpageN == xpageAll)
            {
                WAITSHOWP(1, textBox2.Text.Trim());
                txtPageN.Text = "1";
            }
        }

        /// <summary>
        /// Moves to the previous page, wrapping from the first page to the last: on page 1 of 4 it
        /// reloads page 4.
        /// </summary>
        private void button17_Click(object sender, EventArgs e)
        {
            if (int.Parse(txtPageN.Text) > int.Parse(txtPageAll.Text))
            {

                txtPageN.Text = txtPageAll.Text;
            }
            if (int.Parse(txtPageN.Text) < 1)
            {

                txtPageN.Text = "1";
            }

            int xpageN = int.Parse(txtPageN.Text);
            // The wrap target is the count shown in the pager, read before any reload.
            int xpageAll = int.Parse(txtPageAll.Text);
            if (xpageN > 1)
            {

                WAITSHOWP(xpageN - 1, textBox2.Text.Trim());
                txtPageN.Text = (xpageN - 1).ToString();
            }
            else if (xpageN == 1)
            {
                WAITSHOWP(xpageAll, textBox2.Text.Trim());
                txtPageN.Text = xpageAll.ToString();
            }

        }

        /// <summary>
        /// Searches from page one. The pager shows only when that page is full, and its total comes
        /// from countPitem with the same filters and text.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            WAITSHOWP(1, textBox2.Text.Trim());
            if (xfind == 50)
            {
                panel6.Visible = true;
                txtPageN.Text = "1";
                txtPageAll.Text = countPitem(textBox2.Text.Trim(), 50).ToString();
            }
            else
            {
                panel6.Visible = false;
            }
        }

        /// <summary>
        /// Opens Explorer on the proforma folder under the current directory, where openpdf looks
        /// for files.
        /// </summary>
        private void button20_Click(object sender, EventArgs e)
        {
            String xen = Directory.GetCurrentDirectory() + "\\proforma";
            Process.Start("explorer.exe", xen);
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            openpdf();
        }

        private void button6_Click(object sender, EventArgs e)
        {
            openpdf();
        }
        /// <summary>
        /// Prefers the file ProformaCria writes, "Proforma-&lt;num&gt; (&lt;client&gt;).pdf", and falls
        /// back to the plain "Proforma-&lt;num&gt;.pdf".
        /// </summary>
        private void openpdf()
        {
            int row = dataGridView1.CurrentCell.RowIndex;
            String paihao = dataGridView1.Rows[row].Cells["paihao"].Value.ToString();
            string clientex = dataGridView1.Rows[row].Cells["clientex"].Value.ToString().Trim();
            String pdfpath = Directory.GetCurrentDirectory() + "\\proforma\\" + "Proforma-" + paihao + ".pdf";
            String pdfpath1 = Directory.GetCurrentDirectory() + "/Proforma/" + "Proforma-" + paihao + " (" + clientex + ")" + ".pdf";
            if (File.Exists(pdfpath1))
            {
                // Each call opens a new pdfView window, so opening the same file twice gives two
                // windows.
                pdfView ix = new pdfView();
                ix.filePath = pdfpath1;
                ix.Show();
                ix.BringToFront();
            }
            else
            {
                if (File.Exists(pdfpath))
                {
                    pdfView ix = new pdfView();
                    ix.filePath = pdfpath;
                    ix.Show();
                    ix.BringToFront();
                }
                else
                {
                    if (Class4.isZhongwen)
                    {
                        MessageBox.Show("数据在本地电脑硬盘未找到，请确认保存的电脑");
                    }
                    else
                    {
                        MessageBox.Show("no file find in this PC");
                    }
                }
            }
        }

        /// <summary>
        /// Ends loginAnte mode. The connection string, company id and shujuku saved in the Class2
        /// last fields become current again, and the flag is cleared before
        /// FormManager.RestoreForms runs. Outside that mode, closing changes none of these
        /// settings.
        /// </summary>
        private void PROFORMA_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Class2.loginAnte)
            {
                Class2.connetionString = Class2.lastConectString;
                Class2.empresaidx = Class2.lastempresaid;
                Class2.shujuku = Class2.lastshujuku;
                Class2.loginAnte = false;
                FormManager.RestoreForms();
            }
        }

        /// <summary>
        /// On Enter, text that is not a whole number resets the box to 1 without reloading.
        /// Otherwise the value is clamped into 1..txtPageAll and that page is loaded; unlike the
        /// arrow buttons, this does not wrap.
        /// </summary>
        private void txtPageN_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                try
                {
                    int.Parse(txtPageN.Text);
                }
                catch
                {
                    txtPageN.Focus();
                    txtPageN.Text = "1";
                    return;
                }
                if (int.Parse(txtPageN.Text) > int.Parse(txtPageAll.Text))
                {

                    txtPageN.Text = txtPageAll.Text;
                }
                if (int.Parse(txtPageN.Text) < 1)
                {

                    txtPageN.Text = "1";
                }
                WAITSHOWP(int.Parse(txtPageN.Text), textBox2.Text.Trim());
            }
        }

        private void txtPageN_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens an email form prefilled from the fields set by the last row click. It fills in the
        /// PDF path as the attachment, the client's address looked up by clienteid, and a body
        /// naming the client and the total.
        /// </summary>
        private void btnemail_Click(object sender, EventArgs e)
        {
            EmailSend ee = new EmailSend();
            ee.Show();
            ee.BringToFront();
            ee.textBox2.Text = pdfnamepath;
            ClassKehu xkehu = new ClassKehu();
            ee.textBox1.Text = xkehu.getkehuEmail(clienteid);
            ee.clienteid = clienteid;
            ee.txtSubject.Text = "Proforma from empresa " + Class2.nameloja;
            ee.txtBody.Text = "Oi Caro/a:"+cliente+"\nProforma está em anexo,\ntotal:" + total + "cve\nPor favor confirma! \n \nPELMEMEX systema de caixa";
        }


    }
}
