/*
 * Lets the user create, edit and delete product types in the tipo table for the company whose id
 * is shown on the open zhu form, with an optional picture uploaded by FTP. showdata fills a
 * six-column grid, and that grid is the source for the duplicate-name check, the row picked for
 * editing and the row deleted. Adding runs button1_Click, then checkname, then savepictureAndData,
 * then cutPicandUpload. Editing starts in button4_Click, which loads a row into the inputs and
 * label1; button5_Click then runs updateTipo and updateDatagrid, and changetipoall when the name
 * changed. pictureBox1_Click sets filename2 and isPicSeleted, which decide whether a picture is
 * processed, and the open produto and Res forms are kept in step by hand.
 */
using IxneMex.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace IxneMex
{
    public class tipoadd : Form
    {
        /// <summary>
        /// Set only when the file dialog returns OK. The add and update paths use it to decide
        /// whether to resize and upload, and they reset it afterwards.
        /// </summary>
        private bool isPicSeleted = false;

        /// <summary>
        /// Full path of the picture last picked; cutPicandUpload uses it as the resize source.
        /// </summary>
        private string filename2;

        private Class4 c4 = new Class4();

        /// <summary>
        /// Looked up by form name while this form is being constructed, so the zhu form must
        /// already be open. Its empresaid text scopes the queries, inserts and renames here.
        /// </summary>
        private zhu f1 = (zhu)System.Windows.Forms.Application.OpenForms["zhu"];

        /// <summary>
        /// Type name as button4_Click loaded it; button5_Click compares against it to decide
        /// whether products must be renamed.
        /// </summary>
        private string orginalName;
        /// <summary>
        /// Set by the caller. When true, adding a type or closing the form refreshes the Res form's
        /// type list.
        /// </summary>
        public bool isfromres = false;

        private IContainer components = null;

        public PictureBox pictureBox1;

        public TextBox textBox1;

        private Button button1;

        private DataGridView dataGridView1;

        private Button button2;

        private Button button4;

        private Label label3;

        private CheckBox checkBox2;

        private Button button5;

        private CheckBox checkBox3;

        private Label label1;

        private CheckBox checkBox1;

        private TextBox txtPreco;

        private Label label2;

        private Panel panel1;

        /// <summary>
        /// Grid columns by index: 0 name, 1 id (hidden after load), 2 fuzhuang, 3 isweb, 4
        /// iswithprice, 5 price. The methods here read and write cells by these indexes.
        /// </summary>
        private DataGridViewTextBoxColumn Column1;

        private DataGridViewTextBoxColumn Column2;

        private DataGridViewTextBoxColumn Column3;

        private DataGridViewTextBoxColumn Column4;

        private DataGridViewTextBoxColumn Column5;

        private DataGridViewTextBoxColumn Column6;

        private Button button3;

        public tipoadd()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Opens in the pic folder under the current directory with the JPEG filter preselected;
        /// FilterIndex is 1-based, so 2 selects the second filter pair. Cancel clears isPicSeleted
        /// but leaves the shown image and filename2 unchanged.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = Path.GetFullPath(Directory.GetCurrentDirectory() + "\\pic");
            openFileDialog.Filter = "ALL Files|*.*|JPEGS|*.JPG|Bitmaps|*.bmp|Gifs|*.gif";
            openFileDialog.FilterIndex = 2;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.pictureBox1.Image = System.Drawing.Image.FromFile(openFileDialog.FileName);
                this.filename2 = openFileDialog.FileName;
                this.isPicSeleted = true;
            }
            else
            {
                this.isPicSeleted = false;
            }
        }

        /// <summary>
        /// An empty name puts focus back in the name box. A name already in the grid is rejected
        /// with a title-bar message. A price that int.Parse rejects puts focus in the price box;
        /// otherwise the row is inserted and the grid, produto combo and Res list are refreshed.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(this.textBox1.Text.Trim()))
            {
                this.textBox1.Focus();
                return;
            }
            // checkname compares against the grid, not the database, so it depends on showdata
            // having loaded the current rows; the string match is exact and case-sensitive.
            if (!this.checkname(this.textBox1.Text.Trim()))
            {
                try
                {
                    // Validation only: the parsed value is discarded and the trimmed text is what
                    // gets stored. For example "12" passes, while "12.5" and "" fail.
                    int.Parse(txtPreco.Text.Trim());
                }
                catch
                {
                    txtPreco.Focus();
                    MessageBox.Show("Número only!");
                    return;
                }

                // Insert and upload run before the inputs are cleared, because cutPicandUpload
                // builds file names from textBox1.
                this.savepictureAndData();
                if (Class2.checkFormOpen("produto"))
                {
                    produto produto = (produto)System.Windows.Forms.Application.OpenForms["produto"];
                    produto.tipo.Items.Add(this.textBox1.Text.Trim());
                    produto.tipo.Text = this.textBox1.Text.Trim();

                }
                // Reloads from the database so the new row shows the id the database assigned,
                // which later edits and deletes rely on.
                this.showdata();
                this.textBox1.Text = "";
                this.pictureBox1.Image = null;
                this.isPicSeleted = false;
                if (isfromres)
                {
                    if (Class2.checkFormOpen("Res"))
                    {
                        Res res = (Res)System.Windows.Forms.Application.OpenForms["Res"];
                        res.tiposhow1();

                    }
                }
            }
            else
            {
                // Class4.isZhongwen picks the Chinese or the Portuguese duplicate message, shown
                // in the title bar.
                if (Class4.isZhongwen)
                {
                    this.Text = " 该类型已经在数据库中，不要重复！";
                }
                else
                {
                    this.Text = " O type have registesto em systema ante!  ";
                }
            }
        }

        /// <summary>
        /// Linear scan of grid column 0. On a match it also selects the row and scrolls to it so
        /// the user sees the existing type, then returns true; an empty grid returns false.
        /// </summary>
        private bool checkname(string namex)
        {
            int rowCount = this.dataGridView1.Rows.Count;

            for (int i = 0; i < rowCount; i++)
            {
                string sourceStr = this.dataGridView1.Rows[i].Cells[0].Value.ToString();

                if (namex == sourceStr)
                {
                    this.dataGridView1.CurrentCell = this.dataGridView1.Rows[i].Cells[0];
                    this.dataGridView1.Rows[i].Selected = true;
                    this.dataGridView1.FirstDisplayedScrollingRowIndex = i;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Inserts one tipo row built from the trimmed name, the company id, the three check boxes
        /// as 0/1 ints and the price text. The picture is processed afterwards, only if one was
        /// picked.
        /// </summary>
        private void savepictureAndData()
        {
            using (SqlConnection sqlConnection = new SqlConnection(Class2.connetionString))
            {
                using (SqlCommand cmd = new SqlCommand())
                {
                    cmd.Connection = sqlConnection;
                    cmd.Parameters.Clear();
                    cmd.CommandText = "insert into tipo(tipo,empresaid,isweb,fuzhuang,iswithprice,price) values (@tipo,@empresaid,@isweb,@fuzhuang,@iswithprice,@price) ";

                    cmd.Parameters.AddWithValue("@tipo", this.textBox1.Text.Trim());
                    cmd.Parameters.AddWithValue("@empresaid", this.f1.empresaid.Text);
                    // checkBox3 maps to isweb, checkBox2 to fuzhuang and checkBox1 to iswithprice.
                    // updateTipo uses the same mapping, and button4_Click reverses it.
                    int isnormal;
                    if (checkBox3.Checked)
                    {
                        isnormal = 1;
                    }
                    else
                    {
                        isnormal = 0;
                    }
                    cmd.Parameters.AddWithValue("@isweb", isnormal);// isweb



                    int fuzhuang;
                    if (this.checkBox2.Checked)
                    {
                        fuzhuang = 1;
                    }
                    else
                    {
                        fuzhuang = 0;
                    }

                    int ischeckcheck;
                    if (this.checkBox1.Checked)
                    {
                        ischeckcheck = 1;
                    }
                    else
                    {
                        ischeckcheck = 0;
                    }
                    cmd.Parameters.AddWithValue("@iswithprice", ischeckcheck);
                    cmd.Parameters.AddWithValue("@fuzhuang", fuzhuang);
                    // Price goes in as the trimmed text; when checkBox1 is unchecked its handler
                    // has already reset the text to "0".
                    cmd.Parameters.AddWithValue("@price", txtPreco.Text.Trim());

                    sqlConnection.Open();
                    cmd.ExecuteNonQuery();
                    sqlConnection.Close();





                }
            }



            if (this.isPicSeleted)
            {
                this.cutPicandUpload();
            }
        }

        /// <summary>
        /// Reads FTP user, password and server from Class5.getFTP, then writes two resized copies
        /// of filename2 into the pic folder, named after the type. Only the copy with the "500"
        /// suffix is uploaded, to server/companyid/images/. For type "Shoes", pic\Shoes500.jpg is
        /// uploaded as .../images/Shoes500.jpg. Any exception is caught and reported in the title
        /// bar, so a failed picture leaves the database row in place.
        /// </summary>
        public void cutPicandUpload()
        {
            Class5 class5 = new Class5();
            class5.getFTP();
            string ftpuser = class5.user;
            string ftppass = class5.password;
            string ftpserver = class5.server;
            WebClient webClient = new WebClient();
            webClient.Credentials = new NetworkCredential((string)ftpuser, (string)ftppass);
            try
            {
                this.c4.Image_resize(this.filename2, Directory.GetCurrentDirectory() + "\\pic\\" + this.textBox1.Text.Trim() + "500.jpg", 500);
                this.c4.Image_resize(this.filename2, Directory.GetCurrentDirectory() + "\\pic\\" + this.textBox1.Text.Trim() + ".jpg", 500);
                webClient.UploadFile((string)(ftpserver + "/" + Class2.empresaid() + "/images/" + this.textBox1.Text.Trim() + "500.jpg"), Directory.GetCurrentDirectory() + "\\pic\\" + this.textBox1.Text.Trim() + "500.jpg");
                this.Text = "Pic upload sucesso!";
            }
            catch
            {
                this.Text = "no new pic selected!";
            }
        }

        /// <summary>
        /// Clears and refills the grid with every tipo row for the current company. The query sorts
        /// by name ascending, but the loop walks the result from last to first, so the grid shows
        /// names descending; rows A, B, C arrive and are added as C, B, A. num counts the added
        /// rows for the title text.
        /// </summary>
        private void showdata()
        {
            this.dataGridView1.Rows.Clear();
            int num = 0;
            using (SqlConnection sqlConnection = new SqlConnection(Class2.connetionString))
            {
                string text = "SELECT tipo,id,fuzhuang,isweb,iswithprice,price FROM tipo where empresaid=@empresaid order by tipo asc ";
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(text, sqlConnection);
                sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@empresaid", this.f1.empresaid.Text);
                DataSet dataSet = new DataSet();
                sqlConnection.Open();
                sqlDataAdapter.Fill(dataSet, "pay_stat");
                int num2 = 0;
                num2 = dataSet.Tables[0].Rows.Count - 1;
                for (int num3 = num2; num3 >= 0; num3--)
                {
                    string text2 = dataSet.Tables[0].Rows[num3].ItemArray[0].ToString();
                    string text3 = dataSet.Tables[0].Rows[num3].ItemArray[1].ToString();
                    string text4 = dataSet.Tables[0].Rows[num3].ItemArray[2].ToString();
                    this.dataGridView1.Rows.Add(text2, text3, text4, dataSet.Tables[0].Rows[num3].ItemArray[3].ToString(), dataSet.Tables[0].Rows[num3].ItemArray[4].ToString(), dataSet.Tables[0].Rows[num3].ItemArray[5].ToString());
                    num++;
                }
                sqlConnection.Close();
            }
            // The id column is hidden but still read by delete, edit and updateDatagrid.
            this.dataGridView1.Columns[1].Visible = false;
            this.Text = "find " + num + " tipo";
        }

        /// <summary>
        /// After Yes, deletes the current row's type by id and, in the same batch, moves this
        /// company's products with that name to 'no tipo'. Then it removes the grid row, the
        /// matching produto combo item and the remote "500" image through ClassUpload.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            string text;
            // The prompt language here follows Class4.isadmin, not isZhongwen.
            if (Class4.isadmin)
            {
                text = "确定删除吗，删除后，产品的类型将自动归为no tipo";
            }
            else
            {
                text = "Confirma delete,dipois delete, tipo de produto ta fica no tipo!";
            }
            DialogResult dialogResult = MessageBox.Show(text, "DELETE", MessageBoxButtons.YesNo);
            if (dialogResult == DialogResult.Yes)
            {
                // The check runs after the prompt, so with no current cell the user confirms and
                // nothing happens.
                if (this.dataGridView1.CurrentCell == null)
                {
                    return;
                }
                int currentCellAddress = this.dataGridView1.CurrentCell.RowIndex;
                string text2 = this.dataGridView1.Rows[currentCellAddress].Cells[1].Value.ToString();
                string text3 = this.dataGridView1.Rows[currentCellAddress].Cells[0].Value.ToString();
                using (SqlConnection sqlConnection = new SqlConnection(Class2.connetionString))
                {
                    string cmdText = "delete  tipo where  id=@id ; update produto set tipo='no tipo' where tipo=@tipo and empresaid=@empresaid ";
                    SqlCommand sqlCommand = new SqlCommand(cmdText, sqlConnection);
                    sqlCommand.Parameters.AddWithValue("@id", text2);
                    sqlCommand.Parameters.AddWithValue("@tipo", text3);
                    sqlCommand.Parameters.AddWithValue("@empresaid", this.f1.empresaid.Text);
                    sqlConnection.Open();
                    sqlCommand.ExecuteNonQuery();
                    sqlConnection.Close();
                }
                this.dataGridView1.Rows.RemoveAt(currentCellAddress);
                if (Class2.checkFormOpen("produto"))
                {
                    produto produto = (produto)System.Windows.Forms.Application.OpenForms["produto"];

                    // The loop breaks right after removing, because changing Items during the
                    // foreach would invalidate the enumerator.
                    foreach (object item in produto.tipo.Items)
                    {
                        if (item.ToString() == text3)
                        {
                            produto.tipo.Items.Remove(text3);
                            break;
                        }
                    }

                }
                new ClassUpload().deleteiClienteuploadimage500(text3.Trim(), this.f1.empresaid.Text);
            }
        }

        /// <summary>
        /// Loads the grid first, then relabels controls by the getYuyan value. "1" sets Portuguese
        /// texts; "2" sets Chinese ones, also covering button5, checkBox1 and label2. Any other
        /// value keeps the designer's mixed-language texts.
        /// </summary>
        private void tipoadd_Load(object sender, EventArgs e)
        {
            this.showdata();
            if (this.c4.getYuyan() == "1")
            {
                this.Text = "Edit Nome de Tipo";
                this.label3.Text = "Criar nome de Tipo";
                this.button1.Text = "ok Addicional";
                this.checkBox2.Text = "Com Size e cor?";
                this.button4.Text = "<-Update";
                this.button2.Text = "Delete";

            }
            else if (this.c4.getYuyan() == "2")
            {
                this.Text = "产品类型编辑";
                this.label3.Text = "编写类型名称";
                this.button1.Text = "保存";
                this.checkBox2.Text = "是否带尺寸和颜色";
                this.button4.Text = "<-更新";
                this.button5.Text = "确定更新";
                this.button2.Text = "删除";
                this.checkBox1.Text = "是否直接点击类型收银？";
                this.label2.Text = "输入预售价格：";

            }
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Downloads the type's "500" image from a fixed web image host and stretches it into the
        /// given box; any failure clears the box's image.
        /// </summary>
        private void loadpic2(string type, PictureBox picb)
        {
            try
            {
                WebRequest request = WebRequest.Create("http://www.shop-images.example/" + Class2.empresaid() + "/images/" + type + "500.jpg");
                WebResponse response = request.GetResponse();
                Stream responseStream = response.GetResponseStream();
                picb.Image = System.Drawing.Image.FromStream(responseStream);
                picb.SizeMode = PictureBoxSizeMode.StretchImage;
            }
            catch
            {
                picb.Image = null;
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Loads the current row into the inputs: name, price, picture, and the three flags from
        /// cells 2 to 4, where "1" means checked. The id goes into label1 and the name into
        /// orginalName. Swapping button1 for button5 puts the form in update mode until
        /// button5_Click swaps them back.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {


            if (this.dataGridView1.CurrentCell == null)
            {
                return;
            }
            int currentCellAddress = this.dataGridView1.CurrentCell.RowIndex;
            string text = this.dataGridView1.Rows[currentCellAddress].Cells[0].Value.ToString().Trim();

            string price = this.dataGridView1.Rows[currentCellAddress].Cells[5].Value.ToString();
            txtPreco.Text = price;

            this.orginalName = text;

            // LoadAsync fetches the stored image without blocking the UI. isPicSeleted stays
            // false, so this image is not re-uploaded unless the user picks a new file.
            pictureBox1.LoadAsync("http://www.shop-images.example/" + f1.empresaid.Text + "/images/" + text + "500.jpg");

            string typeid = this.dataGridView1.Rows[currentCellAddress].Cells[1].Value.ToString();
            this.textBox1.Text = text;
            if (this.dataGridView1.Rows[currentCellAddress].Cells[2].Value.ToString() == "1")
            {
                this.checkBox2.Checked = true;
            }
            else
            {
                this.checkBox2.Checked = false;
            }

            if (this.dataGridView1.Rows[currentCellAddress].Cells[3].Value.ToString() == "1")
            {
                this.checkBox3.Checked = true;
            }
            else
            {
                this.checkBox3.Checked = false;
            }


            // A change in checkBox1 here raises checkBox1_CheckedChanged_1; unchecking resets
            // txtPreco to "0" after the row's price was copied above.
            if (this.dataGridView1.Rows[currentCellAddress].Cells[4].Value.ToString() == "1")
            {
                this.checkBox1.Checked = true;
            }
            else
            {
                this.checkBox1.Checked = false;
            }
            this.button5.Visible = true;
            this.button1.Visible = false;
            this.label1.Text = typeid;
        }

        /// <summary>
        /// Updates the name, flags and price of the tipo row with this id, using the same check-box
        /// mapping as the insert. It then mirrors the new values into the grid through
        /// updateDatagrid, so no reload is needed.
        /// </summary>
        private void updateTipo(string id)
        {
            string connetionString = Class2.connetionString;
            SqlConnection sqlConnection = new SqlConnection(connetionString);
            sqlConnection.Open();
            string cmdText = "Update tipo set tipo=@tipo,fuzhuang=@fuzhuang,isweb=@isweb,iswithprice=@iswithprice,price=@price where id=@id  ";
            SqlCommand sqlCommand = new SqlCommand(cmdText, sqlConnection);
            sqlCommand.Parameters.AddWithValue("@id", id);
            sqlCommand.Parameters.AddWithValue("@tipo", this.textBox1.Text.Trim());
            int value;

            if (this.checkBox3.Checked)
            {
                value = 1;
            }
            else
            {
                value = 0;
            }


            int num;
            int ischeckcheck;
            if (this.checkBox1.Checked)
            {
                ischeckcheck = 1;
            }
            else
            {
                ischeckcheck = 0;
            }
            sqlCommand.Parameters.AddWithValue("@iswithprice", ischeckcheck);
            sqlCommand.Parameters.AddWithValue("@price", txtPreco.Text.Trim());

            sqlCommand.Parameters.AddWithValue("@isweb", value);
            if (this.checkBox2.Checked)
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            sqlCommand.Parameters.AddWithValue("@fuzhuang", num);
            sqlCommand.ExecuteNonQuery();
            sqlConnection.Close();
            this.updateDatagrid(id, num, value, ischeckcheck);
        }

        /// <summary>
        /// Renames every product of this company whose tipo equals oldtipo, so products stay
        /// attached to a renamed type.
        /// </summary>
        private void changetipoall(string newtipo, string oldtipo)
        {
            string connetionString = Class2.connetionString;
            SqlConnection sqlConnection = new SqlConnection(connetionString);
            string cmdText = "Update dbo.produto set tipo=@newtipo  where empresaid=@empresaid and tipo=@oldtipo  ";
            SqlCommand sqlCommand = new SqlCommand(cmdText, sqlConnection);
            sqlCommand.Parameters.AddWithValue("@newtipo", newtipo);
            sqlCommand.Parameters.AddWithValue("@empresaid", f1.empresaid.Text);
            sqlCommand.Parameters.AddWithValue("@oldtipo", oldtipo);
            sqlConnection.Open();
            sqlCommand.ExecuteNonQuery();
            sqlConnection.Close();
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void checkBox1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Finishes an edit begun by button4_Click, using the id held in label1. The steps run in
        /// order: the row is updated, the picture is uploaded under the new name taken from
        /// textBox1, and products are renamed; only then is the form cleared and returned to add
        /// mode.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(this.textBox1.Text))
            {
                this.textBox1.Focus();
                return;
            }

            this.updateTipo(label1.Text);
            if (this.isPicSeleted)
            {
                this.cutPicandUpload();
            }
            // orginalName was stored trimmed, and the box is trimmed here too, so whitespace-only
            // edits do not trigger a product rename.
            if (!(this.orginalName == this.textBox1.Text.Trim()))
            {
                this.changetipoall(this.textBox1.Text.Trim(), this.orginalName);
            }
            this.button1.Visible = true;
            this.button5.Visible = false;
            this.pictureBox1.Image = null;
            this.isPicSeleted = false;
            this.textBox1.Text = "";
            // checkBox1 and txtPreco are not reset here and keep the edited values.
            this.checkBox2.Checked = false;
            this.checkBox3.Checked = false;
            if (Class4.isZhongwen)
            {
                MessageBox.Show("更新成功！");
            }
            else
            {
                MessageBox.Show("Tipo de produto atualizado com sucesso");
            }
        }

        /// <summary>
        /// Finds the grid row whose hidden id cell equals id and overwrites its name, flags and
        /// price from the arguments and current inputs. It stops at the first match and does
        /// nothing if there is none.
        /// </summary>
        private void updateDatagrid(string id, int fuzhuang, int online, int iswithprice)
        {
            int rowCount = this.dataGridView1.Rows.Count;
            for (int i = 0; i < rowCount; i++)
            {
                if (this.dataGridView1.Rows[i].Cells[1].Value.ToString() == id)
                {
                    this.dataGridView1.Rows[i].Cells[0].Value = this.textBox1.Text.Trim();
                    this.dataGridView1.Rows[i].Cells[2].Value = fuzhuang;
                    this.dataGridView1.Rows[i].Cells[3].Value = online;
                    this.dataGridView1.Rows[i].Cells[4].Value = iswithprice;
                    this.dataGridView1.Rows[i].Cells[5].Value = txtPreco.Text;
                    return;
                }
            }
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {

        }

        private void button6_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the price panel only while with-price is checked. Unchecking resets the price to
        /// "0", so a type without a price is stored as 0 and passes the int.Parse check in
        /// button1_Click.
        /// </summary>
        private void checkBox1_CheckedChanged_1(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                panel1.Visible = true;
            }
            else
            {
                panel1.Visible = false;
                txtPreco.Text = "0";

            }
        }

        /// <summary>
        /// Close button, since the form has no control box. When the form was opened from Res and
        /// Res is still open, Res's type list is refreshed and Res is brought forward before this
        /// form closes.
        /// </summary>
        private void button3_Click_1(object sender, EventArgs e)
        {
            if (isfromres)
            {
                if (Class2.checkFormOpen("Res"))
                {
                    Res res = (Res)System.Windows.Forms.Application.OpenForms["Res"];
                    res.tiposhow1();
                    res.Show();
                    res.BringToFront();


                }
            }
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the Click of pictureBox1, button1, button2, button3, button4 and button5, and the
        /// CheckedChanged of checkBox1, to the handlers above. button5 and panel1 start hidden, so
        /// the form opens in add mode without the price field.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(tipoadd));
            this.pictureBox1 = new PictureBox();
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.dataGridView1 = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.button2 = new Button();
            this.button4 = new Button();
            this.label3 = new Label();
            this.checkBox2 = new CheckBox();
            this.button5 = new Button();
            this.checkBox3 = new CheckBox();
            this.label1 = new Label();
            this.checkBox1 = new CheckBox();
            this.txtPreco = new TextBox();
            this.label2 = new Label();
            this.panel1 = new Panel();
            this.button3 = new Button();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = Resources.upload;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox1.Location = new Point(135, 25);
            this.pictureBox1.Margin = new Padding(3, 2, 3, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(123, 120);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
            // 
            // textBox1
            // 
            this.textBox1.Font = new Font("Verdana", 10.5f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.textBox1.Location = new Point(31, 191);
            this.textBox1.Margin = new Padding(3, 2, 3, 2);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = ScrollBars.Vertical;
            this.textBox1.Size = new Size(339, 51);
            this.textBox1.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.button1.Location = new Point(30, 483);
            this.button1.Margin = new Padding(3, 2, 3, 2);
            this.button1.Name = "button1";
            this.button1.Size = new Size(143, 43);
            this.button1.TabIndex = 2;
            this.button1.Text = "Save 保存类型";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.Column1, this.Column2, this.Column3, this.Column4, this.Column5, this.Column6 });
            this.dataGridView1.Location = new Point(376, 63);
            this.dataGridView1.Margin = new Padding(3, 2, 3, 2);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 27;
            this.dataGridView1.Size = new Size(523, 402);
            this.dataGridView1.TabIndex = 3;
            this.dataGridView1.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // Column1
            // 
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column1.FillWeight = 150f;
            this.Column1.HeaderText = "TIPO";
            this.Column1.Name = "Column1";
            this.Column1.Width = 120;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "ID";
            this.Column2.Name = "Column2";
            this.Column2.Width = 50;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "comSizeCor";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.HeaderText = "0nline?";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.HeaderText = "withprice";
            this.Column5.Name = "Column5";
            // 
            // Column6
            // 
            this.Column6.HeaderText = "price";
            this.Column6.Name = "Column6";
            // 
            // button2
            // 
            this.button2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button2.BackgroundImageLayout = ImageLayout.Stretch;
            this.button2.Location = new Point(751, 483);
            this.button2.Margin = new Padding(3, 2, 3, 2);
            this.button2.Name = "button2";
            this.button2.Size = new Size(129, 43);
            this.button2.TabIndex = 4;
            this.button2.Text = "Delete";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button4
            // 
            this.button4.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button4.BackgroundImageLayout = ImageLayout.Stretch;
            this.button4.Location = new Point(400, 483);
            this.button4.Margin = new Padding(3, 2, 3, 2);
            this.button4.Name = "button4";
            this.button4.Size = new Size(160, 43);
            this.button4.TabIndex = 9;
            this.button4.Text = "<- Update";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.button4_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Verdana", 10.8f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.label3.Location = new Point(27, 171);
            this.label3.Name = "label3";
            this.label3.Size = new Size(231, 18);
            this.label3.TabIndex = 10;
            this.label3.Text = "Criar nome para tipo 编写类型\r\n";
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new Point(46, 275);
            this.checkBox2.Margin = new Padding(4, 3, 4, 3);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new Size(227, 18);
            this.checkBox2.TabIndex = 12;
            this.checkBox2.Text = "是否有尺寸和颜色？com Size e Cor";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // button5
            // 
            this.button5.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.button5.Location = new Point(213, 483);
            this.button5.Margin = new Padding(3, 2, 3, 2);
            this.button5.Name = "button5";
            this.button5.Size = new Size(156, 43);
            this.button5.TabIndex = 13;
            this.button5.Text = "ok update";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Visible = false;
            this.button5.Click += new EventHandler(this.button5_Click);
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new Point(46, 299);
            this.checkBox3.Margin = new Padding(4, 3, 4, 3);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new Size(78, 18);
            this.checkBox3.TabIndex = 15;
            this.checkBox3.Text = "ON LINE";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(279, 250);
            this.label1.Name = "label1";
            this.label1.Size = new Size(45, 14);
            this.label1.TabIndex = 16;
            this.label1.Text = "label1";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(46, 323);
            this.checkBox1.Margin = new Padding(4, 3, 4, 3);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(92, 18);
            this.checkBox1.TabIndex = 17;
            this.checkBox1.Text = "with Preço";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged_1);
            // 
            // txtPreco
            // 
            this.txtPreco.Location = new Point(151, 16);
            this.txtPreco.Name = "txtPreco";
            this.txtPreco.Size = new Size(124, 22);
            this.txtPreco.TabIndex = 18;
            this.txtPreco.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(3, 19);
            this.label2.Name = "label2";
            this.label2.Size = new Size(131, 14);
            this.label2.TabIndex = 19;
            this.label2.Text = "Preço de pré-venda";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtPreco);
            this.panel1.Location = new Point(31, 375);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(293, 49);
            this.panel1.TabIndex = 20;
            this.panel1.Visible = false;
            // 
            // button3
            // 
            this.button3.Location = new Point(818, 1);
            this.button3.Name = "button3";
            this.button3.Size = new Size(81, 45);
            this.button3.TabIndex = 21;
            this.button3.Text = "X";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click_1);
            // 
            // tipoadd
            // 
            this.AutoScaleDimensions = new SizeF(8f, 14f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(911, 547);
            this.ControlBox = false;
            this.Controls.Add(this.button3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkBox3);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.pictureBox1);
            this.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Margin = new Padding(3, 2, 3, 2);
            this.Name = "tipoadd";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Aumenta novo tipo de produto 产品类型编辑";
            this.Load += new EventHandler(this.tipoadd_Load);
            ((ISupportInitialize)this.pictureBox1).EndInit();
            ((ISupportInitialize)this.dataGridView1).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
