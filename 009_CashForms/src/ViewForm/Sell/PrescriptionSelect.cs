/*
 * Runs a pick-a-prescription dialog. The upper grid is bound to the given Rx list, and moving the
 * selection shows that prescription's RegisterItems in the lower grid. The confirm button or Enter
 * passes the current row to AddPrescription. AddPrescription fetches the batch items and then
 * writes to the shared SalesService.CurrentOrder (its prescriptions, repeat count and rows) before
 * looking up the card holder. Escape or the cancel button closes with Cancel and changes nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cash.Core.Sales;
using Cash.Core.Vip;
using Cash.Entity;
using Cash.Forms.Common;
using Cash.Support.Tools;
using NLog;

namespace Cash.Forms.ViewForm.Sell
{
    /// <summary>
    /// 读取处方：列出云端处方及其药品，选中的处方按库存批号加入单据并记为单据的处方；
    /// 处方带会员卡号时，该会员在 SelMember 中。
    /// </summary>
    public partial class PrescriptionSelect : BlackBackForm
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        public Member SelMember { get; private set; }

        public PrescriptionSelect(List<Rx> list)
        {
            InitializeComponent();
            rxView.DataSource = list;
        }

        private void OnRxSelectionChanged(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid has no rows, so the lower grid is then unbound and
            // shows nothing.
            Rx rx = rxView.CurrentRow?.DataBoundItem as Rx;
            itemView.DataSource = rx?.RegisterItems;
        }

        /// <summary>
        /// Takes a stocked batch for every drug of the prescription (one missing drug refuses it,
        /// with the service's message), adds the lines and keeps the prescription on the order.
        /// </summary>
        internal void AddPrescription(Rx rx)
        {
            // Items are fetched before the order is touched, so a refusal thrown here leaves the
            // order's prescriptions and Repeat as they were.
            List<SalesItem> items = Singleton<StorageAndSalesService>.GetInstance().GetPrescriptionItems(rx);
            // Clear then Add keeps exactly one prescription on the order, the one read last.
            SalesService.CurrentOrder.Rxes.Clear();
            SalesService.CurrentOrder.Rxes.Add(rx);
            // A missing repeat count means one, e.g. Repeat null gives 1 and Repeat 3 gives 3.
            SalesService.CurrentOrder.Repeat = rx.Repeat ?? 1;
            foreach (SalesItem item in items)
            {
                SalesService.AddRow(item, true);
            }
            // Reset first so a member from an earlier read never carries over to a prescription
            // with no card or a failed lookup.
            SelMember = null;
            if (!string.IsNullOrEmpty(rx.VipCode))
            {
                try
                {
                    SelMember = Singleton<VipService>.GetInstance().GetMemberByVipCode(rx.VipCode);
                }
                catch (Exception ex)
                {
                    // An unknown card leaves the sale without a member.
                    Logger.Warn(ex, "处方会员未找到：" + rx.VipCode);
                }
            }
        }

        private void OnSubmitClick(object sender, EventArgs e)
        {
            Rx rx = rxView.CurrentRow?.DataBoundItem as Rx;
            if (rx == null)
            {
                MessageBox.Show("请选择处方！", "提示信息");
                return;
            }
            try
            {
                AddPrescription(rx);
                // OK is set only after AddPrescription returns, so on any exception the dialog
                // stays open for another choice.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Logger.Warn(ex, "读取处方失败");
                MessageBox.Show("读取处方失败，错误信息：" + ex.Message, "提示信息");
            }
        }

        private void OnEscClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        protected override void InitHotKeys()
        {
            base.InitHotKeys();
            // Both handlers ignore sender and arguments, so calling them with nulls is the same as
            // a click.
            RegisterHotKey(Keys.None, Keys.Return, () => { OnSubmitClick(null, null); return true; });
            RegisterHotKey(Keys.None, Keys.Escape, () => { OnEscClick(null, null); return true; });
        }
    }
}
