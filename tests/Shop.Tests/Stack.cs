using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace Shop.Tests
{
    /// <summary>
    /// Starts the shop as run.sh does, on a fresh database in a folder of its own, and stops it after the tests.
    /// </summary>
    public sealed class Stack : IDisposable
    {
        public static readonly string Root = FindRoot();
        readonly Process process;
        public readonly string Data = Path.Combine(Path.GetTempPath(), "shop-tests-" + Guid.NewGuid().ToString("N"));

        public Stack()
        {
            // Read the "conn" and "CookieKey" settings before System.Web's configuration loads: under Mono, AppSettings reads null after that.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DALTELIX.DAL.DBHelper).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DALTELIX.WEB.CookieSign).TypeHandle);
            // SHOP_RUNNING=1: use the site that run.sh already serves (while developing) instead of starting one.
            if (Environment.GetEnvironmentVariable("SHOP_RUNNING") != null) return;
            var info = new ProcessStartInfo("bash", "run.sh")
            {
                WorkingDirectory = Root, UseShellExecute = false,
                RedirectStandardOutput = true, RedirectStandardError = true
            };
            info.EnvironmentVariables["SHOP_DATA"] = Data;
            process = Process.Start(info);
            process.ErrorDataReceived += (s, e) => { };
            process.BeginErrorReadLine();
            var ready = new ManualResetEventSlim();
            process.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.StartsWith("site:")) ready.Set(); };
            process.BeginOutputReadLine();
            if (!ready.Wait(TimeSpan.FromMinutes(3)) || process.HasExited)
                throw new InvalidOperationException("run.sh did not start the site");
        }

        static string FindRoot()
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "run.sh"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }

        public void Dispose()
        {
            if (process == null) return;
            Process.Start("kill", "-TERM " + process.Id).WaitForExit();
            process.WaitForExit(20000);
            try { Directory.Delete(Data, true); } catch (IOException) { }
        }
    }

    [CollectionDefinition("stack")]
    public class StackCollection : ICollectionFixture<Stack> { }
}
