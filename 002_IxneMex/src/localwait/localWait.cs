using System;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;

namespace IxneMex.localwait
{
    /// <summary>
    /// Parks the sale of the sale window (isfromzhu) or of the touch window L4 (fromlocalres) in
    /// the local database (shuju/shujuLocal.db, table localwait) under a number; localwaitX
    /// fetches it back.
    /// </summary>
    public partial class localWait : Form
    {
        public bool isfromzhu = false;
        public bool fromlocalres = false;

        internal static SQLiteConnection abre()
        {
            SQLiteConnection cnn = new SQLiteConnection("DataSource =" + Directory.GetCurrentDirectory() + "/shuju/shujuLocal.db;Version=3;");
            cnn.Open();
            new SQLiteCommand("CREATE TABLE IF NOT EXISTS localwait(id INTEGER PRIMARY KEY AUTOINCREMENT, num TEXT, descrip TEXT, cod TEXT, item TEXT, quanti REAL, preco REAL, desconto REAL, shijian TEXT, done INTEGER DEFAULT 0)", cnn).ExecuteNonQuery();
            return cnn;
        }

        public localWait()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // zhu's grid is cod,item,quanti,preco,desconto...; L4's is item,cod,preco,quanti.
            DataGridView g;
            int ccod = 0, citem = 1, cquanti = 2, cpreco = 3;
            if (fromlocalres && Class2.checkFormOpen("L4"))
            {
                g = ((L4)Application.OpenForms["L4"]).dataGridView1;
                ccod = 1; citem = 0; cquanti = 3; cpreco = 2;
            }
            else if (Class2.checkFormOpen("zhu"))
            {
                g = ((zhu)Application.OpenForms["zhu"]).dataGridView1;
            }
            else
            {
                return;
            }
            if (g.Rows.Count == 0)
            {
                return;
            }
            string num = DateTime.Now.ToString("yyyyMMddHHmmss");
            using (SQLiteConnection cnn = abre())
            {
                foreach (DataGridViewRow r in g.Rows)
                {
                    SQLiteCommand cmd = new SQLiteCommand("INSERT into localwait(num,descrip,cod,item,quanti,preco,desconto,shijian,done) VALUES (@num,@descrip,@cod,@item,@quanti,@preco,@desconto,@shijian,0)", cnn);
                    cmd.Parameters.AddWithValue("@num", num);
                    cmd.Parameters.AddWithValue("@descrip", textBox1.Text.Trim());
                    cmd.Parameters.AddWithValue("@cod", Convert.ToString(r.Cells[ccod].Value));
                    cmd.Parameters.AddWithValue("@item", Convert.ToString(r.Cells[citem].Value));
                    cmd.Parameters.AddWithValue("@quanti", Convert.ToDouble(r.Cells[cquanti].Value));
                    cmd.Parameters.AddWithValue("@preco", Convert.ToDouble(r.Cells[cpreco].Value));
                    cmd.Parameters.AddWithValue("@desconto", ccod != 0 ? 0 : Convert.ToDouble(r.Cells[4].Value ?? 0));
                    cmd.Parameters.AddWithValue("@shijian", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    cmd.ExecuteNonQuery();
                }
            }
            g.Rows.Clear();
            Close();
        }
    }
}
