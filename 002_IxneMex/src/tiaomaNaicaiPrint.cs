/*
 * Prints one small label per ticked row of the grid to the printer stored in Class6.labelPrinter,
 * starting at the horizontal offset Class6.xPoint. A click on the print button copies the row's
 * item, quantity, price and value cells into four instance fields and then starts a print job,
 * whose PrintPage handler reads those fields together with txtNum, txtdata, status and
 * Class6.labeldibu to draw the label. Because the fields are shared between the click loop and the
 * handler, each row's values must be assigned before its job is printed. If no label printer is
 * set yet, loading the form opens the settings form instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxneMex
{
    public class tiaomaNaicaiPrint : Form
    {
        public tiaomaNaicaiPrint()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Values of the row being printed, set by button1_Click just before each print job and
        /// read by printDocument1_PrintPage.
        /// </summary>
        string itemx = "";
        string quantix = "";
        string precox = "";
        string valorx = "";
        /// <summary>
        /// Shown in the label header; the exact value "Pago" drops the "(Wait)" prefix.
        /// </summary>
        public string status = "";
        private void tiaomaNaicaiPrint_Load(object sender, EventArgs e)
        {
            // With no stored label printer there is nothing to print to, so the settings form is
            // opened, where button12_Click assigns Class6.labelPrinter.
            if (string.IsNullOrEmpty(Class6.labelPrinter))
            {
                MessageBox.Show("ainda no label Printer Setting!");
                tiaomaSetting tm = new tiaomaSetting();
                tm.Show();
                tm.BringToFront();
            }
            else
            {
                // The title shows the active printer and the x offset so the operator can check
                // them before printing.
                this.Text = "Current label Printer is " + Class6.labelPrinter + " | Start x:" + Class6.xPoint.ToString() + "";
                label1.Text = Class6.labeldibu;
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Opened without a modal wait, so this form stays usable while the settings are
            // edited.
            tiaomaSetting tm = new tiaomaSetting();
            tm.Show();
            tm.BringToFront();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Rows are printed in grid order, one job per row whose "choose" cell is checked;
            // Convert.ToBoolean turns a null cell value into false, so a box never touched counts
            // as unchecked.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                if (Convert.ToBoolean(dataGridView1.Rows[i].Cells["choose"].Value))
                {
                    itemx = dataGridView1.Rows[i].Cells["item"].Value.ToString();
                    quantix = dataGridView1.Rows[i].Cells["quanti"].Value.ToString();
                    precox = dataGridView1.Rows[i].Cells["preco"].Value.ToString();
                    valorx = dataGridView1.Rows[i].Cells["valor"].Value.ToString();
                    // PrintPage fires during this call, so the fields assigned above are the ones
                    // drawn for this row.
                    PrintwithPosPath(Class6.labelPrinter);
                }
            }
        }

        /// <summary>
        /// Each call builds a fresh PrintDocument aimed at the named printer and wires it to the
        /// same PrintPage handler, so every selected row becomes its own job.
        /// </summary>
        public void PrintwithPosPath(string pospath)
        {
            System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
            pd.PrinterSettings.PrinterName = pospath;
            pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(printDocument1_PrintPage);
            pd.Print();
        }
        //打印事件 --用于打印
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {

            string snum = "";
            // Only the last 11 characters of the ticket number fit in the header; for example a
            // 14-character text "AB012345678901" prints as "12345678901", while "N°100-12" (8
            // characters) prints whole.
            if (txtNum.Text.Length >= 11)
            {
                snum = txtNum.Text.Substring(txtNum.Text.Length - 11);
            }
            else
            {
                snum = txtNum.Text;
            }
            // The border spans y 5 to 110 and the four text boxes below stack inside it (10–25
            // header, 25–70 item, 72–87 price line, 88–111 footer), all shifted right by
            // Class6.xPoint and 145 units wide.
            e.Graphics.DrawRectangle(System.Drawing.Pens.Black, Class6.xPoint, 5, 145, 105);
            System.Drawing.Font f = new System.Drawing.Font("arial", 10, System.Drawing.FontStyle.Bold);
            System.Drawing.Font f2 = new System.Drawing.Font("arial", 9, System.Drawing.FontStyle.Bold);
            System.Drawing.Font f3= new System.Drawing.Font("arial", 8, System.Drawing.FontStyle.Bold);
            System.Drawing.Font f4 = new System.Drawing.Font("arial", 7, System.Drawing.FontStyle.Regular);
            Rectangle r1 = new Rectangle(Class6.xPoint, 10, 145, 15);
            Rectangle r2 = new Rectangle(Class6.xPoint, 25, 145, 45);
            Rectangle r3= new Rectangle(Class6.xPoint, 72, 145, 15);
            Rectangle r4 = new Rectangle(Class6.xPoint, 88, 145, 23);

            // sf1 centres text in both directions for the price and footer lines; sf2 anchors the
            // header and item name to the top-left.
            StringFormat sf1 = new StringFormat();
            sf1.Alignment=StringAlignment.Center;
            sf1.LineAlignment=StringAlignment.Center;

            StringFormat sf2 = new StringFormat();
            sf2.Alignment=StringAlignment.Near;
            sf2.LineAlignment=StringAlignment.Near;

            if (status == "Pago")
            {
                e.Graphics.DrawString(" N°" + snum + "(" + status + ")", f3, System.Drawing.Brushes.Black, r1, sf2);
            }
            else { 
                e.Graphics.DrawString("(Wait)N°" + snum + "(" + status + ")", f3, System.Drawing.Brushes.Black, r1, sf2);
                
            }
            e.Graphics.DrawString("Item:"+itemx, f, System.Drawing.Brushes.Black,r2, sf2);         
            // For quantity "2", price "1.50" and value "3.00" this draws "2x$1.50=$3.00" centred
            // in r3.
            e.Graphics.DrawString(quantix + "x$"+precox+"=$" + valorx, f3, System.Drawing.Brushes.Black, r3, sf1);
            // The footer text from the settings form goes on the first line and the date label on
            // a second line.
            e.Graphics.DrawString(Class6.labeldibu+"\nData:" + txtdata.Text, f4, System.Drawing.Brushes.Black, r4, sf1);
         
        }

        public DataGridView dataGridView1;
        private Button button1;
        public Label txtNum;
        public Label txtdata;
        private Button button2;
        private Button button3;
        public Label label1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private DataGridViewTextBoxColumn item;
        private DataGridViewTextBoxColumn quanti;
        private DataGridViewTextBoxColumn preco;
        private DataGridViewTextBoxColumn valor;
        private DataGridViewTextBoxColumn cod;
        private DataGridViewImageColumn pic;
        private DataGridViewCheckBoxColumn choose;
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle itemStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(tiaomaNaicaiPrint));
            this.dataGridView1 = new DataGridView();
            this.txtNum = new Label();
            this.txtdata = new Label();
            this.button1 = new Button();
            this.label1 = new Label();
            this.button2 = new Button();
            this.button3 = new Button();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.item = new DataGridViewTextBoxColumn();
            this.quanti = new DataGridViewTextBoxColumn();
            this.preco = new DataGridViewTextBoxColumn();
            this.valor = new DataGridViewTextBoxColumn();
            this.cod = new DataGridViewTextBoxColumn();
            this.pic = new DataGridViewImageColumn();
            this.choose = new DataGridViewCheckBoxColumn();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // dataGridView1
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.item,
                this.quanti,
                this.preco,
                this.valor,
                this.cod,
                this.pic,
                this.choose});
            this.dataGridView1.Location = new Point(12, 88);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new Size(699, 335);
            this.dataGridView1.TabIndex = 0;
            // txtNum
            this.txtNum.AutoSize = true;
            this.txtNum.Font = new Font("Verdana", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtNum.Location = new Point(27, 11);
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new Size(127, 25);
            this.txtNum.TabIndex = 1;
            this.txtNum.Text = "N°100-12";
            // txtdata
            this.txtdata.AutoSize = true;
            this.txtdata.Location = new Point(29, 58);
            this.txtdata.Name = "txtdata";
            this.txtdata.Size = new Size(81, 14);
            this.txtdata.TabIndex = 2;
            this.txtdata.Text = "2025-04-01";
            // button1
            this.button1.BackgroundImage = global::IxneMex.Properties.Resources.ic_local_print_shop_128_28446;
            this.button1.BackgroundImageLayout = ImageLayout.Zoom;
            this.button1.Location = new Point(268, 429);
            this.button1.Name = "button1";
            this.button1.Size = new Size(152, 52);
            this.button1.TabIndex = 3;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point(29, 503);
            this.label1.Name = "label1";
            this.label1.Size = new Size(45, 14);
            this.label1.TabIndex = 4;
            this.label1.Text = "label1";
            // button2
            this.button2.Font = new Font("Verdana", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button2.Location = new Point(610, 11);
            this.button2.Name = "button2";
            this.button2.Size = new Size(71, 50);
            this.button2.TabIndex = 5;
            this.button2.Text = "X";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // button3
            this.button3.BackgroundImage = global::IxneMex.Properties.Resources.setting;
            this.button3.BackgroundImageLayout = ImageLayout.Zoom;
            this.button3.Font = new Font("Verdana", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button3.Location = new Point(533, 12);
            this.button3.Name = "button3";
            this.button3.Size = new Size(71, 50);
            this.button3.TabIndex = 6;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // printDocument1
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // item
            itemStyle.WrapMode = DataGridViewTriState.True;
            this.item.DefaultCellStyle = itemStyle;
            this.item.HeaderText = "Item";
            this.item.Name = "item";
            this.item.Width = 200;
            // quanti
            this.quanti.HeaderText = "quanti";
            this.quanti.Name = "quanti";
            // preco
            this.preco.HeaderText = "preco";
            this.preco.Name = "preco";
            // valor
            this.valor.HeaderText = "valor";
            this.valor.Name = "valor";
            // cod
            this.cod.HeaderText = "cod";
            this.cod.Name = "cod";
            this.cod.Visible = false;
            // pic
            this.pic.HeaderText = "pic";
            this.pic.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.pic.Name = "pic";
            this.pic.Resizable = DataGridViewTriState.True;
            this.pic.SortMode = DataGridViewColumnSortMode.Automatic;
            this.pic.Width = 90;
            // choose
            this.choose.HeaderText = "choose";
            this.choose.Name = "choose";
            this.choose.Width = 80;
            // tiaomaNaicaiPrint
            this.AutoScaleDimensions = new SizeF(8F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(721, 541);
            this.ControlBox = false;
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.txtdata);
            this.Controls.Add(this.txtNum);
            this.Controls.Add(this.dataGridView1);
            this.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4, 3, 4, 3);
            this.Name = "tiaomaNaicaiPrint";
            this.Text = "tiaomaNaicaiPrint";
            this.TopMost = true;
            this.Load += new EventHandler(this.tiaomaNaicaiPrint_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
