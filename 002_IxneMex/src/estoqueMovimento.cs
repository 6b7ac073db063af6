using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxneMex
{
    public partial class estoqueMovimento : Form
    {
        // true while dataGridView3 holds this company's own shops, false after a linked shop was chosen
        public bool fromlojadefault = true;

        public estoqueMovimento()
        {
            InitializeComponent();
            this.Load += estoqueMovimento_Load;
        }

        private void estoqueMovimento_Load(object sender, EventArgs e)
        {
            Class8tongjiCaixa c8 = new Class8tongjiCaixa();
            using (c8.cnn = new SqlConnection(Class2.connetionString))
            {
                c8.cnn.Open();
                c8.getFendianlista(dataGridView3);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            NewFolder1.lojarelativo f = new NewFolder1.lojarelativo();
            f.Show();
            f.BringToFront();
        }
    }
}
