/*
 * Asks a second user for a user name and password and checks them against the local user table and
 * the role implied by the dialog title. On success, that user's id and full name are stamped onto
 * the shared current sales order. Authorize holds the checks and returns a refusal message, or
 * null when authorised. The confirm button and Enter both go through OnSubmitClick, which closes
 * with OK only when Authorize returns null.
 */
using System;
using System.Windows.Forms;
using Cash.Core.Sales;
using Cash.Core.User;
using Cash.Entity;
using Cash.Entity.Enum;
using Cash.Forms.Common;
using NLog;

namespace Cash.Forms.ViewForm.Sell
{
    /// <summary>
    /// 用户验证：第二个用户输入用户名和密码授权。标题"处方审核人"要求处方审核（收方）岗，
    /// 通过后记为单据的审核人；标题为空时要求质量负责人，通过后记为单据的质量负责人。
    /// </summary>
    public partial class UserAuth : BlackBackForm
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Compared exactly with 处方审核人; any other value, empty or not, selects the quality-manager
        /// check and fields.
        /// </summary>
        private readonly string _title;

        public UserAuth(string title)
        {
            InitializeComponent();
            _title = title;
            // An empty title shows 质量负责人 in the header.
            formHead1.Title = "    " + (string.IsNullOrEmpty(title) ? "质量负责人" : title) + "验证";
        }

        /// <summary>
        /// Checks the user against the local user table, then the role the title asks for, and
        /// stamps the current order. Returns the refusal, or null when authorised.
        /// </summary>
        internal string Authorize(string userName, string password)
        {
            if (string.IsNullOrEmpty(userName.Trim()))
            {
                return "请输入用户名！";
            }
            // The user name is trimmed for both lookups, but the password is passed as typed.
            LoginResult result = AuthService.LocalUserText(userName.Trim(), password);
            if (result != LoginResult.Success)
            {
                // A failed login returns the description of its LoginResult value as the refusal.
                return result.FindDescription();
            }
            User user = UserService.GetUser(userName.Trim());
            if (_title == "处方审核人")
            {
                if (!UserService.GetCFSF(user.Id))
                {
                    return "该用户不是处方审核人，不能审核！";
                }
                // The user id is stored on the order as text.
                SalesService.CurrentOrder.AuditUserId = user.Id.ToString();
                SalesService.CurrentOrder.AuditUserName = user.FullName;
            }
            else
            {
                if (!UserService.GetZLFZ(user.Id))
                {
                    return "该用户不是质量负责人，不能审核！";
                }
                SalesService.CurrentOrder.QualityUserId = user.Id.ToString();
                SalesService.CurrentOrder.QualityUserName = user.FullName;
            }
            return null;
        }

        private void OnSubmitClick(object sender, EventArgs e)
        {
            try
            {
                string message = Authorize(tbUserName.Text, tbPassword.Text);
                if (message != null)
                {
                    MessageBox.Show(message, "提示信息");
                    // On refusal the password is selected and focused so it can be retyped
                    // straight away.
                    tbPassword.SelectAll();
                    tbPassword.Focus();
                    return;
                }
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and shown, and the dialog stays open.
                Logger.Error(ex, "用户验证出错");
                MessageBox.Show("用户验证出错，错误信息：" + ex.Message, "提示信息");
            }
        }

        private void OnEscClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        protected override void InitHotKeys()
        {
            base.InitHotKeys();
            // Enter moves from the user name to the password, and confirms from there.
            RegisterHotKey(Keys.None, Keys.Return, () =>
            {
                // Enter on the user name only moves focus to the password; from any other control
                // it confirms.
                if (tbUserName.Focused)
                {
                    tbPassword.Focus();
                }
                else
                {
                    OnSubmitClick(null, null);
                }
                return true;
            });
            RegisterHotKey(Keys.None, Keys.Escape, () => { OnEscClick(null, null); return true; });
        }
    }
}
