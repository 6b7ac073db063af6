using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>
    /// Progress window of the full local download (opened by zhu after shuju.db is deleted): resets the
    /// local version, applies the caixaTongbu change queue (shop prices, then products), then pulls the catalogue,
    /// which replaces the queued products by id.
    /// </summary>
    public partial class JINDU : Form
    {
        public JINDU()
        {
            InitializeComponent();
        }

        private async void JINDU_Load(object sender, EventArgs e)
        {
            Control.CheckForIllegalCrossThreadCalls = false;
            info.Text = "Download...";
            try
            {
                SQLiteHelper.forceSync();
                await Task.Run(() =>
                {
                    new produtoCtongbu().AddandUpdateProC();
                    new produtoTongbu().AddandUpdatePro();
                });
                await new ClassProTongbu().SyncProducts();
                info.Text = ClassProTongbu.message;
                progressBar1.Value = progressBar1.Maximum;
            }
            catch (Exception ex)
            {
                info.Text = ex.Message;
            }
        }
    }
}
