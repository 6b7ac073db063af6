using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxneMex
{
    // The company's messages (xiaoxi); opening marks them read (yidu=1), so zhu's "Mensagem" button hides (Class3.xiaoxi).
    public partial class XIAOXI : Form
    {

        public XIAOXI()
        {
            InitializeComponent();
        }

        private void XIAOXI_Load(object sender, EventArgs e)
        {
            using (SqlConnection cnn = new SqlConnection(Class2.connetionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand("SELECT xiaoxi,shijian FROM xiaoxi WHERE empresaid=@empresaid ORDER BY shijian DESC", cnn);
                cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    Class7.fill(dataGridView1, dr, "xiaoxi", "shijian");
                }
                cmd = new SqlCommand("UPDATE xiaoxi SET yidu=1 WHERE empresaid=@empresaid and isnull(yidu,0)=0", cnn);
                cmd.Parameters.AddWithValue("@empresaid", Class2.empresaid());
                cmd.ExecuteNonQuery();
            }
            if (Class2.checkFormOpen("zhu"))
            {
                zhu f1 = (zhu)Application.OpenForms["zhu"];
                f1.XIAOXI.Visible = false;
            }
        }
    }
}
