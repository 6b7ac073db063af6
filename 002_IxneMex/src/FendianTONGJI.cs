using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxneMex
{
    public partial class FendianTONGJI : Form
    {
        Class8tongjiCaixa ct = new Class8tongjiCaixa();
        string fendianid = Class2.fendianid;

        public FendianTONGJI()
        {
            InitializeComponent();
            this.Load += FendianTONGJI_Load;
        }

        private void FendianTONGJI_Load(object sender, EventArgs e)
        {
            using (ct.cnn = new SqlConnection(Class2.connetionString))
            {
                ct.cnn.Open();
                ct.getFendianlista(dataGridView1);
            }
            button1_Click(sender, e);
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            fendianid = dataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString();
            button1_Click(sender, e);
        }

        // per item the quantity the shop sold in the range (lines not returned) and the shop's stock
        private void button1_Click(object sender, EventArgs e)
        {
            string linhas = "";
            foreach (string t in new[] { "recibodetail", "recibodetail2", "recibodetail3", "Lrecibodetail" })
                linhas += (linhas == "" ? "" : " union all ") + "select cod,item,quanti from " + t + " where empresaid=@empresaid and fendianid=@fendianid and retorna=0 and shijian>=@shijian1 and shijian<@shijian2";
            Class7.lista(dataGridView2, "select x.cod,x.item,sum(x.quanti) as quanti,isnull(e.estoque,0) as estoque from (" + linhas + ") x left join estoquefendian e on e.cod=x.cod and e.fendianid=@fendianid and e.empresaid=@empresaid group by x.cod,x.item,e.estoque order by sum(x.quanti) desc", new[] { "cod", "item", "quanti", "estoque" },
                "@fendianid", fendianid ?? "", "@shijian1", dateTimePicker1.Value.ToString("yyyy-MM-dd"), "@shijian2", dateTimePicker2.Value.AddDays(1).ToString("yyyy-MM-dd"));
        }
    }
}
