using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxneMex
{
    public partial class TongjiCaixa : Form
    {
        Class8tongjiCaixa ct = new Class8tongjiCaixa();
        string fendianid = Class2.fendianid;

        public TongjiCaixa()
        {
            InitializeComponent();
            this.Load += TongjiCaixa_Load;
        }

        private void TongjiCaixa_Load(object sender, EventArgs e)
        {
            using (ct.cnn = new SqlConnection(Class2.connetionString))
            {
                ct.cnn.Open();
                ct.getFendianlista(dataGridView1);
                ct.getcaixa(listBox1, fendianid);
            }
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            fendianid = dataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString();
            using (ct.cnn = new SqlConnection(Class2.connetionString))
            {
                ct.cnn.Open();
                ct.getcaixa(listBox1, fendianid);
            }
        }

        // day and month totals of the shop, or of the chosen register, or of the whole company
        private void button1_Click(object sender, EventArgs e)
        {
            dataGridView2.Rows.Clear();
            string dia1 = dateTimePicker1.Value.ToString("yyyy-MM-dd");
            string dia2 = dateTimePicker1.Value.AddDays(1).ToString("yyyy-MM-dd");
            string yue = dateTimePicker1.Value.ToString("yyyy-MM");
            bool byreporte = checkBox2.Checked;
            bool byempresa = checkBox1.Checked;
            string caixa = listBox1.SelectedItem == null || byempresa ? null : listBox1.SelectedItem.ToString();
            int fid = int.Parse(fendianid);
            using (ct.cnn = new SqlConnection(Class2.connetionString))
            {
                ct.cnn.Open();
                double recibo, deve, retorna;
                int quanti;
                if (caixa == null)
                {
                    recibo = ct.totalRecibo(dia1, dia2, fendianid, byreporte, byempresa, ct.cnn);
                    quanti = ct.totalReciboQuanti(dia1, dia2, fendianid, byreporte, byempresa, ct.cnn);
                    deve = ct.showdatadeve(dia1, dia2, fid, byreporte, byempresa, ct.cnn);
                    retorna = ct.showdataretorna(dia1, dia2, fid, byreporte, byempresa, ct.cnn);
                }
                else
                {
                    recibo = ct.totalRecibofromCaixa(dia1, dia2, fendianid, byreporte, caixa);
                    quanti = ct.totalRecibofromCaixaQuanti(dia1, dia2, fendianid, byreporte, caixa);
                    deve = ct.showdatadeveFromCaixa(dia1, dia2, fid, byreporte, caixa);
                    retorna = ct.showdataretornaFromcaixa(dia1, dia2, fid, byreporte, caixa);
                }
                string reciboMes = "", retornaMes = "", liquidoMes = "";
                if (!byempresa)
                {
                    double rm = ct.totalReciboMonthFendian(yue, fendianid, caixa, caixa != null);
                    double tm = ct.RetornaMonthFandian(yue, fendianid, caixa, caixa != null);
                    reciboMes = Math.Round(rm, 2).ToString();
                    retornaMes = Math.Round(tm, 2).ToString();
                    liquidoMes = Math.Round(rm - tm, 2).ToString();
                }
                dataGridView2.Rows.Add("Recibos", Math.Round(recibo, 2), reciboMes);
                dataGridView2.Rows.Add("Quantidade", quanti, "");
                dataGridView2.Rows.Add("Deve", Math.Round(deve, 2), "");
                dataGridView2.Rows.Add("Retorna", Math.Round(retorna, 2), retornaMes);
                dataGridView2.Rows.Add("Liquido", Math.Round(recibo - retorna, 2), liquidoMes);
            }
        }
    }
}
