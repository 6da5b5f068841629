/*
 * Holds the current order under a name the cashier types. The box starts with the service time as
 * hours, minutes and seconds, so 14:05:09 gives "140509". Hold refuses a blank name and passes the
 * trimmed name to SalesService.SavePendingOrder. Submit shows any refusal and keeps the dialog
 * open.
 */
using System;
using System.Windows.Forms;
using Cash.Core.Sales;
using Cash.Entity;
using Cash.Forms.Common;

namespace Cash.Forms.ViewForm.Sell
{
    /// <summary>
    /// 挂单：给当前单据起个名字挂起，开始新单据。挂起的单据只在内存中，用"解挂"恢复。
    /// </summary>
    public partial class PendingOrder : BlackBackForm
    {
        public PendingOrder()
        {
            InitializeComponent();
            tbName.Text = ServiceTime.Now.ToString("HHmmss");
        }

        /// <summary>
        /// Returns the refusal, or null when the order was held under the name.
        /// </summary>
        internal string Hold(string name)
        {
            if (string.IsNullOrEmpty(name.Trim()))
            {
                return "请输入挂单名称！";
            }
            // A false result is reported as a name that already exists. Because the name is
            // trimmed first, "a " and "a" count as the same.
            if (!SalesService.SavePendingOrder(name.Trim()))
            {
                return "挂单名称已存在，请重新输入！";
            }
            return null;
        }

        private void OnSubmitClick(object sender, EventArgs e)
        {
            string message = Hold(tbName.Text);
            if (message != null)
            {
                MessageBox.Show(message, "提示信息");
                // Focus goes back to the name box so the cashier can retype at once.
                tbName.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void OnEscClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        protected override void InitHotKeys()
        {
            base.InitHotKeys();
            RegisterHotKey(Keys.None, Keys.Return, () => { OnSubmitClick(null, null); return true; });
            RegisterHotKey(Keys.None, Keys.Escape, () => { OnEscClick(null, null); return true; });
        }
    }
}
