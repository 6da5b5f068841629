/*
 * Lists the held orders and makes the chosen one the current order. The grid shows a snapshot
 * taken in the constructor. The confirm button, a row double-click and Enter all go through
 * OnSubmitClick, which reads the key from the first column and passes it to Restore. A null result
 * closes the dialog with OK. Otherwise the refusal is shown and the dialog stays open.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Cash.Core.Sales;
using Cash.Forms.Common;

namespace Cash.Forms.ViewForm.Sell
{
    /// <summary>
    /// 解挂：列出挂起的单据，选中的单据恢复为当前单据。
    /// </summary>
    public partial class AccountingRestart : BlackBackForm
    {
        public AccountingRestart()
        {
            InitializeComponent();
            // The list is a one-time copy, so later changes to PendingOrders do not reach the
            // grid. A total of 12.5 displays as 12.50.
            dataView.DataSource = SalesService.PendingOrders.Select(x => new { Name = x.Key, Count = x.Value.Items.Count, Total = x.Value.Total.ToString("0.00") }).ToList();
        }

        /// <summary>
        /// Returns the refusal, or null when the held order became the current one.
        /// </summary>
        internal string Restore(string name)
        {
            // The key is checked again because the held order may have been removed since the
            // snapshot.
            if (string.IsNullOrEmpty(name) || !SalesService.PendingOrders.ContainsKey(name))
            {
                return "请选择要解挂的单据！";
            }
            SalesService.SetDelayToCurrentOrder(name);
            return null;
        }

        private void OnSubmitClick(object sender, EventArgs e)
        {
            // If there is no current row or the cell is empty, null is passed, which Restore
            // refuses.
            string message = Restore(dataView.CurrentRow?.Cells["Column1"].Value?.ToString());
            if (message != null)
            {
                MessageBox.Show(message, "提示信息");
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void OnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells have RowIndex -1, so double-clicking a header does nothing.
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
            RegisterHotKey(Keys.None, Keys.Return, () => { OnSubmitClick(null, null); return true; });
            RegisterHotKey(Keys.None, Keys.Escape, () => { OnEscClick(null, null); return true; });
        }
    }
}
