using System;
using System.Windows.Forms;

namespace IxneMex
{
    public partial class Solution : Form
    {
        ClassSolution cs = new ClassSolution();

        public Solution()
        {
            InitializeComponent();
            this.Load += (s, e) => cs.getSolution(listBox1);
            this.Activated += (s, e) => cs.getSolution(listBox1);
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox1.SelectedItem == null) return;
            dataGridView1.Rows.Clear();
            cs.addX(dataGridView1, listBox1.SelectedItem.ToString());
        }

        private void button1_Click(object sender, EventArgs e)
        {
            SolutionAdd f = new SolutionAdd();
            f.Show();
            f.BringToFront();
        }
    }
}
