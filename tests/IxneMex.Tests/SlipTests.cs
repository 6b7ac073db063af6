using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static IxneMex.Tests.Ui;

namespace IxneMex.Tests
{
    /// <summary>Slips seen in use whose rule can break again: the VIP code's discount and the POS printer choice.</summary>
    public class SlipTests : IDisposable
    {
        public void Dispose() { Loja.Fecha(); }

        [Fact]
        public void A_VIP_code_typed_in_the_customer_box_discounts_each_line_by_the_VIP_level()
        {
            zhu z = Loja.Abre();
            TestDb.Exec("DELETE FROM KEHU");
            TestDb.Exec("INSERT INTO KEHU(name,vipcod,point,zheke,empresaid) VALUES ('Vip Ana','V001',0,90,1)");
            z.dataGridView1.Rows.Add("A", "a", 1, 100, 0, 100, 100, 0, 0, 0, 0, 0, 0, 0, 100, 0, "", "unit");
            z.dataGridView1.Rows.Add("B", "b", 2, 20, 0, 20, 40, 0, 0, 0, 0, 0, 0, 0, 20, 0, "", "unit");
            z.textBox4.Text = "V001";
            Call(z, "textBox4_KeyUp", z.textBox4, new KeyEventArgs(Keys.Return));
            Assert.Equal(new[] { "10", "10" }, z.dataGridView1.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[4].Value.ToString()));
            Assert.Equal("126", z.total.Text);
        }

        [Fact]
        public void The_POS_printer_chosen_in_Lojainfo_is_still_chosen_after_a_new_login()
        {
            Loja.Abre();
            var lo = new Lojainfo();
            Field<ComboBox>(lo, "comboBox1").Text = "POS-80";
            Click(lo, "button1_Click");
            Loja.Fecha();
            Loja.Login("ana", "1234");
            try
            {
                Assert.Equal("POS-80", Class2.pospath);
                Assert.Equal("POS-80", new Class4().getPrinterPosPath());
            }
            finally
            {
                lo = new Lojainfo();
                Field<ComboBox>(lo, "comboBox1").Text = "";
                Click(lo, "button1_Click");
            }
        }
    }
}
