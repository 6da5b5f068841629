/*
 * Full-screen, topmost lock form shared through Instance, which builds a new one once the previous
 * one was disposed. Unlock checks the typed password for the current user and records the outcome
 * in _unlocked. OnFormClosing reads that flag: a user close is cancelled until a check has passed,
 * and any close that goes through clears the flag so the next showing starts locked. The unlock
 * button and Enter both run OnUnlockClick.
 */
using System;
using System.Windows.Forms;
using Cash.Configuration;
using Cash.Core.User;
using Cash.Entity.Enum;
using Cash.Forms.Common;
using NLog;

namespace Cash.Forms.ViewForm.Sell.HoyKeyResponse
{
    /// <summary>
    /// 锁屏（F6）：盖住整个屏幕，只有当前收银员的密码能解锁。全程序共用一个实例。
    /// </summary>
    public partial class Screensaver : BlackBackForm
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        private static Screensaver _instance;

        private bool _unlocked;

        private Screensaver()
        {
            InitializeComponent();
        }

        public static Screensaver Instance()
        {
            // A disposed form cannot be shown again, so it is replaced rather than returned.
            if (_instance == null || _instance.IsDisposed)
            {
                _instance = new Screensaver();
            }
            return _instance;
        }

        /// <summary>
        /// The password is checked against the local user table, as an offline login does.
        /// </summary>
        internal bool Unlock(string password)
        {
            // Any result other than Success leaves the form locked.
            _unlocked = AuthService.LocalUserText(GlobalState.CurrentUser.UserName, password) == LoginResult.Success;
            return _unlocked;
        }

        private void OnUnlockClick(object sender, EventArgs e)
        {
            try
            {
                if (!Unlock(tbPassword.Text))
                {
                    MessageBox.Show("密码错误！", "提示信息");
                    tbPassword.SelectAll();
                    tbPassword.Focus();
                    return;
                }
                // The instance is reused, so the box is cleared before the next lock.
                tbPassword.Text = "";
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "解锁失败");
                MessageBox.Show("解锁失败，错误信息：" + ex.Message, "提示信息");
            }
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the password ends the lock; the next F6 locks again.
            e.Cancel = !_unlocked && e.CloseReason == CloseReason.UserClosing;
            if (!e.Cancel)
            {
                _unlocked = false;
            }
        }

        private void OnResize(object sender, EventArgs e)
        {
            // The password box stays in the middle of whatever screen is covered.
            lTip.Left = (ClientSize.Width - lTip.Width) / 2;
            tbPassword.Left = (ClientSize.Width - tbPassword.Width) / 2;
            btUnlock.Left = (ClientSize.Width - btUnlock.Width) / 2;
            // At the designer's 800 by 600 size, this gives lefts 200, 250 and 346 and tops 240,
            // 280 and 320, the same as the designer's positions.
            lTip.Top = ClientSize.Height / 2 - 60;
            tbPassword.Top = ClientSize.Height / 2 - 20;
            btUnlock.Top = ClientSize.Height / 2 + 20;
        }

        protected override void InitHotKeys()
        {
            base.InitHotKeys();
            // Only Enter is added here; Escape is not mapped to a cancel, unlike in the edit
            // dialogs.
            RegisterHotKey(Keys.None, Keys.Return, () => { OnUnlockClick(null, null); return true; });
        }
    }
}
