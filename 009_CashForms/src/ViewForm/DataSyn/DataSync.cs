/*
 * Runs a data synchronisation. Once shown, it checks the network, asks DataSyncSelect which
 * updaters to run, then hands its labels and progress bars to DataSyncComponent and starts
 * SynchronousDataService. _syncing is set at start and cleared by OnSyncCompleted. OnFormClosing
 * uses it to cancel every close, including Esc and the close button, until the sync finishes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cash.Configuration;
using Cash.Core.Sync;
using Cash.Forms.Common;
using Cash.Net;
using NLog;

namespace Cash.Forms.ViewForm.DataSyn
{
    /// <summary>
    /// 数据同步：在 DataSyncSelect 中选择同步内容，再用 DataSyncComponent 显示同步进度。
    /// </summary>
    public partial class DataSync : BlackBackForm
    {
        private readonly Logger _logger = LogManager.GetCurrentClassLogger();

        private bool _syncing;

        public DataSync()
        {
            InitializeComponent();
            // Work starts on Shown, so both message boxes and the selection dialog have this
            // visible form as owner.
            this.Shown += OnDataSyncShown;
        }

        private void OnDataSyncShown(object sender, EventArgs e)
        {
            if (!NetworkService.IsOnline)
            {
                MessageBox.Show("网络未连接，不能同步数据！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Close();
                return;
            }
            var select = new DataSyncSelect();
            // Cancelling the selection closes the form without syncing.
            if (select.ShowDialog(this) != DialogResult.OK)
            {
                Close();
                return;
            }
            StartSync(select.Updaters);
        }

        private void StartSync(List<string> updaters)
        {
            _syncing = true;
            btn_Close.Enabled = false;
            var syncService = new SynchronousDataService();
            // The component is wired and initialised before SyncData is called, so it is in place
            // for the first progress report. SyncCompletedAction is how completion gets back to
            // this form.
            new DataSyncComponent(this, lbl_SyncTitle, bar_Updates, lbl_ItemTitle, bar_Items, syncService, updaters)
            {
                SyncCompletedAction = OnSyncCompleted
            }.Init();
            _logger.Info("开始同步数据：" + string.Join(",", updaters));
            syncService.SyncData(GlobalState.CurrentPharmacy.ChainType, false, updaters);
        }

        private void OnSyncCompleted()
        {
            _syncing = false;
            btn_Close.Enabled = true;
            // 通知主窗体重建各服务的缓存
            FormManager.SendMessage(MessageType.SyncDataCompleted);
        }

        private void OnCloseClick(object sender, EventArgs e)
        {
            // Close still goes through OnFormClosing, so while a sync runs it has no effect.
            Close();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // 同步中不能关闭
            e.Cancel = _syncing;
            base.OnFormClosing(e);
        }

        protected override void InitHotKeys()
        {
            base.InitHotKeys();
            RegisterHotKey(Keys.None, Keys.Escape, () =>
            {
                Close();
                return true;
            });
        }
    }
}
