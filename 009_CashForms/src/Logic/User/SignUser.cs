/*
 * Lets the operator pick one open cashier shift from the t_system rows whose id is LoginUser. Each
 * ListItem keeps the stored string as Value and a readable label as Text. OnSubmitClick, reached
 * by the OK button, a double-click or Enter, copies the selected Value into SelUser and closes
 * with DialogResult.OK; Escape closes without setting it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Cash.Forms.Common;
using Cash.Support.Data;

namespace Cash.Forms.Logic.User
{
    /// <summary>
    /// 选择当班收银员：列出 t_system 中未交班的 LoginUser（"用户名|上班时间"），选中的一条即 SelUser。
    /// </summary>
    public partial class SignUser : BlackBackForm
    {
        public SignUser()
        {
            InitializeComponent();
            // Null and empty values are dropped here, so every listed entry has text to split.
            var shifts = SqliteQueryRunner.QueryForDictionaryList("select [value] from t_system where id = 'LoginUser'")
                .Select(i => Convert.ToString(i["value"])).Where(i => !string.IsNullOrEmpty(i)).ToList();
            foreach (var shift in shifts)
            {
                var parts = shift.Split('|');
                // Example: "admin|08:00" is shown as admin followed by the shift-start caption and
                // 08:00; a value with no '|' is shown as stored. parts.Last() takes the final
                // segment, so any middle segments are left out of the label.
                lst_users.Items.Add(new ListItem(shift, parts.Length > 1 ? $"{parts[0]}\u3000上班时间：{parts.Last()}" : shift));
            }
            if (lst_users.Items.Count > 0)
            {
                // Preselecting the first row lets Enter confirm at once.
                lst_users.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 选中的班次（"用户名|上班时间"），未选择时为 null。
        /// </summary>
        public string SelUser { get; private set; }

        private void OnSubmitClick(object sender, EventArgs e)
        {
            // An empty list also lands here: the message is shown and the dialog stays open.
            if (!(lst_users.SelectedItem is ListItem item))
            {
                MessageBox.Show("请选择当班收银员");
                return;
            }
            SelUser = item.Value;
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
                Close();
                return true;
            });
        }

        /// <summary>
        /// ListBox shows items through ToString, so Text is what the user sees while Value is
        /// handed back.
        /// </summary>
        private sealed class ListItem
        {
            public ListItem(string value, string text)
            {
                Value = value;
                Text = text;
            }

            public string Value { get; }

            public string Text { get; }

            public override string ToString() => Text;
        }
    }
}
