using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cash.Core.Sales;
using Cash.Entity;
using Cash.Forms.Common;

namespace Cash.Forms.ViewForm.Sell
{
    /// <summary>
    /// 荐品：加入一个药品后列出与之搭配推荐的药品，勾选的药品各以数量1、零售价加入单据。
    /// </summary>
    public partial class MaterialRecommend : BlackBackForm
    {
        private readonly List<SalesItem> _list;

        public MaterialRecommend(List<SalesItem> list)
        {
            InitializeComponent();
            _list = list;
            dataView.DataSource = _list;
        }

        /// <summary>
        /// Adds the given recommendations as lines marked IsRecommed, so they do not start
        /// another round of recommendations.
        /// </summary>
        internal void AddItems(IEnumerable<SalesItem> items)
        {
            foreach (SalesItem item in items)
            {
                item.IsRecommed = true;
                item.Amount = 1M;
                item.Price = item.Retail;
                SalesService.AddRow(item, true);
            }
        }

        private void OnSubmitClick(object sender, EventArgs e)
        {
            dataView.EndEdit();
            List<SalesItem> items = new List<SalesItem>();
            foreach (DataGridViewRow row in dataView.Rows)
            {
                if (Convert.ToBoolean(row.Cells["checkColumn"].Value))
                {
                    items.Add((SalesItem)row.DataBoundItem);
                }
            }
            DialogResult = DialogResult.OK;
            // Added once the sales screen has taken the line that opened this dialog and cleared its price and
            // discount boxes; before that its RowAdding would give these lines that line's price.
            Owner.BeginInvoke((Action)(() => AddItems(items)));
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
