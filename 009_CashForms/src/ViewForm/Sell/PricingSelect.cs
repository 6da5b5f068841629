/*
 * Runs a pick-a-pricing-slip dialog. The upper grid is bound to the given Pricing list, and each
 * selection change loads that slip's items through SalesService and rebinds the lower grid.
 * Confirming, by button or Enter, calls AddPricing on the current row. AddPricing loads the items
 * again, gets stocked sales items, copies the first item's repeat count onto
 * SalesService.CurrentOrder and adds every item as a row. The dialog closes with OK only when that
 * succeeds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cash.Core.Sales;
using Cash.Entity;
using Cash.Forms.Common;
using Cash.Support.Tools;
using NLog;

namespace Cash.Forms.ViewForm.Sell
{
    /// <summary>
    /// 读取划价单（中药模式）：列出服务器上的划价单及其药品，选中的划价单按库存批号加入单据，
    /// 贴数成为单据的贴数。
    /// </summary>
    public partial class PricingSelect : BlackBackForm
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        public PricingSelect(List<Pricing> list)
        {
            InitializeComponent();
            pricingView.DataSource = list;
        }

        private void OnPricingSelectionChanged(object sender, EventArgs e)
        {
            Pricing pricing = pricingView.CurrentRow?.DataBoundItem as Pricing;
            // No current row, as with an empty list, leaves the lower grid showing whatever it
            // showed before.
            if (pricing == null)
            {
                return;
            }
            try
            {
                // Only the first slip comes with its items; the others load when chosen.
                SalesService.GetPricingItems(pricing);
                // Clearing first makes the grid rebind even when pricing.Items is the same list
                // object as before.
                itemView.DataSource = null;
                itemView.DataSource = pricing.Items;
            }
            catch (Exception ex)
            {
                // On failure the lower grid keeps the previous slip's items.
                Logger.Warn(ex, "读取划价单明细失败");
                MessageBox.Show("读取划价单明细失败，错误信息：" + ex.Message, "提示信息");
            }
        }

        /// <summary>
        /// Takes a stocked batch for every item of the slip (one short item refuses the whole
        /// slip, with the service's message) and adds them as lines.
        /// </summary>
        internal void AddPricing(Pricing pricing)
        {
            // Loaded again here because the selection handler may have failed or never run for
            // this row.
            SalesService.GetPricingItems(pricing);
            List<SalesItem> items = Singleton<StorageAndSalesService>.GetInstance().GetPricingStorage(pricing);
            // An empty result leaves the order's Repeat unchanged and adds no rows, yet the dialog
            // still closes with OK.
            if (items.Count > 0)
            {
                SalesService.CurrentOrder.Repeat = items[0].Repeat;
            }
            foreach (SalesItem item in items)
            {
                SalesService.AddRow(item, true);
            }
        }

        private void OnSubmitClick(object sender, EventArgs e)
        {
            Pricing pricing = pricingView.CurrentRow?.DataBoundItem as Pricing;
            if (pricing == null)
            {
                MessageBox.Show("请选择划价单！", "提示信息");
                return;
            }
            try
            {
                AddPricing(pricing);
                // Reached only if AddPricing returned, so a refused slip keeps the dialog open.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Logger.Warn(ex, "读取划价单失败");
                MessageBox.Show("读取划价单失败，错误信息：" + ex.Message, "提示信息");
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
