/*
 * Popup menu whose two buttons each carry a form type in their Tag. A click stores that type in
 * TargetType, closes the menu and then raises ClickedEvent, so the subscriber can open the chosen
 * form, for example through ButtonProc. The menu also closes when it loses activation or on
 * Escape. The _closing flag stops the Deactivate handler from calling Close a second time while a
 * close is already running.
 */
using System;
using System.Windows.Forms;
using Cash.Forms.Common;

namespace Cash.Forms.ViewForm.SystemSetting
{
    /// <summary>
    /// 主窗体设置按钮弹出的菜单：选中一项后关闭，并通过 ClickedEvent 让主窗体打开 TargetType 对应的窗体。
    /// </summary>
    public partial class SystemSettingMenu : BlackBackForm
    {
        /// <summary>
        /// 点击菜单项后触发
        /// </summary>
        public event Action<SystemSettingMenu> ClickedEvent;

        /// <summary>
        /// 选中的窗体类型
        /// </summary>
        public Type TargetType { get; private set; }

        public SystemSettingMenu()
        {
            InitializeComponent();
            // OnMenuClick reads these Tags back, so a new menu item needs a Type in its Tag and
            // the OnMenuClick handler.
            btn_SystemSettings.Tag = typeof(SystemSettings);
            btn_About.Tag = typeof(About);
            // 点到菜单以外的地方即关闭
            this.Deactivate += (s, e) =>
            {
                // Closing the form can itself deactivate it, so without this check Close would be
                // called again from inside the closing sequence.
                if (!_closing)
                    Close();
            };
        }

        private bool _closing;

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            _closing = true;
            base.OnFormClosing(e);
        }

        private void OnMenuClick(object sender, EventArgs e)
        {
            // A sender with no Type in its Tag leaves TargetType null, and subscribers receive
            // that null.
            TargetType = (sender as Control)?.Tag as Type;
            Close();
            // The event is raised only after Close, so handlers read TargetType from a menu that
            // is already closing.
            ClickedEvent?.Invoke(this);
        }

        /// <summary>
        /// 以 owner 为父窗体显示 formType 对应的对话框
        /// </summary>
        public DialogResult ButtonProc(Type formType, IWin32Window owner)
        {
            // formType must derive from Form and have a public parameterless constructor, or the
            // creation or the cast throws; the dialog is disposed once ShowDialog returns.
            using (var form = (Form)Activator.CreateInstance(formType))
            {
                return form.ShowDialog(owner);
            }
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
