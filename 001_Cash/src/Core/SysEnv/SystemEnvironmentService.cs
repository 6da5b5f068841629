/*
 * Checks whether the machine can run the app's framework and can fetch and launch the .NET
 * Framework 2.0 SP1 installer. The checker and launcher are static, while the downloader is an
 * instance method that reports through start, progress and complete events, so callers subscribe
 * before downloading. The downloaded file goes into the application base directory, where the
 * launcher looks for it under the same name.
 */
using System;
using System.Diagnostics;
using Microsoft.Win32;
using System.IO;
using System.Net;
using Cash.Support.Extension;
using NLog;
using System.Windows;

namespace Cash.Core.SysEnv
{
    /// <summary>
    /// 系统环境服务
    /// </summary>
    public class SystemEnvironmentService
    {
        /// <summary>
        /// V2 文件名称
        /// </summary>
        public const string FILE_NAME2 = "NetFx20SP1_x86.exe";

        /// <summary>
        /// V2.0 SP1
        /// </summary>
        public const string F2_SP1_ADDRESS = @"https://download.microsoft.com/download/0/8/c/08c19fa4-4c4f-4ffb-9d6c-150906578c9e/NetFx20SP1_x86.exe";

        /// <summary>
        /// 日志
        /// </summary>
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// 下载进度事件
        /// </summary>
        public event Action<double> DownloadProgressEvent;

        /// <summary>
        /// 下载开始事件
        /// </summary>
        public event Action<string> DownloadStartEvent;

        /// <summary>
        /// 下载完毕事件
        /// </summary>
        public event Action<string> DownloadCompleteEvent;

        /// <summary>
        /// 检查系统环境 是否可以运行基础框架
        /// </summary>
        /// <returns></returns>
        public static bool CheckEnvironmentIsOk()
        {
            //大于等于Vista的直接pass
            if (Environment.OSVersion.Version.Major >= 6)
                return true;

            //.NET框架安装信息不存在时
            if (Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup") == null)
            {
                return false;
            }

            // SP under the v2.0.50727 key holds the installed service pack level; ?. turns a
            // missing key into null instead of throwing.
            var v2 = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v2.0.50727")?.GetValue("SP");
            // Version 2.0 without a service pack (SP 0) fails; SP 1 or later passes.
            return v2 != null && Convert.ToInt32(v2) >= 1;
        }

        /// <summary>
        /// 安装框架
        /// </summary>
        public static void SetupNetFramework(int version=1)
        {
            var fileName = FILE_NAME2;

            if (string.IsNullOrEmpty(fileName))
                return;

            var finalFileName = AppDomain.CurrentDomain.BaseDirectory + "\\" + fileName;

            // If the installer is absent, nothing happens and no error is raised; Process.Start
            // launches it without waiting for setup to finish.
            if (File.Exists(finalFileName))
                Process.Start(new ProcessStartInfo(finalFileName));

        }

        /// <summary>
        /// 下载框架安装文件
        /// </summary>
        public void DownloadFrameworkSetupFile(int version=1)
        {
            var address = F2_SP1_ADDRESS;
            var fileName = FILE_NAME2;

            var finalFileName = AppDomain.CurrentDomain.BaseDirectory + "\\" + fileName;

            // Removes any leftover file, which a failed earlier run can leave half-written because
            // the catch does not delete it.
            if (File.Exists(finalFileName))
                File.Delete(finalFileName);

            try
            {

                // Raised inside try, so an exception from any handler is also wrapped as a
                // DownloadFileException.
                OnDownloadStartEvent(fileName);

                var webRequest = (HttpWebRequest)WebRequest.Create(address);
                var webResponse = (HttpWebResponse)webRequest.GetResponse();
                var totalBytes = webResponse.ContentLength;
                using (var responseStream = webResponse.GetResponseStream())
                {
                    if (responseStream != null)
                    {
                        using (var fileStream = new FileStream(finalFileName, FileMode.Create))
                        {
                            // Each read may return fewer than 16384 bytes, so only bytesRead bytes
                            // are written and counted.
                            var bufferBytes = new byte[16384];

                            int bytesRead;

                            long downBytes = 0;
                            while ((bytesRead = responseStream.Read(bufferBytes, 0, bufferBytes.Length)) > 0)
                            {
                                fileStream.Write(bufferBytes, 0, bytesRead);
                                downBytes += bytesRead;
                                // Multiplying by 1.0 forces floating-point division; with
                                // 2,000,000 total bytes after one full read, 16384 / 2000000 * 100
                                // = 0.8192, reported as 0.82.
                                var downProgressValue = Math.Round(downBytes * 1.0 / totalBytes * 100, 2);
                                OnDownloadProgressEvent(downProgressValue);
                            }
                        }
                    }
                    else
                    {
                        // A null stream is handled like a network error, through the catch below.
                        throw new Exception("获取的响应为空。");
                    }
                }

                // Raised only after the file stream and the response stream have been closed by
                // their using blocks.
                OnDownloadCompleteEvent(fileName);

            }
            catch (Exception ex)
            {
                Logger.Warn($"下载{fileName}失败。失败原因：{ex.Message}");
                // Callers get the cause as the inner exception and a message pointing to the
                // address for a manual download.
                throw new DownloadFileException($"下载文件{fileName}失败！请尝试从{address}手动下载，自行安装。", ex);
            }
        }

        /// <summary>
        /// 下载进度通知
        /// </summary>
        /// <param name="obj"></param>
        protected virtual void OnDownloadProgressEvent(double obj)
        {
            // Copying the delegate to a local first keeps an unsubscribe on another thread from
            // nulling it between the check and the call; the other two notifiers follow the same
            // pattern.
            var handler = DownloadProgressEvent;
            handler?.Invoke(obj);
        }

        /// <summary>
        /// 下载开始通知
        /// </summary>
        /// <param name="obj"></param>
        protected virtual void OnDownloadStartEvent(string obj)
        {
            var handler = DownloadStartEvent;
            handler?.Invoke(obj);
        }

        /// <summary>
        /// 下载完成通知
        /// </summary>
        /// <param name="obj"></param>
        protected virtual void OnDownloadCompleteEvent(string obj)
        {
            var handler = DownloadCompleteEvent;
            handler?.Invoke(obj);
        }
    }
}
