using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>
    /// Modal pick list for several products found by name. Double click, Return or OK returns the chosen row in
    /// SelectedProduct with DialogResult OK; Esc or Fechar cancels.
    /// </summary>
    public partial class FormProductSelect : Form
    {
        readonly List<ProductSearchResult> products;

        public ProductSearchResult SelectedProduct { get; private set; }

        public FormProductSelect(List<ProductSearchResult> products)
        {
            InitializeComponent();
            this.products = products;
            foreach (ProductSearchResult p in products)
                dataGridView1.Rows.Add(p.cod, p.item, p.preco.ToString("N2"), p.tipo);
            if (Class4.isZhongwen)
            {
                this.Text = "选择商品";
                cod.HeaderText = "编码";
                item.HeaderText = "名称";
                preco.HeaderText = "价格";
                tipo.HeaderText = "类型";
                button1.Text = "确定";
                button2.Text = "关闭";
            }
        }

        private void Escolher()
        {
            if (dataGridView1.CurrentRow == null) return;
            SelectedProduct = products[dataGridView1.CurrentRow.Index];
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0) Escolher();
        }

        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                Escolher();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Escolher();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
