/*
 * Lets the user pick a previously used server or type a new host, then saves it and makes it the
 * current server. The combo is filled once in the constructor. Submitting a non-empty address
 * persists it, updates AppConfig and closes with OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Cash.Configuration;
using Cash.Forms.Common;
using NLog;

namespace Cash.Forms.ViewForm.SystemSetting
{
    /// <summary>
    /// 服务器设置：从用过的服务器中选择或输入新的地址（主机[:端口]），保存到 t_servers 并设为当前服务器。
    /// </summary>
    public partial class ServerSetting : BlackBackForm
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        public ServerSetting()
        {
            InitializeComponent();
            var servers = ConfigSettingService.GetAllUsedHost();
            cmb_server.Items.AddRange(servers.Select(i => (object)i.Host).ToArray());
            // Prefers the host flagged as selected, and falls back to AppConfig.CurrentServer when
            // none is.
            cmb_server.Text = servers.FirstOrDefault(i => i.IsSelected)?.Host ?? AppConfig.CurrentServer;
        }

        private void OnSubmitClick(object sender, EventArgs e)
        {
            var server = cmb_server.Text.Trim();
            if (string.IsNullOrEmpty(server))
            {
                MessageBox.Show("请输入服务器地址");
                cmb_server.Focus();
                return;
            }
            // Saved before AppConfig is updated, then logged; an empty or whitespace-only entry
            // never reaches this point.
            ConfigSettingService.SaveServerHost(server);
            AppConfig.CurrentServer = server;
            Logger.Info("服务器设置为：{0}", server);
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void InitHotKeys()
        {
            base.InitHotKeys();
            RegisterHotKey(Keys.None, Keys.Enter, () =>
            {
                OnSubmitClick(btn_Ok, null);
                return true;
            });
            RegisterHotKey(Keys.None, Keys.Escape, () =>
            {
                // Closes without setting DialogResult to OK and without saving.
                Close();
                return true;
            });
        }
    }
}
