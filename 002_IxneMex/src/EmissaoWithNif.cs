using System;
using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>Emission search: finds a document of the local register (ClassRecessao, shuju/shujuR.db) by its IUD.</summary>
    public partial class EmissaoWithNif : Form
    {
        public TextBox txtIUD = new TextBox { Left = 10, Top = 10, Width = 360 };
        public Button button1 = new Button { Left = 380, Top = 8, Width = 90, Text = "Pesquisa" };
        public Label label1 = new Label { Left = 10, Top = 45, Width = 460, Height = 160 };
        ClassRecessao cr = new ClassRecessao();

        public EmissaoWithNif()
        {
            this.Name = "EmissaoWithNif";
            this.Text = "Emissao Pesquisa";
            this.ClientSize = new System.Drawing.Size(480, 215);
            Controls.AddRange(new Control[] { txtIUD, button1, label1 });
            button1.Click += button1_Click;
            cr.creatEmissaotable();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (cr.findnum(txtIUD.Text.Trim()))
            {
                label1.Text = cr.tipodocumentox + " " + cr.documentoNumx + "\n" + cr.issuedatex + "\nTotal: " + cr.totalx + "  IVA: " + cr.impostox + "\n" + cr.clientex + "  NIF: " + cr.clientenifx;
            }
            else
            {
                label1.Text = Class4.isZhongwen ? "没有找到" : "Nao encontrado";
            }
        }
    }
}
