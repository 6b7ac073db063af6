using System;
using System.Windows.Forms;

namespace IxneMex
{
    public partial class Worker : Form
    {
        Class8worker cw = new Class8worker();
        string id = "";

        public Worker()
        {
            InitializeComponent();
            this.Load += Worker_Load;
        }

        private void Worker_Load(object sender, EventArgs e)
        {
            cw.showWorkers(dataGridView1);
            cw.getPositionType(comboZhiwei);
            txtFendianid.Text = Class2.fendianid;
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            id = dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString();
            cw.getWorkers(id);
            txtName.Text = cw.name;
            txtNif.Text = cw.nif;
            txtContacto.Text = cw.contacto;
            txtJibengongzi.Text = cw.jibengongzi;
            txtJiangjin.Text = cw.jiangjin;
            txtZhengjian.Text = cw.zhengjianhaoma;
            txtKaishi.Text = cw.kaishi;
            txtJieshu.Text = cw.jieshu;
            txtNib.Text = cw.nib;
            txtFendianid.Text = cw.fendianid;
            comboZhiwei.Text = cw.zhiwei;
            txtQita.Text = cw.qita;
        }

        bool checkInput(out int jibengongzi, out int jiangjin)
        {
            jiangjin = 0;
            if (txtName.Text.Trim() == "" || !int.TryParse(txtJibengongzi.Text, out jibengongzi) || (txtJiangjin.Text != "" && !int.TryParse(txtJiangjin.Text, out jiangjin)))
            {
                jibengongzi = 0;
                this.Text = "Salario: nome e salario!";
                return false;
            }
            return true;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            int jibengongzi, jiangjin;
            if (!checkInput(out jibengongzi, out jiangjin)) return;
            cw.insertWorker(txtName.Text.Trim(), txtNif.Text, jibengongzi, jiangjin, txtZhengjian.Text, txtKaishi.Text, txtJieshu.Text, txtNib.Text, comboZhiwei.Text, txtFendianid.Text, txtQita.Text, Class2.caixaid ?? "0", txtContacto.Text, 1, "");
            cw.showWorkers(dataGridView1);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            int jibengongzi, jiangjin;
            if (id == "" || !checkInput(out jibengongzi, out jiangjin)) return;
            cw.UpdateWorkers(id, txtName.Text.Trim(), txtNif.Text, txtContacto.Text, jibengongzi, jiangjin, txtZhengjian.Text, txtKaishi.Text, txtJieshu.Text, txtQita.Text, txtFendianid.Text, Class2.caixaid ?? "0", comboZhiwei.Text, cw.picname);
            cw.showWorkers(dataGridView1);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            if (id == "") return;
            if (MessageBox.Show("Apagar " + txtName.Text + "?", "", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            cw.DeleteWorkers(id);
            id = "";
            cw.showWorkers(dataGridView1);
        }
    }
}
