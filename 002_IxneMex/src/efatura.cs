using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>
    /// E-fatura authorisation window. The sign-in to the e-fatura identity service is not rebuilt here:
    /// refreshToken gets no new token, so ifgetrefreshtoken stays false and the caller shows the token as not ok.
    /// </summary>
    public class efatura : Form
    {
        public static bool iftokenOk = false;

        public bool fromzhu = false;
        public bool isfromErecibo = false;
        public bool isfromFaturaProforma = false;
        public bool ifgetrefreshtoken = false;

        public efatura()
        {
            this.Name = "efatura";
            this.Text = "Efatura";
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        public void refreshToken()
        {
            ifgetrefreshtoken = false;
        }
    }
}
