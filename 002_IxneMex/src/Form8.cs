using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxneMex
{
    public partial class Form8 : Form
    {
        Class8tongjiCaixa ct = new Class8tongjiCaixa();

        public Form8()
        {
            InitializeComponent();
            this.Load += button1_Click;
        }

        // the day's figures of every shop, then of the whole company
        private void button1_Click(object sender, EventArgs e)
        {
            string dia1 = dateTimePicker1.Value.ToString("yyyy-MM-dd");
            string dia2 = dateTimePicker1.Value.AddDays(1).ToString("yyyy-MM-dd");
            using (ct.cnn = new SqlConnection(Class2.connetionString))
            {
                ct.cnn.Open();
                ct.getFendianlista(dataGridView1);
                dataGridView1.Rows.Add("Empresa", "");
                foreach (DataGridViewRow r in dataGridView1.Rows)
                {
                    string fendianid = r.Cells[1].Value.ToString();
                    bool byempresa = fendianid == "";
                    int fid = byempresa ? 0 : int.Parse(fendianid);
                    double recibo = ct.totalRecibo(dia1, dia2, fendianid, false, byempresa, ct.cnn);
                    double retorna = ct.showdataretorna(dia1, dia2, fid, false, byempresa, ct.cnn);
                    r.Cells[2].Value = Math.Round(recibo, 2);
                    r.Cells[3].Value = ct.totalReciboQuanti(dia1, dia2, fendianid, false, byempresa, ct.cnn);
                    r.Cells[4].Value = Math.Round(ct.showdatadeve(dia1, dia2, fid, false, byempresa, ct.cnn), 2);
                    r.Cells[5].Value = Math.Round(retorna, 2);
                    r.Cells[6].Value = Math.Round(recibo - retorna, 2);
                }
            }
        }
    }
}
