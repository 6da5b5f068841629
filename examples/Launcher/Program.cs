// Example: what the launcher does with 007's UpdateEngine. Run it in the till's folder (bin/).
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using com.ixbenex.launcher.engines;
using Options = ixbenex.updater.engines.Options;

namespace Launcher
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // First start: register the till (gsp_pos.exe and its version) in data.sqlite.
            if (!Options.IsInited && !UpdateEngine.ScanPos(Application.StartupPath))
                Console.WriteLine("gsp_pos.exe not found in " + Application.StartupPath);

            // A newer launcher: updater.exe replaces it (its window shows the progress), and the launcher ends.
            UpdateEngine.CheckSelf();
            if (UpdateEngine.Updateself)
                return;

            // A newer till: updater.exe -appid 1 -app pos ... -pipe <name> updates it and reports through the pipe.
            try
            {
                UpdateEngine.CheckUpdate();
                Thread.Sleep(3000);
                while (!UpdateEngine.AllSubExit)
                    Thread.Sleep(500);
            }
            catch (PlatformNotSupportedException e)
            {
                // Mono: no message-mode named pipes. Update the till with updater.exe started by itself.
                Console.WriteLine("Till update check skipped: " + e.Message);
            }

            Process.Start(Path.Combine(Application.StartupPath, "gsp_pos.exe"), "-s 1");
        }
    }
}
