/*
 * Lists the stores linked to the current company and lets the user pick one for the
 * estoqueMovimento form. On Load, LojaGuanlian fills the grid from the gongsiGuanlian table.
 * Choosing a row stores its two hidden values in static fields, has Class7 load data for that
 * store into estoqueMovimento's dataGridView3, and closes. Both buttons bring estoqueMovimento
 * back to the front before closing.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace IxneMex.NewFolder1
{
    public partial class lojarelativo : Form
    {
        
        /// <summary>
        /// Static so other code can read the chosen store after this form closes; button1_Click is
        /// the only place here that assigns it.
        /// </summary>
        public static string gEmpresaidx;
        public static string gShujukux;
        /// <summary>
        /// Looked up by name when this form is constructed, so estoqueMovimento has to be open by
        /// then.
        /// </summary>
        private estoqueMovimento em = (estoqueMovimento)Application.OpenForms["estoqueMovimento"];
        Class7 c7 = new Class7();

        public lojarelativo()
        {
            InitializeComponent();
        }

        private void lojarelativo_Load(object sender, EventArgs e)
        {
            this.LojaGuanlian(this.dataGridView1);
        }

        /// <summary>
        /// Rows are added as gempresaid, gshujuku, gdescrip, matching the grid's column order, with
        /// the first two columns hidden. The filter is the current company id from
        /// Class2.empresaid() as text. An empty result shows a message but leaves the form open.
        /// </summary>
        public void LojaGuanlian(DataGridView d1)
        {
            d1.Rows.Clear();
            using (System.Data.SqlClient.SqlConnection cnt = new System.Data.SqlClient.SqlConnection(Class2.connetionString))
            {
                cnt.Open();
                using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("SELECT gempresaid,gshujuku,gdescrip from [BELLEMEX].[dbo].[gongsiGuanlian]  where zhuempresaid=@zhuempresaid  ", cnt))
                {
                    cmd.Parameters.AddWithValue("@zhuempresaid", Convert.ToString((object)Class2.empresaid()));
                    using (System.Data.IDataReader dataReader = cmd.ExecuteReader())
                    {

                        while (dataReader.Read())
                        {
                            d1.Rows.Add(
                                dataReader[0].ToString(),
                                dataReader[1].ToString(),
                                dataReader[2].ToString()
                            );

                        }
                    }

                }
                cnt.Close();
                cnt.Dispose();
            }
            d1.AutoResizeColumns();
            if (d1.Rows.Count==0)
            {
                if(Class4.isZhongwen)
                {
                    MessageBox.Show("没有关联商店,请联系技术人员开通！");
                }
                else
                {
                    MessageBox.Show("no the other relativo loja, por favor liga tecnico!");
                }
            }

        }

        private void button2_Click(object sender, EventArgs e)
        {
            em.Show();
            em.BringToFront();
            this.Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // No current cell means there is no row to read, for example when the query returned
            // nothing.
            if (this.dataGridView1.CurrentCell == null) return;
            int currentRow = this.dataGridView1.CurrentCell.RowIndex;
            gEmpresaidx =dataGridView1.Rows[currentRow].Cells["gempresaid"].Value.ToString();
            gShujukux = dataGridView1.Rows[currentRow].Cells["gshujuku"].Value.ToString();
            string gDescrip = dataGridView1.Rows[currentRow].Cells["descrip"].Value.ToString();
            MessageBox.Show("you select " + gDescrip);
            em.Show();
            em.BringToFront();

            // Passes the chosen database value and company id to Class7, then clears
            // em.fromlojadefault before closing.
            c7.getFendianLocationGuanlian(em.dataGridView3, gShujukux, gEmpresaidx);

            em.fromlojadefault = false;
            this.Close();
        }

    }
}
