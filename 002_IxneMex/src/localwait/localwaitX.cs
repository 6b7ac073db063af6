using System;
using System.Data.SQLite;
using System.Windows.Forms;

namespace IxneMex.localwait
{
    /// <summary>
    /// Lists the sales parked by localWait; a double click puts the chosen one back on the sale
    /// window (isfromzhu) or on L4 (fromlocalres) and marks it done.
    /// </summary>
    public partial class localwaitX : Form
    {
        public bool isfromzhu = false;
        public bool fromlocalres = false;

        public localwaitX()
        {
            InitializeComponent();
        }

        private void localwaitX_Load(object sender, EventArgs e)
        {
            mostra();
        }

        void mostra()
        {
            dataGridView1.Rows.Clear();
            using (SQLiteConnection cnn = localWait.abre())
            using (SQLiteDataReader r = new SQLiteCommand("SELECT num,max(descrip),min(shijian) from localwait where done=0 group by num order by num", cnn).ExecuteReader())
            {
                while (r.Read())
                {
                    dataGridView1.Rows.Add(r[0].ToString(), r[1].ToString(), r[2].ToString());
                }
            }
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            string num = dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString();
            bool l4 = fromlocalres && Class2.checkFormOpen("L4");
            DataGridView g;
            if (l4)
            {
                g = ((L4)Application.OpenForms["L4"]).dataGridView1;
            }
            else if (Class2.checkFormOpen("zhu"))
            {
                g = ((zhu)Application.OpenForms["zhu"]).dataGridView1;
            }
            else
            {
                return;
            }
            using (SQLiteConnection cnn = localWait.abre())
            {
                SQLiteCommand cmd = new SQLiteCommand("SELECT cod,item,quanti,preco,desconto from localwait where num=@num and done=0 order by id", cnn);
                cmd.Parameters.AddWithValue("@num", num);
                using (SQLiteDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        double q = Convert.ToDouble(r["quanti"]), p = Convert.ToDouble(r["preco"]), d = Convert.ToDouble(r["desconto"]);
                        if (l4)
                        {
                            g.Rows.Add(r["item"].ToString(), r["cod"].ToString(), p, q);
                        }
                        else
                        {
                            g.Rows.Add(r["cod"].ToString(), r["item"].ToString(), q, p, d, p * (100 - d) / 100, q * p * (100 - d) / 100, 0, 0, 0, 0, 0, 0, 0, p, "", "", "unit");
                        }
                    }
                }
                cmd = new SQLiteCommand("UPDATE localwait set done=1 where num=@num", cnn);
                cmd.Parameters.AddWithValue("@num", num);
                cmd.ExecuteNonQuery();
            }
            Close();
        }
    }
}
