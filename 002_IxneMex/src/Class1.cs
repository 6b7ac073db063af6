using System;
using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>
    /// Totals of the main sale window zhu and small helpers on its grid.
    /// </summary>
    internal class Class1
    {
        public bool checkFormOpen(string formName)
        {
            return Class2.checkFormOpen(formName);
        }

        /// <summary>A cell or text as a number; 0 when empty or not a number.</summary>
        internal static double num(object v)
        {
            double d;
            return v != null && double.TryParse(v.ToString(), out d) ? d : 0;
        }

        /// <summary>
        /// Recalculates every line (col5 price after discount, col6 value) and the totals of zhu.
        /// auto: the customer's discount (100 - txtZheke for a VIP) replaces col4. Otherwise, with
        /// checkVIPpro, the product's own discount or wholesale price; else col4 as typed.
        /// </summary>
        public void contazhu(bool auto)
        {
            if (!Class2.checkFormOpen("zhu"))
            {
                return;
            }
            zhu f1 = (zhu)Application.OpenForms["zhu"];
            int n = f1.dataGridView1.Rows.Count;
            if (n == 0)
            {
                f1.totalsemdesconto.Text = "0";
                f1.desconto.Text = "0";
                f1.total.Text = "0";
                f1.totalp.Text = "0";
                return;
            }
            // Mono raises RowsAdded before Rows.Add(values) fills the new row: count again once
            // the add is over.
            foreach (DataGridViewRow r in f1.dataGridView1.Rows)
            {
                if (r.Cells[0].Value == null)
                {
                    if (f1.IsHandleCreated)
                    {
                        f1.BeginInvoke(new Action(() => contazhu(auto)));
                    }
                    return;
                }
            }
            double zheke = f1.txtZheke.Text.Trim() == "" ? 100 : num(f1.txtZheke.Text);
            bool vip = f1.label4.Text == "VIP";
            double val = 0, valsem = 0, quantis = 0;
            for (int i = 0; i < n; i++)
            {
                DataGridViewCellCollection c = f1.dataGridView1.Rows[i].Cells;
                double quant = num(c[2].Value);
                double preco = num(c[3].Value);
                double d;
                if (auto)
                {
                    d = vip ? 100 - zheke : 0;
                }
                else if (f1.checkVIPpro.Checked)
                {
                    if (num(c[11].Value) == 1 && quant >= num(c[12].Value) && preco > 0)
                    {
                        d = Math.Round(100 - 100 * num(c[13].Value) / preco, 2);
                    }
                    else if (num(c[9].Value) == 1)
                    {
                        d = num(c[10].Value);
                    }
                    else
                    {
                        d = 0;
                    }
                }
                else
                {
                    d = num(c[4].Value);
                }
                c[4].Value = d;
                c[5].Value = Math.Round(preco * (100 - d) / 100, 2);
                c[6].Value = Math.Round(quant * preco * (100 - d) / 100, 2);
                val += quant * preco * (100 - d) / 100;
                valsem += quant * preco;
                quantis += quant;
            }
            f1.totalsemdesconto.Text = Math.Round(valsem, 2).ToString();
            f1.desconto.Text = Math.Round(valsem - val, 2).ToString();
            f1.total.Text = Math.Round(val, 2).ToString();
            f1.totalp.Text = quantis.ToString();
        }

        /// <summary>
        /// Adds a product of the local catalogue to zhu's grid by its code with the given quantity.
        /// </summary>
        public void insertp(string cod, decimal quanti)
        {
            if (!Class2.checkFormOpen("zhu"))
            {
                return;
            }
            zhu f1 = (zhu)Application.OpenForms["zhu"];
            ProductSearchResult res = SQLiteHelper.GetProductByAnyCode(cod, Class2.fendianid, Class2.isjiageduli);
            if (res == null || f1.checkcod(res.cod, quanti))
            {
                return;
            }
            f1.dataGridView1.Rows.Add(res.cod, res.item, quanti, res.preco, 0, res.precox, res.total, res.isento, res.jinjia, res.isdesconto, res.desonto, res.isvendegrosso, res.quantigrosso, res.precogrosso, res.precox, res.isentoMotivoCod, "", res.UOMBase);
        }
    }
}
