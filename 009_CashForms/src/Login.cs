/*
 * Runs the cashier sign-in window. On load it fills the account list and, when a signed-in user is
 * stored, locks the account to the one picked in a SignUser dialog. The login button passes the
 * credentials to AuthService. On success it either syncs data online, with a completion callback
 * finishing the login, or finishes at once through InitLoginMustInfo. IsLoging blocks a second
 * attempt while one is running. The caller learns the outcome from DialogResult: OK means logged
 * in, and closing any other way yields Abort.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Cash.Forms.Common;
using Cash.Entity;
using Cash.Entity.Enum;
using Cash.Forms.Resources;
using Cash.Forms.Logic.User;
using Cash.Core.User;
using Cash.Configuration;
using Cash.Forms.ViewForm.SystemSetting;
using Cash.Core.Sys;
using Cash.Forms.Logic.Sys;
using NLog;
using Cash.Net;
using Cash.Core.Pharmacy;
using Cash.Core.Sync;
using Cash.Forms.ViewForm.DataSyn;
using Cash.Core.Sales;
using Cash.Util;

namespace Cash.Forms
{
    public partial class Login : FormBase
    {

        /// <summary>
        /// Keeps a reference to p_Sync so the panel can be put back after RefreshSyncState removes
        /// it from p_bottom.
        /// </summary>
        Panel _syncPanel;
        /// <summary>
        /// Counts failed attempts; the third failure exits the application.
        /// </summary>
        private int _loginTimes;
        private bool _isLoging;
        /// <summary>
        /// Re-entry guard for login, which both the button and the Enter hotkey can start; the
        /// setter also swaps the button caption.
        /// </summary>
        private bool IsLoging
        {
            get { return _isLoging; }
            set
            {
                _isLoging = value;
                loginBtn.Text = value ? "登录中…" : "登录";
            }
        }
        public Login()
        {
            InitializeComponent();
            // Starts with the sync panel hidden, so the window opens 42 pixels shorter than
            // designed.
            RefreshSyncState(false);
        }

        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        
        /// <summary>
        /// Hiding and showing must alternate, because each call shifts the heights by 42; the login
        /// handler checks Contains before showing. With the designed height of 75, p_bottom goes to
        /// 33 when hidden and back to 75 when shown.
        /// </summary>
        private void RefreshSyncState(bool show)
        {
            _syncPanel = p_Sync;
            if (!show)
            {
                p_bottom.Controls.Remove(_syncPanel);
                p_bottom.Height -= 42;
                Height -= 42;
            }
            else
            {
                var infoPanel = p_info;
                // Clears and re-adds both docked panels so the info strip and the sync strip get
                // their docking order again.
                p_bottom.Controls.Clear();
                p_bottom.Controls.Add(infoPanel);
                p_bottom.Controls.Add(_syncPanel);
                p_bottom.Height += 42;
                Height += 42;
            }
        }
        #region 界面事件
        /// <summary>
        /// 登录窗口加载时触发
        /// </summary>
        private void OnLoginWindowLoaded(object sender, EventArgs e)
        {
            InitSoftVersion();
            lbl_SyncTitle.Text = "";
            var users = UserService.GetLoginUsers();
            cmb_username.DataSource = users;
            // A non-empty stored LoginUser value for id 0 means a user is already signed in, so
            // the account cannot be chosen freely.
            if (!string.IsNullOrEmpty(SystemService.GetSystemValue("LoginUser", 0)))
            {
                SignUser signUser = new SignUser();
                signUser.ShowDialog();
                // Closing the SignUser dialog without a choice exits the application.
                if (string.IsNullOrEmpty(signUser.SelUser))
                {
                    Application.Exit();
                    return;
                }
                // SelUser is split on '|', and its first segment is used as the account name.
                var userName = signUser.SelUser.Split('|').First();
                cmb_username.Text = userName;
                // A disabled account box marks a later login, not a first one; the login handler
                // and InitLoginMustInfo both read Enabled for that.
                cmb_username.Enabled = false;
                txt_pwd.Focus();
            }
            else
            {
                if (string.IsNullOrEmpty(cmb_username.Text))
                {
                    cmb_username.Focus();//焦点移动到用户名输入框
                }
                else
                {
                    // When binding put a name into the combo box, the caret starts in the password
                    // box.
                    ActiveControl = txt_pwd;//焦点直接移动到密码输入框
                }
            }
        }


        /// <summary>
        /// 初始化软件版本
        /// </summary>
        private void InitSoftVersion()
        {
           var version = GetType().Assembly.GetName().Version;
           // Replaces the designer's placeholder text with the running assembly's version.
           lbl_version.Text = "V" + version.ToString();
        }

        /// <summary>
        /// 处理用户输入成功后关闭登录窗口后的逻辑
        /// 1.如果用户输入登录窗口时未点登录按钮，而是直接点右上角的关闭按钮，;则退出;
        /// 2.如果上层调用调用ShowDialog方法时 DialogResult为DialogResult.Cancel,也退出应用程序
        /// </summary>
        private void OnLoginFormClosed(object sender, FormClosedEventArgs e)
        {
            // Turns None and Cancel into Abort, while OK set by InitLoginMustInfo passes through
            // unchanged.
            if (DialogResult == DialogResult.None)
            {
                DialogResult = DialogResult.Abort;
            }
            else if (DialogResult == DialogResult.Cancel)
            {
                DialogResult = DialogResult.Abort;
            }
        }

        /// <summary>
        /// 登录事件
        /// </summary>
        private void OnLoginBtnClicked(object sender, EventArgs e)
        {
            if (IsLoging)
                return;
            bool isSyned = false;
            var username = cmb_username.Text.Trim();
            var password = txt_pwd.Text.Trim();
            bool isFirstLogin = cmb_username.Enabled;
            if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password))
            {
                MessageBox.Show(CashResource.UserAndPwdError);
                return;
            }
            try
            {
                IsLoging = true;
                var result = AuthService.Login(username, password, isFirstLogin);
                // Only Success and Complement go on; every other result counts as a failure.
                if ((result != LoginResult.Success && result != LoginResult.Complement))
                {
                    LoginFailureProcess(result, username);
                }
                else
                {
                    if (result == LoginResult.Complement)
                    {
                        // For Complement the user must confirm. IsComplement becomes true only
                        // when setting the local clock to server time fails, and the current local
                        // time is then recorded. Answering No cancels the login.
                        if (MessageBox.Show(CashResource.ResourceManager.GetString(result.ToString()), Properties.Resources.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            GlobalState.IsComplement = !SystemDateTimeService.SetSysTime(ServiceTime.Now);
                            if (GlobalState.IsComplement)
                            {
                                GlobalState.ComplementDate = DateTime.Now;
                            }
                        }
                        else
                        {
                            IsLoging = false;
                            return;
                        }
                    }
                    // Online with automatic sync: the pharmacy is fetched online, and a missing
                    // pharmacy or Id 0 stops the login.
                    if (NetworkService.IsOnline&&!AppConfig.IsManuallySyn)
                    {
                        if (!p_bottom.Controls.Contains(_syncPanel))
                            RefreshSyncState(true);
                        GlobalState.CurrentPharmacy = PharmacyService.GetPharmacyByUserNameOnline(username);
                        if (GlobalState.CurrentPharmacy == null || GlobalState.CurrentPharmacy.Id == 0)
                        {
                            IsLoging = false;
                            return;
                        }
                        SynchronousDataService syncService = new SynchronousDataService();
                        var completedProcess = GetCompletedProcess();
                        // SyncCompletedAction finishes the login and ExceptionAction clears the
                        // busy flag.
                        new DataSyncComponent(this, lbl_SyncTitle, bar_updates, null, null, syncService){SyncCompletedAction = completedProcess,ExceptionAction = () => IsLoging = false}.Init();
                        syncService.SyncData(GlobalState.CurrentPharmacy.ChainType, false, null);
                        // Tells the finally block to leave IsLoging set, because the sync
                        // callbacks clear it.
                        isSyned = true;
                    }
                    else
                    {
                        // Offline or manual sync: the login finishes at once, with no sync panel.
                        GlobalState.CurrentPharmacy = PharmacyService.GetPharmacyByUserName(username);
                        InitLoginMustInfo(username);
                    }
                    //检查加盟商E店通配置
                    string msg;
                    // Runs on both paths; on the sync path it runs after SyncData returns.
                    GlobalState.IsEvip = EvipService.GetPharmacyInfo(out msg);
                }
            }
            catch (Exception ex)
            {
                IsLoging = false;
                // Only the innermost exception is logged and shown.
                while (ex.InnerException != null)
                    ex = ex.InnerException;
                Logger.Error(CashResource.ExceptionStrFormat, "用户登录时异常", ex.Message, ex.StackTrace);
                MessageBox.Show("Exception: " + ex.StackTrace, ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The flag stays set only when an online sync was started.
                if (!NetworkService.IsOnline || !isSyned)
                    IsLoging = false;
            }
        }

        private Action GetCompletedProcess()
        {
            // The account name is read from the combo box when the action runs, not when it is
            // built.
            var completedProcess = new Action(() =>
            {
                try
                {
                    InitLoginMustInfo(cmb_username.Text.Trim());
                }
                catch (Exception ex)
                {
                    while (ex.InnerException != null)
                        ex = ex.InnerException;
                    Logger.Error(CashResource.ExceptionStrFormat, "用户登录时异常", ex.Message, ex.StackTrace);
                    MessageBox.Show("Exception: " + ex.StackTrace, ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    IsLoging = false;
                }
            });
            return completedProcess;
        }

        /// <summary>
        /// 组装用户登录必要信息
        /// </summary>
        /// <param name="username"></param>
        private void InitLoginMustInfo(string username)
        {
            // Sets the current user, records the shift start and login time, then closes the
            // window with OK.
            GlobalState.CurrentUser = UserService.GetUser(username);
            if (AppConfig.ForceChange)
            {
                //收银员第一次登录 设置系统登录
                if (cmb_username.Enabled)
                {
                    DateTime start = ServiceTime.Now;
                    AuthService.SetLoginUser(GlobalState.CurrentPharmacy.Id, GlobalState.CurrentUser.UserName,
                       start);
                    GlobalState.UserShiftWorkStart = ServiceTime.Now;
                }
                else
                {
                    // On a later login the shift start is parsed from the text after the last '|'
                    // in the pharmacy's stored LoginUser value.
                    GlobalState.UserShiftWorkStart =
                        Convert.ToDateTime(SystemService.GetSystemValue("LoginUser", GlobalState.CurrentPharmacy.Id)
                            .Split('|').Last());
                }
            }
            #region 最近一次登录时间
            GlobalState.UserLoginTime = ServiceTime.Now;
            Logger.Info("用户:{0}登录系统！\t 登录时间:{1}", username, ServiceTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            UserService.SaveUserLoginInfo(username, GlobalState.CurrentPharmacy.Id, GlobalState.UserLoginTime);
            #endregion
            Close();
            DialogResult = DialogResult.OK;
        }
        #endregion

        protected override void InitHotKeys()
        {
            base.InitHotKeys();
            // Enter in the account box moves to the password box, and Enter in the password box
            // starts a login; returning false leaves the key unhandled elsewhere.
            RegisterHotKey(Keys.None, Keys.Enter, () =>
            {
                if (cmb_username.ContainsFocus)
                {
                    txt_pwd.Focus();
                    return true;
                }
                else if (txt_pwd.ContainsFocus)
                {
                    OnLoginBtnClicked(null, null);
                    return true;
                }
                return false;
            });
        }

        /// <summary>
        /// 处理登录失败后的逻辑
        /// </summary>
        /// <param name="result">登录结果</param>
        /// <param name="username">操作员用户名</param>
        private void LoginFailureProcess(LoginResult result, string username)
        {
            _loginTimes++;
            var warning = CashResource.ResourceManager.GetString(result.ToString());
            // The HadLogined message template takes the account name.
            if (result == LoginResult.HadLogined)
                warning = string.Format(warning, username);
            MessageBox.Show(warning);
            // The counter is never reset, so any three failures in one window exit the
            // application.
            if (_loginTimes >= 3)
            {
                Logger.Info("用户{0}登录系统超过3次，强制退出！", username);
                Application.Exit();
            }
        }

        /// <summary>
        /// Opens the server settings dialog, owned by this window; the header's settings button
        /// triggers it.
        /// </summary>
        private void OnSettingClick()
        {
            ServerSetting svSetForm = new ServerSetting();

            svSetForm.ShowDialog(this);
        }
    }
}
