using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IxneMex.Tests
{
    /// <summary>The program's working folder (path.txt, empresaid.txt ...) made once in a temp folder; every test runs in it.</summary>
    public static class TestEnv
    {
        public static readonly string Dir = Make();

        static string Make()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ixnemex-tests-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(Path.Combine(dir, "shuju"));
            File.WriteAllText(Path.Combine(dir, "path.txt"), "127.0.0.1\n");
            File.WriteAllText(Path.Combine(dir, "empresaid.txt"), "1\n");
            File.WriteAllText(Path.Combine(dir, "pc.txt"), "PC1\n");
            File.WriteAllText(Path.Combine(dir, "version.txt"), "1.0\n");
            Directory.SetCurrentDirectory(dir);
            return dir;
        }

        public static void Enter() { Directory.SetCurrentDirectory(Dir); }
    }

    /// <summary>Drives windows from tests: private handlers and fields by reflection, message boxes answered by a timer.</summary>
    public static class Ui
    {
        public static object Call(object o, string name, params object[] args)
        {
            try { return o.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        public static void Click(object o, string handler) { Call(o, handler, null, EventArgs.Empty); }

        /// <summary>Lets awaited calls finish (message loop) until done or the given seconds pass.</summary>
        public static void Pump(Func<bool> done, int seconds = 10)
        {
            var until = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < until) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        }

        /// <summary>Runs a call that shows at least one message box and answers it with the given button.</summary>
        public static void Answer(DialogResult answer, Action action)
        {
            Assert.NotEqual(0, Boxes(action, answer));
        }

        /// <summary>Runs a call, answering every message box it shows (the given button, else the first); returns how many.</summary>
        public static int Boxes(Action action, DialogResult answer = DialogResult.OK)
        {
            int shown = 0;
            var t = new Timer { Interval = 200 };
            t.Tick += (s, e) =>
            {
                var boxes = Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList();
                if (Form.ActiveForm != null && Form.ActiveForm.GetType().Name.Contains("MessageBox") && !boxes.Contains(Form.ActiveForm)) boxes.Add(Form.ActiveForm);
                foreach (Form box in boxes)
                {
                    var buttons = box.Controls.OfType<Button>().ToList();
                    Button b = buttons.FirstOrDefault(x => x.DialogResult == answer || x.Text.Replace("&", "") == answer.ToString()) ?? buttons.FirstOrDefault();
                    if (b == null) continue;
                    shown++;
                    b.PerformClick();
                }
            };
            t.Start();
            try { action(); } finally { t.Stop(); t.Dispose(); }
            return shown;
        }
    }
}
