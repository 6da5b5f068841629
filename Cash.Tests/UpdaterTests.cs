using System;
using System.CodeDom.Compiler;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading;
using Microsoft.CSharp;
using Xunit;

namespace Cash.Tests
{
    /// <summary>
    /// The launcher (examples/Launcher on 007's UpdateEngine) and updater.exe (008), run as a user would in a till folder
    /// of their own, against the stand-in update server (in-process, so in the "db" collection with its other users).
    /// </summary>
    [Collection("db")]
    public class UpdaterTests : IDisposable, IClassFixture<UpdaterTests.XDisplay>
    {
        private static readonly string Bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin"));
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "upd-" + Guid.NewGuid().ToString("N"));
        private readonly string _display;
        private string Till => Path.Combine(_dir, "till");

        public UpdaterTests(XDisplay display)
        {
            _display = display.Name;
            Directory.CreateDirectory(Till);
            foreach (var f in new[] { "Launcher.exe", "Launcher.exe.config", "com.ixbenex.launcher.engines.dll", "updater.exe", "updater.exe.config",
                                      "log4net.dll", "System.Data.SQLite.dll", "System.Data.SQLite.dll.config" })
                File.Copy(Path.Combine(Bin, f), Path.Combine(Till, f));
            Sql(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.sql")));
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            File.WriteAllText(Path.Combine(Till, "Server.txt"), "127.0.0.1:" + port);
            CloudServer.Server.Start(port, null, null, Path.Combine(_dir, "pub"));

            // The till at version 1.0.0.0 (it notes how it was started), the same version published, and the launcher's own.
            Exe(Path.Combine(Till, "gsp_pos.exe"), "1.0.0.0", "started.txt");
            Write(Till, "a.dll", "old a");
            Write(Till, "same.txt", "same");
            Publish("pos/release/1.0.0.0", "a.dll", "old a", "same.txt", "same");
            Publish("launcher/release/1.0.0.0");
        }

        public void Dispose()
        {
            CloudServer.Server.Stop();
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        [Fact]
        public void LauncherRegistersTheTillUpdatesNothingWhenVersionsMatchAndStartsTheTill()
        {
            var output = Run("Launcher.exe", 60000);

            Assert.Equal("1|1.0.0.0|" + Path.Combine(Till, "gsp_pos.exe"), Sql("select appId || '|' || appVer || '|' || appPath from apps"));
            Assert.Equal("True", Sql("select optValue from options where optKey = 'isInited'"));
            Assert.Equal("-s 1", File.ReadAllText(Path.Combine(Till, "started.txt")));
            Assert.False(Directory.Exists(Path.Combine(Till, "Update")));        // no updater staged for the launcher itself
            Assert.Equal("old a", File.ReadAllText(Path.Combine(Till, "a.dll")));
            // Mono has no message-mode named pipes, so the till's own check (and updater.exe's pipe) stops there.
            Assert.Contains("Message transmission mode is not supported", output);
        }

        [Fact]
        public void UpdaterUpdatesTheTillToTheNextVersion()
        {
            Run("Launcher.exe", 60000);
            Exe(Path.Combine(_dir, "run.exe"), "1.0.1.0", "ran.txt");
            Publish("pos/release/1.0.1.0", "a.dll", "new a", "same.txt", "same", "sub/b.dll", "b");
            File.Copy(Path.Combine(_dir, "run.exe"), Path.Combine(_dir, "pub/pos/release/1.0.1.0/run.exe"));
            FilesXml("pos/release/1.0.1.0", "a.dll", "same.txt", "sub/b.dll", "run.exe");

            Run("updater.exe -appid 1 -app pos -channel release -target 1.0.1.0", 60000);

            Assert.Equal("new a", File.ReadAllText(Path.Combine(Till, "a.dll")));
            Assert.Equal("b", File.ReadAllText(Path.Combine(Till, "sub", "b.dll")));
            Assert.True(File.Exists(Path.Combine(Till, "ran.txt")));                // the one-time file ran in the till's folder
            var backup = Path.Combine(Till, "示例云客户端old1.0.0.0");
            Assert.Equal("old a", File.ReadAllText(Path.Combine(backup, "a.dll")));
            Assert.False(File.Exists(Path.Combine(backup, "same.txt")));           // same MD5: not downloaded again
            Assert.Equal("1.0.1.0", Sql("select appVer from apps where appId = 1"));
            Assert.Contains("更新完成。", Log());
        }

        [Fact]
        public void FailedDownloadRollsBackAndReportsTheFailure()
        {
            Run("Launcher.exe", 60000);
            Write(Till, "Templates/Bill.xml", "old bill");
            Publish("pos/release/1.0.1.0", "a.dll", "new a", "Templates/Bill.xml", "new bill");
            FilesXml("pos/release/1.0.1.0", "a.dll", "Templates/Bill.xml", "gone.dll");   // gone.dll: listed but not on the server

            // In a window, the updater stays open on a failure: stop it once it has said so.
            Run("updater.exe -appid 1 -app pos -channel release -target 1.0.1.0", 60000, () => Log().Contains("更新失败"));

            Assert.Equal("old a", File.ReadAllText(Path.Combine(Till, "a.dll")));
            Assert.Equal("old bill", File.ReadAllText(Path.Combine(Till, "Templates", "Bill.xml")));   // a subfolder's file too
            Assert.Equal("1.0.0.0", Sql("select appVer from apps where appId = 1"));
            Assert.Contains("更新失败。", Log());
            Assert.Contains("UpdateApps error!", Log());
        }

        private string Log() => File.Exists(Path.Combine(Till, "updater.log")) ? Read(Path.Combine(Till, "updater.log")) : "";

        private static string Read(string path)
        {
            using (var s = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                return new StreamReader(s).ReadToEnd();
        }

        private static void Write(string dir, string file, string text)
        {
            var path = Path.Combine(dir, file);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }

        /// <summary>Publishes a version folder with the given (file, text) pairs.</summary>
        private void Publish(string version, params string[] files)
        {
            Directory.CreateDirectory(Path.Combine(_dir, "pub", version));
            for (int i = 0; i < files.Length; i += 2)
                Write(Path.Combine(_dir, "pub", version), files[i], files[i + 1]);
        }

        /// <summary>The version's own files.xml, listing these files (the .exe ones to run once).</summary>
        private void FilesXml(string version, params string[] files)
        {
            var dir = Path.Combine(_dir, "pub", version);
            var items = files.Select(f => string.Format(
                "<FfFile><AppId>1</AppId><FilePath>{0}</FilePath><Md5>{1}</Md5><RunOnce>{2}</RunOnce><DownOnce>false</DownOnce><Sort>0</Sort></FfFile>",
                f, File.Exists(Path.Combine(dir, f)) ? BitConverter.ToString(MD5.Create().ComputeHash(File.ReadAllBytes(Path.Combine(dir, f)))).Replace("-", "") : "",
                f.EndsWith(".exe") ? "true" : "false"));
            File.WriteAllText(Path.Combine(dir, "files.xml"), "<ArrayOfFfFile>" + string.Concat(items) + "</ArrayOfFfFile>");
        }

        /// <summary>A small program of the given version that writes its arguments to a file in its working folder.</summary>
        private static void Exe(string path, string version, string note)
        {
            var result = new CSharpCodeProvider().CompileAssemblyFromSource(
                new CompilerParameters { GenerateExecutable = true, OutputAssembly = path },
                "[assembly: System.Reflection.AssemblyInformationalVersion(\"" + version + "\")]" +
                "class P { static void Main(string[] a) { System.IO.File.WriteAllText(\"" + note + "\", string.Join(\" \", a)); } }");
            Assert.Empty(result.Errors);
        }

        /// <summary>Runs the till folder's data.sqlite SQL with the password the code appends; returns the first value.</summary>
        private string Sql(string sql)
        {
            using (var conn = new SQLiteConnection("Data Source=" + Path.Combine(Till, "data.sqlite") + ";Password=DB_PASSWORD_PLACEHOLDER"))
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                return Convert.ToString(cmd.ExecuteScalar());
            }
        }

        /// <summary>Runs a program of the till folder under Mono, there, on a display; returns its output.</summary>
        private string Run(string commandLine, int timeout, Func<bool> stopWhen = null)
        {
            var info = new ProcessStartInfo("mono", commandLine)
            {
                WorkingDirectory = Till, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            };
            info.EnvironmentVariables["DISPLAY"] = _display;
            using (var p = Process.Start(info))
            {
                var output = p.StandardOutput.ReadToEndAsync();
                var error = p.StandardError.ReadToEndAsync();
                var watch = Stopwatch.StartNew();
                while (!p.WaitForExit(200))
                {
                    if (stopWhen != null && stopWhen()) { p.Kill(); p.WaitForExit(); break; }
                    if (watch.ElapsedMilliseconds > timeout) { p.Kill(); throw new TimeoutException(commandLine + "\n" + Log()); }
                }
                return output.Result + error.Result;
            }
        }

        /// <summary>The X display for updater.exe's window: $DISPLAY, or an Xvfb of the tests' own while they run.</summary>
        public sealed class XDisplay : IDisposable
        {
            private readonly Process _xvfb;
            public readonly string Name = Environment.GetEnvironmentVariable("DISPLAY");

            public XDisplay()
            {
                if (!string.IsNullOrEmpty(Name)) return;
                int n = Enumerable.Range(90, 100).First(i => !File.Exists("/tmp/.X" + i + "-lock"));
                _xvfb = Process.Start(new ProcessStartInfo("Xvfb", ":" + n + " -nolisten tcp")
                    { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
                for (int i = 0; i < 50 && !File.Exists("/tmp/.X11-unix/X" + n); i++) Thread.Sleep(100);
                Name = ":" + n;
            }

            public void Dispose()
            {
                if (_xvfb != null && !_xvfb.HasExited) Process.Start("kill", _xvfb.Id.ToString()).WaitForExit();   // TERM: it removes its lock
            }
        }
    }
}
