/*
 * Starts the cash point-of-sale desktop app. It accepts only a launcher-style command line and
 * allows one running instance through a named mutex. It then sets up logging, global exception
 * dialogs and an exit-time database backup before showing the main form. If the environment check
 * fails, it offers a download form instead and quits. The mutex taken in IsAlreadyRunning is kept
 * in a static field and released after the main form's message loop ends.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Cash.Configuration;
using Cash.Core.SysEnv;
using Cash.Forms.ViewForm.MoreFunctions;
using Cash.Util;
using NLog;
using LogManager = NLog.LogManager;

namespace Cash.Forms
{
	internal static class Program
	{
		private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
		private static Mutex _mutex;

		public static bool ExceptionExit { get; set; }

		[STAThread]
        private static void Main(string[] args)
        {
            Logger.Info("Cash启动入参：" + string.Join(",", args));
            var argsList = args.ToList();
            // Startup requires "-s" immediately followed by "1", as in "-s 1 -lv 2"; any other
            // command line shows a notice and quits.
            if (argsList.Count == 0 || argsList.All(i => i != "-s") || argsList[argsList.IndexOf("-s") + 1] != "1")
            {
                MessageBox.Show("请使用复方启动器打开程序。");
                Application.Exit();
                return;
            }
            if (argsList.Any(i => i == "-lv")) //指定启动器版本
            {
                // The launcher version is the argument right after "-lv".
                GlobalState.LauncherVersion = argsList[argsList.IndexOf("-lv") + 1];
            }
            Logger.Info($"Launcher Version : {GlobalState.LauncherVersion}");
            if (IsAlreadyRunning())
            {
                MessageBox.Show("复方POS程序已经启动！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Application.Exit();
                return;
            }
            LogManager.Configuration = new NLog.Config.XmlLoggingConfiguration("NLog.config");
            // CatchException sends UI-thread exceptions to ThreadException instead of ending the
            // process, so both handlers below show ExceptionFrm.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            SqlDictionary.Init();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ApplicationExit += OnApplicationExit;

            if (!SystemEnvironmentService.CheckEnvironmentIsOk())
            {
                if (MessageBox.Show("当前系统环境需要安装.NET Framework 2.0 SP1程序才能正常启动。是否立即下载安装？",
                        "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    try
                    {
                        Application.Run(new DownloadFrm());
                    }
                    catch (DownloadFileException ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                Application.Exit();
                return;
            }
            // This runs on a background thread, so the endless collection loop does not keep the
            // process alive after the message loop ends.
            new Thread(ApplicationGc) { IsBackground = true }.Start();
            var mainFrm = new MainForm();
            // MainForm can be disposed during construction; in that case the app exits without
            // running a message loop.
            if (mainFrm.IsDisposed)
            {
                Application.Exit();
            }
            else
            {
                Application.Run(mainFrm);
            }
            _mutex?.ReleaseMutex();
        }
        private static void ApplicationGc()
		{
			while (true)
			{
				GC.Collect();
				Thread.Sleep(500);
			}
		}

		private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			// If the exception object is not an Exception, the as cast turns it into null.
			var frm = new ExceptionFrm(e.ExceptionObject as Exception);
			frm.ShowDialog();
		}
	

		private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
		{
            var frm = new ExceptionFrm(e.Exception);
			frm.ShowDialog();
		}

		private static bool IsAlreadyRunning()
		{
			bool createNew;
			// The first instance creates and owns the named mutex; later instances get createNew
			// as false and report that the app is already running.
			var mutex = new Mutex(true, "CashApp", out createNew);
			if (createNew)
			{
				_mutex = mutex;
			}
			return !createNew;
		}

		/// <summary>
		///     程序结束
		/// </summary>
		private static void OnApplicationExit(object sender, EventArgs e)
		{
			// Backs up only when AutoBackup is on and a logged-in user has a positive Id; a null
			// user makes the comparison false, so it returns.
			if (!AppConfig.AutoBackup || !(GlobalState.CurrentUser?.Id > 0))
				return;
			try
			{
				string path = AppConfig.BackDbPath;
				// If the configured backup directory does not exist, it falls back to a backups
				// folder under the base directory, created if needed.
				if (!System.IO.Directory.Exists(path))
				{
					path = AppDomain.CurrentDomain.BaseDirectory + "backups";
					if (!System.IO.Directory.Exists(path))
					{
						System.IO.Directory.CreateDirectory(path);
					}
				}
				var backupFrm = new BackupAndRestore();
				backupFrm.OnBackupDb(path, true);
			}
			catch (Exception ex)
			{
				// Failures are only logged, so shutdown continues.
				Logger.Error(string.Format("自动备份数据库异常！"+" " + " Message：{0} " + " StackTrace:{1}", ex.Message, ex.StackTrace));
			}
		}
	}
}
