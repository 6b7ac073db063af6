using System;
using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>
    /// Confirms an action by the company e-mail (txtemail): a code is mailed there and must be typed back.
    /// With fromdeleteallPro the confirmed action is deleting all products.
    /// </summary>
    public partial class Emailconfirma : Form
    {
        public bool fromdeleteallPro;
        private string codigo;

        public Emailconfirma()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            codigo = new Random().Next(100000, 1000000).ToString();
            try
            {
                EmailSend.Envia(Class2.verificaEmail, txtemail.Text.Trim(), "(No reply)Codigo de verificacao " + Class2.nameloja,
                    "Codigo de verificacao: " + codigo + "\n PELMEMEX systema de caixa", null);
            }
            catch (Exception ex)
            {
                codigo = null;
                MessageBox.Show((Class4.isZhongwen ? "邮件发送失败: " : "Email não enviado: ") + ex.Message);
                return;
            }
            MessageBox.Show(Class4.isZhongwen ? "验证码已发送到 " + txtemail.Text : "Codigo enviado para " + txtemail.Text);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (codigo == null || txtcodigo.Text.Trim() != codigo)
            {
                MessageBox.Show(Class4.isZhongwen ? "验证码错误" : "Codigo errado!");
                return;
            }
            if (fromdeleteallPro)
            {
                new ClassPro().deleteallPro();
                new ClassProTongbu().sendNewVersion();
                MessageBox.Show("all pro ja delete!");
            }
            this.Close();
        }
    }
}
