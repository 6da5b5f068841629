/*
 * Hands a pending update to the external updater program and then ends the running application.
 * Start first checks that an update URL exists and that the updater executable sits in the
 * application folder. It then builds four space-separated positional arguments: download URL
 * without its query string, proxy server, proxy port and target version, with -1 for any value
 * that is not available. Finally it launches the updater through the shell and kills its own
 * process.
 */
using Cash.Common.Global;
using Cash.Core.OutApi.Resit.Res;
using Cash.Helper;
using Cash.Model.PCModel;
using System;
using System.Diagnostics;
using System.IO;

namespace Cash.Core.Setting
{
    /// <summary>
    /// 升级子进程
    /// </summary>
    public class Upgrade
    {
        private readonly UpdateInfoModel updateInfo;

        /// <summary>
        /// 升级子进程
        /// 更新程序路径
        /// </summary>
        private readonly string updateExePath = AppDomain.CurrentDomain.BaseDirectory + "Cash.Update.exe";

        public Upgrade(UpdateInfoModel updateInfo)
        {
            this.updateInfo = updateInfo;
        }

        public void Start()
        {
            #region 安全验证
            if (string.IsNullOrEmpty(updateInfo.url))
            {
                return;
            }

            if (!File.Exists(updateExePath))
            {
                return;
            }
            #endregion

            #region 第一个参数，下载地址
            //参数1：下载路径
            Process process = new Process();
            process.StartInfo.FileName = updateExePath;

            // -1 is the value the updater receives for an absent setting, which keeps the argument
            // positions fixed.
            string url = "-1";
            string proxy_server = "-1";
            string proxy_server_port = "-1";
            string version = "-1";
            //获取下载地址
            if (updateInfo.url.Contains("?"))
            {
                // Everything from the first question mark on is dropped, so a URL ending in
                // a.zip?t=1 is passed on as ending in a.zip.
                url = updateInfo.url.Split('?')[0];
            }
            else
            {
                url = updateInfo.url;
            }
            #endregion

            //是否支持自动代理服务
            bool oil = GlobalData.Network_agent;
            if (oil)
            {
                // Proxy settings are passed only as a pair; if either one is empty, both stay -1.
                if (!string.IsNullOrEmpty(GlobalData.Proxy_server) && !string.IsNullOrEmpty(GlobalData.Proxy_server_port))
                {
                    proxy_server = GlobalData.Proxy_server;
                    proxy_server_port = GlobalData.Proxy_server_port;
                }
            }

            //版本号参数
            if (!string.IsNullOrEmpty(updateInfo.update_version))
            {
                version = updateInfo.update_version;
            }

            process.StartInfo.Arguments = $"{url} {proxy_server} {proxy_server_port} {version}";
            process.StartInfo.UseShellExecute = true;
            // Right after the updater starts, the current process is killed, so it ends without a
            // normal shutdown and nothing after this runs.
            process.Start();
            //结束升级主程序
            Process.GetCurrentProcess().Kill();
        }
    }
}
