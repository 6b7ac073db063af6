/*
 * A Windows Forms screen for building named groups of products, called solutions here, and editing
 * the products in them. A keyword search fills dataGridView1, and its checked rows are saved with
 * their quantities under a new description or added to the description shown in txtDescrip2.
 * Picking a description in listBox1 loads its rows into dataGridView2, where rows can be deleted,
 * quantities updated and a running total shown. Every read and write goes through the shared cs
 * helper, and each change is followed by reloading listBox1 or dataGridView2 through it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxneMex
{
    public class SolutionAdd : Form
    {
        TextBox textBox1;
        DataGridView dataGridView1;
        Button button1;
        TextBox txtDescrip;
        Label label1;
        Button button2;
        Label label2;
        Label label3;
        DataGridView dataGridView2;
        Button button3;
        ListBox listBox1;
        /// <summary>
        /// The handlers read dataGridView1 by position: cell 0 is the product code, 2 the quantity,
        /// 3 the price and 4 the select checkbox.
        /// </summary>
        DataGridViewTextBoxColumn Column1;
        DataGridViewTextBoxColumn Column2;
        DataGridViewTextBoxColumn Column3;
        DataGridViewTextBoxColumn Column6;
        DataGridViewCheckBoxColumn Column4;
        /// <summary>
        /// Although named like a text box, this is a Label, and it shows "Total:" followed by the
        /// value from totalsoma.
        /// </summary>
        Label txtTotal;
        Button button4;
        Button button5;
        TableLayoutPanel tableLayoutPanel1;
        TextBox txtDescrip2;
        Button button6;
        /// <summary>
        /// In dataGridView2, cell 2 is the quantity, 3 the price and 4 the ID used to delete or
        /// update a single row.
        /// </summary>
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        DataGridViewTextBoxColumn Column7;
        DataGridViewTextBoxColumn Column5;
        /// <summary>
        /// All handlers share this one instance for loading, inserting, deleting and updating
        /// solutions.
        /// </summary>
        ClassSolution cs = new ClassSolution();
        Class4 c4 = new Class4();
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public SolutionAdd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            textBox1 = new TextBox();
            dataGridView1 = new DataGridView();
            Column1 = new DataGridViewTextBoxColumn();
            Column2 = new DataGridViewTextBoxColumn();
            Column3 = new DataGridViewTextBoxColumn();
            Column6 = new DataGridViewTextBoxColumn();
            Column4 = new DataGridViewCheckBoxColumn();
            button1 = new Button();
            txtDescrip = new TextBox();
            label1 = new Label();
            button2 = new Button();
            label2 = new Label();
            label3 = new Label();
            dataGridView2 = new DataGridView();
            button3 = new Button();
            listBox1 = new ListBox();
            txtTotal = new Label();
            button4 = new Button();
            button5 = new Button();
            tableLayoutPanel1 = new TableLayoutPanel();
            txtDescrip2 = new TextBox();
            button6 = new Button();
            dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            Column7 = new DataGridViewTextBoxColumn();
            Column5 = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataGridView2).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // textBox1
            // 
            textBox1.Location = new Point(152, 11);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(207, 26);
            textBox1.TabIndex = 0;
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[] { Column1, Column2, Column3, Column6, Column4 });
            dataGridView1.Location = new Point(12, 65);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.RowTemplate.Height = 23;
            dataGridView1.Size = new Size(570, 250);
            dataGridView1.TabIndex = 1;
            dataGridView1.CellClick += dataGridView1_CellClick;
            dataGridView1.CellContentClick += dataGridView1_CellContentClick;
            dataGridView1.CellEndEdit += dataGridView1_CellEndEdit;
            dataGridView1.SelectionChanged += dataGridView1_SelectionChanged;
            // 
            // Column1
            // 
            Column1.HeaderText = "procod";
            Column1.Name = "Column1";
            Column1.ReadOnly = true;
            // 
            // Column2
            // 
            Column2.HeaderText = "item";
            Column2.Name = "Column2";
            Column2.ReadOnly = true;
            Column2.Width = 200;
            // 
            // Column3
            // 
            dataGridViewCellStyle1.BackColor = Color.FromArgb(192, 255, 192);
            Column3.DefaultCellStyle = dataGridViewCellStyle1;
            Column3.HeaderText = "quanti";
            Column3.Name = "Column3";
            // 
            // Column6
            // 
            Column6.HeaderText = "preco";
            Column6.Name = "Column6";
            Column6.ReadOnly = true;
            // 
            // Column4
            // 
            Column4.HeaderText = "select";
            Column4.Name = "Column4";
            Column4.Width = 60;
            // 
            // button1
            // 
            button1.Location = new Point(380, 10);
            button1.Name = "button1";
            button1.Size = new Size(155, 26);
            button1.TabIndex = 2;
            button1.Text = "PESQUISA";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            // 
            // txtDescrip
            // 
            txtDescrip.Location = new Point(602, 87);
            txtDescrip.Multiline = true;
            txtDescrip.Name = "txtDescrip";
            txtDescrip.Size = new Size(308, 109);
            txtDescrip.TabIndex = 4;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(598, 65);
            label1.Name = "label1";
            label1.Size = new Size(191, 19);
            label1.TabIndex = 5;
            label1.Text = "Descrip de projeto ou solução";
            // 
            // button2
            // 
            button2.Location = new Point(678, 202);
            button2.Name = "button2";
            button2.Size = new Size(153, 35);
            button2.TabIndex = 6;
            button2.Text = "ok save";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(12, 41);
            label2.Name = "label2";
            label2.Size = new Size(362, 19);
            label2.TabIndex = 7;
            label2.Text = "Selecione os produtos e quantidades associadas à solução";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(16, 13);
            label3.Name = "label3";
            label3.Size = new Size(121, 19);
            label3.TabIndex = 8;
            label3.Text = "INPUT KEY WORD";
            // 
            // dataGridView2
            // 
            dataGridView2.AllowUserToAddRows = false;
            dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView2.Columns.AddRange(new DataGridViewColumn[] { dataGridViewTextBoxColumn1, dataGridViewTextBoxColumn2, dataGridViewTextBoxColumn3, Column7, Column5 });
            dataGridView2.Location = new Point(337, 361);
            dataGridView2.Name = "dataGridView2";
            dataGridView2.RowTemplate.Height = 23;
            dataGridView2.Size = new Size(573, 173);
            dataGridView2.TabIndex = 9;
            dataGridView2.CellContentClick += dataGridView2_CellContentClick;
            dataGridView2.CellEndEdit += dataGridView2_CellEndEdit;
            dataGridView2.RowsAdded += dataGridView2_RowsAdded;
            dataGridView2.RowsRemoved += dataGridView2_RowsRemoved;
            dataGridView2.UserDeletedRow += dataGridView2_UserDeletedRow;
            // 
            // button3
            // 
            button3.Location = new Point(577, 540);
            button3.Name = "button3";
            button3.Size = new Size(149, 35);
            button3.TabIndex = 11;
            button3.Text = "Delete tudo";
            button3.UseVisualStyleBackColor = true;
            button3.Click += button3_Click;
            // 
            // listBox1
            // 
            listBox1.FormattingEnabled = true;
            listBox1.ItemHeight = 19;
            listBox1.Location = new Point(13, 316);
            listBox1.Name = "listBox1";
            listBox1.Size = new Size(318, 270);
            listBox1.TabIndex = 12;
            listBox1.SelectedIndexChanged += listBox1_SelectedIndexChanged;
            // 
            // txtTotal
            // 
            txtTotal.AutoSize = true;
            txtTotal.Location = new Point(305, 0);
            txtTotal.Name = "txtTotal";
            txtTotal.Size = new Size(17, 19);
            txtTotal.TabIndex = 13;
            txtTotal.Text = "0";
            // 
            // button4
            // 
            button4.Location = new Point(761, 540);
            button4.Name = "button4";
            button4.Size = new Size(149, 35);
            button4.TabIndex = 14;
            button4.Text = "Delete pro";
            button4.UseVisualStyleBackColor = true;
            button4.Click += button4_Click;
            // 
            // button5
            // 
            button5.Location = new Point(337, 540);
            button5.Name = "button5";
            button5.Size = new Size(149, 35);
            button5.TabIndex = 15;
            button5.Text = "Add pro";
            button5.UseVisualStyleBackColor = true;
            button5.Click += button5_Click;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 63.17992F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 36.82008F));
            tableLayoutPanel1.Controls.Add(txtDescrip2, 0, 0);
            tableLayoutPanel1.Controls.Add(txtTotal, 1, 0);
            tableLayoutPanel1.Location = new Point(432, 321);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Size = new Size(478, 34);
            tableLayoutPanel1.TabIndex = 16;
            // 
            // txtDescrip2
            // 
            txtDescrip2.Location = new Point(3, 3);
            txtDescrip2.Multiline = true;
            txtDescrip2.Name = "txtDescrip2";
            txtDescrip2.Size = new Size(296, 28);
            txtDescrip2.TabIndex = 14;
            // 
            // button6
            // 
            button6.Location = new Point(337, 324);
            button6.Name = "button6";
            button6.Size = new Size(92, 28);
            button6.TabIndex = 17;
            button6.Text = "Update";
            button6.UseVisualStyleBackColor = true;
            button6.Click += button6_Click;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewTextBoxColumn1.HeaderText = "procod";
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            dataGridViewTextBoxColumn1.ReadOnly = true;
            dataGridViewTextBoxColumn1.Width = 80;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewTextBoxColumn2.HeaderText = "item";
            dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            dataGridViewTextBoxColumn2.ReadOnly = true;
            dataGridViewTextBoxColumn2.Width = 200;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewCellStyle2.BackColor = Color.FromArgb(255, 255, 192);
            dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle2;
            dataGridViewTextBoxColumn3.HeaderText = "quanti";
            dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            dataGridViewTextBoxColumn3.Width = 80;
            // 
            // Column7
            // 
            Column7.HeaderText = "preco";
            Column7.Name = "Column7";
            Column7.ReadOnly = true;
            Column7.Width = 80;
            // 
            // Column5
            // 
            Column5.HeaderText = "ID";
            Column5.Name = "Column5";
            Column5.ReadOnly = true;
            Column5.Width = 80;
            // 
            // SolutionAdd
            // 
            AutoScaleDimensions = new SizeF(8F, 19F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(922, 596);
            Controls.Add(button6);
            Controls.Add(tableLayoutPanel1);
            Controls.Add(button5);
            Controls.Add(button4);
            Controls.Add(listBox1);
            Controls.Add(button3);
            Controls.Add(dataGridView2);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(button2);
            Controls.Add(label1);
            Controls.Add(txtDescrip);
            Controls.Add(button1);
            Controls.Add(dataGridView1);
            Controls.Add(textBox1);
            Font = new Font("Yu Gothic UI", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Margin = new Padding(4, 5, 4, 5);
            Name = "SolutionAdd";
            Text = "SolutionAdd";
            Load += SolutionAdd_Load;
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataGridView2).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private void SolutionAdd_Load(object sender, EventArgs e)
        {
            cs.getSolution(listBox1);
            // The labels and headers change only when getYuyan returns "2"; otherwise the designer
            // texts stay.
            if (c4.getYuyan() == "2")
            {
                label3.Text = "输入关键字查询";
                button1.Text = "确定查询";
                label2.Text = "选择关联的产品";
                label1.Text = "输入工程或解决方案的描述";
                button2.Text = "确定保存";
                dataGridView1.Columns[0].HeaderText= "条形码";
                dataGridView1.Columns[1].HeaderText = "名称";
                dataGridView1.Columns[2].HeaderText = "数量";
                dataGridView1.Columns[3].HeaderText = "价格";
                dataGridView1.Columns[4].HeaderText = "选择";
                button6.Text = "确定更新";
                dataGridView2.Columns[0].HeaderText = "条形码";
                dataGridView2.Columns[1].HeaderText = "名称";
                dataGridView2.Columns[2].HeaderText = "数量";
                dataGridView2.Columns[3].HeaderText = "价格";
                button5.Text = "增加产品";
                button3.Text = "删除全部";
                button4.Text = "删除该关联产品";
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The trimmed keyword and the target grid go to cs, which fills the grid with the
            // results.
            cs.showdatain(textBox1.Text.Trim(), dataGridView1);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Validation feedback goes to the window title, not a message box. An empty
            // description is rejected first, then one that already appears in listBox1.
            if (string.IsNullOrWhiteSpace(txtDescrip.Text))
            {
                txtDescrip.Focus();
                this.Text = "Descripção do solução não pode fica vazio!";
            }else if(ischongfu(txtDescrip.Text.Trim()))
            {
                txtDescrip.Focus();
                this.Text = "Descripção de solução não pode fica repetido! ";
            }else
            {
                // EndEdit commits a checkbox or quantity still being edited, so the loop below
                // reads the value the user just entered.
                dataGridView1.EndEdit();
                int rc = dataGridView1.Rows.Count;
                for(int i = 0;i<rc;i++)
                {
                    // One insert is made for each checked row, and every insert uses the same
                    // trimmed description. If no rows are checked, nothing is inserted, but the
                    // success message still shows.
                    if (Convert.ToBoolean(dataGridView1.Rows[i].Cells[4].Value))
                    {
                        string prc = dataGridView1.Rows[i].Cells[0].Value.ToString();                        
                        float quanti = float.Parse(dataGridView1.Rows[i].Cells[2].Value.ToString());
                        cs.insertSolution(txtDescrip.Text.Trim(), prc, quanti);
                    }
                }
                MessageBox.Show("add sucesso!");
                cs.getSolution(listBox1);
            }            
        }
        #region 输入验证
        /// <summary>
        /// The check compares the text exactly with each list item, so case matters. On a match it
        /// selects that item, which raises SelectedIndexChanged and loads the existing solution
        /// into dataGridView2.
        /// </summary>
        bool ischongfu(string miaosu)
        {
            int len = listBox1.Items.Count;
            for(int i = 0;i<len;i++)
            {
                if (miaosu == listBox1.Items[i].ToString())
                {
                    listBox1.SelectedIndex = i;
                    return true;
                }
            }
            return false;
        }
        #endregion
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // txtDescrip2 becomes the key that the add, delete, delete-all and update actions
            // below use for the lower grid.
            string miaosu = listBox1.SelectedItem.ToString();
            txtDescrip2.Text = miaosu;
            cs.addX(dataGridView2, miaosu);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Every entry stored under the description in txtDescrip2 is deleted, and only the
            // list is reloaded afterwards.
            cs.deleteSall(txtDescrip2.Text.Trim());
            cs.getSolution(listBox1);
        }

        private void dataGridView2_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {

        }

        private void dataGridView2_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            // The row is already removed from the grid here, so its values are read from e.Row.
            string ID = e.Row.Cells[4].Value.ToString();
            // Deletion is by the row's ID in cell 4. Reloading the grid raises RowsAdded again,
            // which recomputes the total.
            cs.deleteS(ID);
            this.Text = "you have delete o pro " + e.Row.Cells[1].Value.ToString() + " from solution " + txtDescrip2.Text;
            cs.addX(dataGridView2, txtDescrip2.Text);
        }

        /// <summary>
        /// This works like button2_Click, but it appends to the solution already loaded in
        /// txtDescrip2. There is no empty or duplicate check, and it shows one message box for each
        /// product added.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            dataGridView1.EndEdit();
            
            int rc = dataGridView1.Rows.Count;
            for (int i = 0; i < rc; i++)
            {
                if (Convert.ToBoolean(dataGridView1.Rows[i].Cells[4].Value))
                {
                    string prc = dataGridView1.Rows[i].Cells[0].Value.ToString();
                    float quanti = float.Parse(dataGridView1.Rows[i].Cells[2].Value.ToString());
                    cs.insertSolution(txtDescrip2.Text.Trim(), prc, quanti);

                    MessageBox.Show(txtDescrip2.Text.Trim() + " ja add " + dataGridView1.Rows[i].Cells[1].Value.ToString()+" quanti "+quanti.ToString());

                }
            }
            cs.addX(dataGridView2, txtDescrip2.Text);
        }
        #region 删除操作
        private void button4_Click(object sender, EventArgs e)
        {
            // With no current cell there is no row to act on, so the method returns before any
            // deletion.
            if (dataGridView2.CurrentCell == null)
            {
                return;
            }
            int i = dataGridView2.CurrentCell.RowIndex;//当前行的索引
            string ID = dataGridView2.Rows[i].Cells[4].Value.ToString();
            cs.deleteS(ID);
            // The item name is read before the reload below replaces the grid rows.
            this.Text = "you have delete o pro " + dataGridView2.Rows[i].Cells[1].Value.ToString() + " from solution " + txtDescrip2.Text;
            cs.addX(dataGridView2, txtDescrip2.Text);
        }
        #endregion
        /// <summary>
        /// Each row is sent with its own ID and quantity, but every row gets the current
        /// txtDescrip2 text. Editing that box before clicking therefore renames the whole solution.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            dataGridView2.EndEdit();
            int rc = dataGridView2.Rows.Count;
            for (int i = 0; i < rc; i++)
            {
                string ID = dataGridView2.Rows[i].Cells[4].Value.ToString();
                float quanti = float.Parse(dataGridView2.Rows[i].Cells[2].Value.ToString());
                cs.UpdateDescrip(ID, txtDescrip2.Text, quanti);
            }
            MessageBox.Show("Update sucesso!");
            cs.getSolution(listBox1);
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {

        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            
        }

        private void dataGridView2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            
        }
        #region 合计
        /// <summary>
        /// Adds quantity times price over all rows and rounds the sum to one decimal. For example,
        /// rows 2 × 3.5 and 1 × 0.25 give 7.25, which Math.Round(…, 1) turns into 7.2 because
        /// midpoints round to even. Both cells are parsed with float.Parse, so the current
        /// culture's number format applies.
        /// </summary>
        float totalsoma()
        {
            float soma = 0.0f;
            int rk = dataGridView2.Rows.Count;
            for (int i = 0; i < rk; i++)
            {
                float quanti = float.Parse(dataGridView2.Rows[i].Cells[2].Value.ToString());
                float price = float.Parse(dataGridView2.Rows[i].Cells[3].Value.ToString());
                soma = soma + quanti * price;

            }
            return (float)Math.Round(soma,1);
        }
        #endregion

        #region 合计operation合并放一起
        private void dataGridView2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // A quantity that does not parse is reset to 1, and the method returns before the
            // total is recomputed for that edit.
            int i = dataGridView2.CurrentCell.RowIndex;
            try
            {
                float.Parse(dataGridView2.Rows[i].Cells[2].Value.ToString());
            }
            catch
            {
                dataGridView2.Rows[i].Cells[2].Value = 1;
                return;
            }
            
            txtTotal.Text = "Total:" + totalsoma().ToString();
        }

        private void dataGridView2_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // While the grid is being reloaded, this handler runs for each batch of added rows.
            // The label ends up holding the total after the last row.
            txtTotal.Text = "Total:" + totalsoma().ToString();
        }
        #endregion

        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int i = dataGridView1.CurrentCell.RowIndex;//当前行的索引
            try
            {
                // A quantity that does not parse is reset to 1, which keeps float.Parse in the
                // save and add loops from receiving text that is not a number.
                float.Parse(dataGridView1.Rows[i].Cells[2].Value.ToString());
            }
            catch
            {
                dataGridView1.Rows[i].Cells[2].Value = 1;
                return;
            }
            dataGridView1.EndEdit();
            // The loop counts the checked rows and shows the count in the window title. The count
            // updates only after a cell edit ends.
            int roun = 0;
            int rc = dataGridView1.Rows.Count;
            for (int j = 0; j < rc; j++)
            {
                if (Convert.ToBoolean(dataGridView1.Rows[j].Cells[4].Value))
                {
                    roun++;
                }
            }
            this.Text = "You have select "+roun.ToString();
        }
        #endregion
    }
}
