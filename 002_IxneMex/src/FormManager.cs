using System.Windows.Forms;

namespace IxneMex
{
    /// <summary>
    /// Shows the main sale window again after a look at another company's data (loginAnte).
    /// </summary>
    public static class FormManager
    {
        public static void RestoreForms()
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f.Name == "zhu" && !f.Visible) f.Show();
            }
        }
    }
}
