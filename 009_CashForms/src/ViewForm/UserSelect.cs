/*
 * Dialog that lists users matching the text in the code box and returns the one the user picks.
 * The constructor fills the box and runs Query straight away. Enter in the box re-runs the query
 * and moves focus to the grid. Enter elsewhere, a double-click on a data row and the confirm
 * button all go through OnSubmitClick, which sets SelectUser and DialogResult.OK only when the
 * current row holds a User. Cancel and Escape set DialogResult.Cancel and leave SelectUser null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cash.Core.User;
using Cash.Entity;
using Cash.Forms.Common;

namespace Cash.Forms.ViewForm
{
    /// <summary>
    /// 选择营业员（Alt+S）：按编号或姓名查营业员，确定后所选营业员在 SelectUser 中。
    /// </summary>
    public partial class UserSelect : BlackBackForm
    {
        public User SelectUser { get; private set; }

        public UserSelect(string code)
        {
            InitializeComponent();
            tbCode.Text = code;
            Query();
        }

        internal List<User> Query()
        {
            // The trimmed text is passed on as is; the tests show that an empty string lists every
            // user this query accepts.
            List<User> users = UserService.GetSYYYY(tbCode.Text.Trim());
            dataView.DataSource = users;
            return users;
        }

        private void OnSubmitClick(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid is empty, and the row must be bound to a User to
            // count as a choice.
            User user = dataView.CurrentRow?.DataBoundItem as User;
            if (user == null)
            {
                MessageBox.Show("请选择营业员！", "提示信息");
                return;
            }
            SelectUser = user;
            DialogResult = DialogResult.OK;
        }

        private void OnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header gives RowIndex -1 and must not confirm.
            if (e.RowIndex >= 0)
            {
                OnSubmitClick(null, null);
            }
        }

        private void OnEscClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        protected override void InitHotKeys()
        {
            base.InitHotKeys();
            // Enter searches from the code box and confirms from the list.
            RegisterHotKey(Keys.None, Keys.Return, () =>
            {
                // The same key does two jobs, so the focus check decides between searching and
                // confirming.
                if (tbCode.Focused)
                {
                    Query();
                    dataView.Focus();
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
