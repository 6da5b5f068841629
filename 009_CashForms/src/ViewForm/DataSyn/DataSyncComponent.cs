/*
 * Mirrors the progress of a SynchronousDataService onto a form's two labels and two progress bars:
 * an overall bar for the whole sync and an optional per-item bar. Init subscribes the handlers to
 * the service's events. Each handler then changes the controls through Form.Invoke. Both labels
 * carry a "(done/total)" prefix that GetTitlePrefix builds, extracts or renumbers. The text after
 * the prefix is swapped for the current item title. The handlers are detached on completion or on
 * a caught exception, and then the public SyncCompletedAction or ExceptionAction callbacks are
 * raised.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cash.Core.Sync;

namespace Cash.Forms.ViewForm.DataSyn
{
    public sealed class DataSyncComponent
    {
        #region 私有

        /// <summary>
        ///     数据同步服务
        /// </summary>
        private readonly SynchronousDataService _syncDataService;

        /// <summary>
        ///     同步数据的窗体
        /// </summary>
        private readonly Form _window;

        /// <summary>
        ///     更新标签
        /// </summary>
        private readonly Label _updaterLabel;

        /// <summary>
        ///     更新进度条
        /// </summary>
        private readonly ProgressBar _updaterBar;

        /// <summary>
        ///     每项更新标签
        /// </summary>
        private readonly Label _itemsLabel;

        /// <summary>
        ///     每项更新进度条
        /// </summary>
        private readonly ProgressBar _itemsBar;

        /// <summary>
        /// Set only by the seven-argument constructor and null otherwise.
        /// </summary>
        private List<string> _updaterNameList = null;

        #endregion

        #region 自定义事件

        /// <summary>
        ///     同步完成后事件
        /// </summary>
        public Action SyncCompletedAction;

        /// <summary>
        ///     发生错误时事件
        /// </summary>
        public Action ExceptionAction;

        #endregion

        #region 构造函数

        /// <summary>
        ///     构造函数
        /// </summary>
        /// <param name="form">窗体</param>
        /// <param name="updaterLabel">更新标签</param>
        /// <param name="updaterBar">更新进度条</param>
        /// <param name="itemsLabel">每项更新标签</param>
        /// <param name="itemsBar">每项更新进度条</param>
        /// <param name="syncServic">数据同步服务</param>
        public DataSyncComponent(Form form, Label updaterLabel, ProgressBar updaterBar,
            Label itemsLabel, ProgressBar itemsBar, SynchronousDataService syncServic)
        {
            _window = form;
            _updaterLabel = updaterLabel;
            _updaterBar = updaterBar;
            _itemsLabel = itemsLabel;
            _itemsBar = itemsBar;
            _syncDataService = syncServic;
        }

        /// <summary>
        /// Chains to the six-argument constructor for the controls and service, then stores the
        /// updater name list.
        /// </summary>
        public DataSyncComponent(Form form, Label updaterLabel, ProgressBar updaterBar,
            Label itemsLabel, ProgressBar itemsBar, SynchronousDataService syncService, List<string> updaters) : this(form, updaterLabel, updaterBar, itemsLabel, itemsBar, syncService)
        {
            _updaterNameList = updaters;
        }

        #endregion

        #region 公开方法

        /// <summary>
        ///     初始化
        /// </summary>
        public void Init()
        {
            // Handlers are attached only here, so nothing is shown until Init has run.
            RegisterProBarEvent(_syncDataService);
        }

        #endregion

        #region 私有方法

        /// <summary>
        ///     注册进度条事件
        /// </summary>
        /// <param name="syncService">数据同步服务</param>
        private void RegisterProBarEvent(SynchronousDataService syncService)
        {
            //开始更新
            syncService.UpdateStart += OnUpdateStart;
            //正在更新
            syncService.Updating += OnUpdating;
            //更新完成
            syncService.UpdateComplete += OnUpdateComplete;
            //子项更新开始
            syncService.UpdateItemStart += OnUpdateItemStrat;
            //子项正在更新
            syncService.UpdatingItem += OnUpdateItemIng;
            //子项更新完成
            syncService.UpdateItemComplete += OnUpdateItemComplete;
            //捕获异常
            syncService.CatchException+= OnCatchException;
        }

        /// <summary>
        ///     取消注册进度条事件
        /// </summary>
        /// <param name="syncService">数据同步服务</param>
        private void DisposeProBarEvent(SynchronousDataService syncService)
        {
            //开始更新
            syncService.UpdateStart -= OnUpdateStart;
            //正在更新
            syncService.Updating -= OnUpdating;
            //更新完成
            syncService.UpdateComplete -= OnUpdateComplete;
            //子项更新开始
            syncService.UpdateItemStart -= OnUpdateItemStrat;
            //子项正在更新
            syncService.UpdatingItem -= OnUpdateItemIng;
            //子项更新完成
            syncService.UpdateItemComplete -= OnUpdateItemComplete;
            //捕获异常
            syncService.CatchException -= OnCatchException;
        }
        /// <summary>
        /// Type 2 returns "(0/num)" and ignores title. Type 1 returns title up to and including the
        /// first ')'. Any other type renumbers that prefix: "(3/10)abc" with num 5 gives prefix
        /// "(3/10)", '/' at 2, Remove(1,1) gives "(/10)", Insert gives "(5/10)". The renumbering
        /// assumes the text starts with '(' and contains ")" and "/". Without ')' the prefix is
        /// empty and Remove gets a negative count and throws.
        /// </summary>
        public string GetTitlePrefix(string title, int num, int type = 0)
        {
            //更新中的
            if (type == 2)
            {
                return String.Format("(0/{0})", num);
            }
            var index = title.IndexOf(')');
            var length = title.Substring(0, index + 1);
            //截取前缀， 这样不用修改前缀， 只返回前缀
            if (type == 1)
            {
                return length;
            }
            //如果修改num的话
            index = length.IndexOf('/');
            length = length.Remove(1, index - 1);
            length = length.Insert(1, num.ToString());
            return length;
        }
        /// <summary>
        ///     开始更新子项
        /// </summary>
        /// <param name="title">子项标题</param>
        /// <param name="count">更新数量</param>
        private void OnUpdateItemStrat(string title, int count)
        {
            // Control changes go through Invoke so they run on the thread that owns the form, and
            // the calling thread waits for them.
            _window.Invoke(new Action(() =>
             {
                 var text = _updaterLabel.Text;
                 // Keeps the overall "(n/total)" prefix and replaces whatever follows it with the
                 // item title.
                 text = GetTitlePrefix(text, 0, 1) + title;
                 _updaterLabel.Text = text;
                // This return leaves only the lambda, after the overall label is already updated.
                // The items label is used unchecked whenever the bar exists.
                if (_itemsBar == null)
                {
                    return;
                }
                 var num = GetTitlePrefix("", count, 2);
                 _itemsLabel.Text = num;
                 _itemsBar.Minimum = 0;
                 // Maximum is set before Value, so zero is inside the range even if an earlier
                 // item left a larger value.
                 _itemsBar.Maximum = count;
                 _itemsBar.Value = 0;
             }));
        }

        /// <summary>
        ///     正在更新子项
        /// </summary>
        /// <param name="index">子项更新位置</param>
        private void OnUpdateItemIng(int index)
        {
            // Checked before Invoke, so with no item bar there is no thread marshalling at all.
            if (_itemsBar == null)
            {
                return;
            }
            _window.Invoke(new Action(() =>
            {
                // ProgressBar throws ArgumentOutOfRangeException if index falls outside 0..count
                // set at item start.
                _itemsBar.Value = index;
                // (0/10)
                _itemsLabel.Text = GetTitlePrefix(_itemsLabel.Text, index);
            }));
        }

        /// <summary>
        ///     子项更新完成
        /// </summary>
        /// <param name="title">子项标题</param>
        private void OnUpdateItemComplete(string title)
        {
            _window.Invoke(new Action(() =>
            {
                _updaterLabel.Text = GetTitlePrefix(_updaterLabel.Text, 0, 1) + title;
            }));
        }

        /// <summary>
        /// 捕获异常
        /// </summary>
        private void OnCatchException(Exception e)
        {
            // Detaches first, outside Invoke, so no further progress events reach these handlers
            // after the failure.
            DisposeProBarEvent(_syncDataService);
            _window.Invoke(new Action(() =>
            {
                //触发发生错误时的自定义事件
                OnExcetion();
                if (_itemsBar != null)
                {
                    _itemsBar.Value = 0;
                }
                _updaterBar.Value = 0;
                // The modal box blocks the UI thread, and so the thread waiting in Invoke, until
                // the user closes it.
                MessageBox.Show(e.Message, "同步数据完成但存在错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _updaterLabel.Text = GetTitlePrefix(_updaterLabel.Text,0,1) + "同步数据失败";
                // Runs OnUpdateComplete from the UI thread, where its Invoke executes directly.
                // The label therefore ends with the completion text rather than the failure text,
                // and SyncCompletedAction fires after ExceptionAction.
                OnUpdateComplete(_syncDataService);

            }));
        }

        /// <summary>
        ///     开始更新
        /// </summary>
        /// <param name="count">更新数量</param>
        private void OnUpdateStart(int count)
        {
            _window.Invoke(new Action(() =>
            {
                // Starts the overall label as "(0/count)" with no title yet, so later handlers
                // always find a prefix to rewrite.
                _updaterLabel.Text = GetTitlePrefix("", count,2);
                _updaterBar.Minimum = 0;
                _updaterBar.Maximum = count;
                _updaterBar.Value = 0;
            }));
        }

        /// <summary>
        ///     正在更新
        /// </summary>
        /// <param name="position">更新位置</param>
        private void OnUpdating(int position)
        {
            _window.Invoke(new Action(() =>
            {
                _updaterBar.Value = position;

                var text = _updaterLabel.Text;
                // Renumbers the prefix and keeps the suffix: "(2/5)Orders" at position 3 becomes
                // "(3/5)" + "Orders".
                var row = GetTitlePrefix(text, position);
                var length = text.IndexOf(')');
                text = row + text.Remove(0, length + 1);
                _updaterLabel.Text = text;
            }));
        }


        /// <summary>
        ///     更新完成
        /// </summary>
        private void OnUpdateComplete(SynchronousDataService service)
        {
            // Detaches the handlers from the stored service and ignores the argument. After an
            // exception this is the second detach.
            DisposeProBarEvent(_syncDataService);
            _window.Invoke(new Action(() =>
            {
                // Keeps the final "(n/total)" prefix so the last count stays visible beside the
                // completion text.
                var text = GetTitlePrefix(_updaterLabel.Text, 0, 1) + "数据同步完成";
                _updaterLabel.Text = text;
                //触发同步完成时的自定义事件
                OnSyncCompleted();
            }));
        }

        /// <summary>
        ///     触发同步完成时的事件
        /// </summary>
        private void OnSyncCompleted()
        {
            // Public field, so callers may assign or replace it. It is invoked only when set.
            if (SyncCompletedAction != null)
                SyncCompletedAction();
        }

        /// <summary>
        ///     触发发生错误时的自定义事件
        /// </summary>
        private void OnExcetion()
        {
            // Raised from inside the UI-thread delegate, before the bars are reset and the message
            // box shows.
            if (ExceptionAction != null)
                ExceptionAction();
        }

        #endregion
    }
}
