using System;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

namespace IxneMex
{
    public partial class Form17 : Form
    {
        /// <summary>
        /// E-fatura on: the invoice-receipt (type 02) is numbered and stored (factura, and fapiao with
        /// jaenvia 0), its XML built and signed, sent (ClassEfatura.enviaDfe marks it sent when the
        /// service accepts it) and its QR PDF written. Refused or unreachable, it stays pending for
        /// FREuploadall.
        /// </summary>
        private void emiteEfatura()
        {
            ClassEfatura ce = new ClassEfatura();
            DateTime now = DateTime.Now;
            numf = getnumfactura();
            string IUD = ce.IUDget("02", ClassEfatura.reposi, ClassEfatura.LED, numf.ToString(), now.ToString("yyyy"), now.ToString("MM"), now.ToString("dd"));
            pdfname = numf + "(" + cliente.Text + ").pdf";
            pdfname = pdfname.Replace("\\", "").Replace("/", "").Replace("|", "").Replace(":", "").Replace("?", "").Replace("*", "").Replace("\"", "");
            insertfactura(nrecibo.Text, numf.ToString(), kehuid.Text, empresaid.ToString(), fendianid.ToString(), pago.Text, pdfname, f1.operador.Text, txtIsento.Text);
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("INSERT into fapiao(empresaid,fendianid,nfapiao,nrecibo,total,shijian,IUD,jaenvia,status) VALUES (@empresaid,@fendianid,@nfapiao,@nrecibo,@total,@shijian,@IUD,0,1)", cnn);
                cmd.Parameters.AddWithValue("@empresaid", empresaid);
                cmd.Parameters.AddWithValue("@fendianid", fendianid);
                cmd.Parameters.AddWithValue("@nfapiao", numf.ToString());
                cmd.Parameters.AddWithValue("@nrecibo", nrecibo.Text);
                cmd.Parameters.AddWithValue("@total", pago.Text);
                cmd.Parameters.AddWithValue("@shijian", now.ToString("yyyy-MM-dd HH:mm:ss"));
                cmd.Parameters.AddWithValue("@IUD", IUD);
                cmd.ExecuteNonQuery();
            }
            createXMLFATURATEST(IUD, numf.ToString(), Class2.nifloja, Class2.nameloja.Trim(), Class2.localloja.Trim(), Class2.movelloja.Trim(), Class2.emailloja.Trim(), nif.Text.Trim(), cliente.Text.Trim(), "CV", tel.Text.Trim(), ClassEfatura.serie, ClassEfatura.LED);
            new ClassJiaMi().jiamiXML(ClassEfatura.cerpassword, ClassEfatura.cerpath, Directory.GetCurrentDirectory() + "/xml/" + IUD + "/" + IUD + ".xml", IUD);
            ce.saveQRcod("https://pe.efatura.cv/dfe/view/" + IUD, Directory.GetCurrentDirectory() + "/xml/" + IUD + ".png");
            string erro = ce.enviaDfe(IUD);
            Text = erro == "" ? "you have send efatura sucesso!" + IUD : "erro,fail to send efatura (pendente): " + erro;
            savepdfEfaturaFormate1(IUD);
        }
    }
}
