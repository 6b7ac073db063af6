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

        /// <summary>Runs a call answering the message boxes it shows (a timer runs inside their modal loop); at least one.</summary>
        public static void Answer(DialogResult answer, Action action)
        {
            bool answered = false;
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.GetType().Name.Contains("MessageBox"));
                if (box == null) return;
                answered = true;
                box.DialogResult = answer;
            };
            t.Start();
            try { action(); } finally { t.Stop(); t.Dispose(); }
            Assert.True(answered);
        }
    }
}
