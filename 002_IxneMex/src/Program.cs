using System;
using System.Windows.Forms;

namespace IxneMex
{
    internal static class Program
    {
        /// <summary>Start: the login window; it opens the sale window and stays open hidden.</summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ThreadException += (s, e) => MessageBox.Show(e.Exception.Message);
            Application.Run(new Form1());
        }
    }
}
