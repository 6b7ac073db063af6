using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>
    /// Picker for the colour / size / label of the current Piliang row: lists the values the company's
    /// products already use; the chosen or typed value goes into Piliang's current cell and is saved
    /// through Piliang.updateCorSize().
    /// </summary>
    public partial class ItemSelect : Form
    {
        public ItemSelect()
        {
            InitializeComponent();
        }

        public void getcoritem() { loadItems("cor"); }

        public void getsizeitem() { loadItems("size"); }

        public void getLabelitem() { loadItems("label"); }

        private void loadItems(string column)
        {
            listBox1.Items.Clear();
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("select distinct " + column + " from dbo.produto where empresaid=@empresaid and isnull(" + column + ",'')<>'' order by " + column, cnn);
                cmd.Parameters.AddWithValue("@empresaid", Convert.ToString(Class2.empresaidx) ?? "");
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        listBox1.Items.Add(dr[0].ToString());
                    }
                }
            }
        }

        private void choose(string value)
        {
            if (Class2.checkFormOpen("Piliang"))
            {
                Piliang p = (Piliang)Application.OpenForms["Piliang"];
                p.dataGridView1.CurrentCell.Value = value;
                p.updateCorSize();
            }
            Close();
        }

        private void listBox1_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedItem != null) choose(listBox1.SelectedItem.ToString());
        }

        private void textBox1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) choose(textBox1.Text.Trim());
            if (e.KeyData == Keys.Escape) Close();
        }
    }
}
