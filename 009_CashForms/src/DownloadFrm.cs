/*
 * Shows the download of the framework setup. The constructor routes the SystemEnvironmentService
 * events to label and progress bar updates. Shown starts a background thread that downloads the
 * file, runs the setup and then closes the form. The events may fire on that thread, so each
 * handler marshals through BeginInvoke.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Cash.Core.SysEnv;

namespace Cash.Forms
{
    /// <summary>
    /// 下载并启动 .NET Framework 2.0 SP1 安装程序（SystemEnvironmentService 检查系统环境不满足时）。
    /// </summary>
    public partial class DownloadFrm : Form
    {
        private readonly SystemEnvironmentService _service = new SystemEnvironmentService();

        public DownloadFrm()
        {
            InitializeComponent();
            _service.DownloadStartEvent += name => BeginInvoke(new Action(() => lbl_info.Text = $"正在下载{name}…"));
            _service.DownloadProgressEvent += value => BeginInvoke(new Action(() =>
            {
                // Clamped to 0–100 for the bar: 100.4 sets the bar to 100, while the label still
                // reads 100.40%.
                bar_progress.Value = (int)Math.Max(0, Math.Min(100, value));
                lbl_percent.Text = $"{value:0.00}%";
            }));
            _service.DownloadCompleteEvent += name => BeginInvoke(new Action(() => lbl_info.Text = $"{name}下载完成，正在启动安装程序…"));
            Shown += (sender, e) => new Thread(Download) { IsBackground = true }.Start();
        }

        private void Download()
        {
            try
            {
                _service.DownloadFrameworkSetupFile();
                SystemEnvironmentService.SetupNetFramework();
                // Runs only after SetupNetFramework returns.
                BeginInvoke(new Action(Close));
            }
            catch (DownloadFileException ex)
            {
                // A download error is shown in a message box owned by this form, and the form
                // closes after the message box is dismissed.
                BeginInvoke(new Action(() =>
                {
                    MessageBox.Show(this, ex.Message);
                    Close();
                }));
            }
        }
    }
}
