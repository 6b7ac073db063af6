using System;
using System.IO;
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
}
