using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>
    /// Progress window of the full local download (opened by zhu after shuju.db is deleted): resets the
    /// local version, pulls the catalogue, then applies the caixaTongbu change queue.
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
                await new ClassProTongbu().SyncProducts();
                info.Text = ClassProTongbu.message;
                await Task.Run(() =>
                {
                    new produtoTongbu().AddandUpdatePro();
                    new produtoCtongbu().AddandUpdateProC();
                });
                progressBar1.Value = progressBar1.Maximum;
            }
            catch (Exception ex)
            {
                info.Text = ex.Message;
            }
        }
    }
}
