/*
 * Sales-return dialog that collects sale lines to return into one list, either from a sale order
 * looked up by code and date range or from the SaleReturnQueryItem dialog, then saves them as a
 * return order. Both sources feed AddItems, which skips duplicates and refreshes the grid bound to
 * _returnList through bs_Return. Ticking, editing and deleting rows change _returnList directly
 * and then call RefreshReturnList to redraw and recompute the refund. On submit the static helpers
 * validate the ticked lines, total the refund and build the request parameters before
 * SalesService.SaveReturn is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Cash.Configuration;
using Cash.Core.Sales;
using Cash.Entity;
using Cash.Forms.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using NLog;

namespace Cash.Forms.ViewForm.SellReturn
{
    /// <summary>
    /// 销售退货：在服务器上按单号查找销售单或按商品查找（SaleReturnQueryItem），勾选要退的药品，保存退货单。
    /// </summary>
    public partial class SaleReturn : BlackBackForm
    {
        private readonly Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// 退货列表
        /// </summary>
        private readonly List<ReturnSalesItem> _returnList = new List<ReturnSalesItem>();

        /// <summary>
        /// _returnList is a plain List with no change notifications, so every change to it must be
        /// followed by ResetBindings (see RefreshReturnList) for the grid to show it.
        /// </summary>
        private readonly BindingSource bs_Return = new BindingSource();

        public SaleReturn()
        {
            InitializeComponent();
            // The default search range runs from seven days before today to today, using
            // ServiceTime.Now.
            dtp_Start.Value = ServiceTime.Now.Date.AddDays(-7);
            dtp_End.Value = ServiceTime.Now.Date;
            dgv_Return.DataSource = bs_Return;
            bs_Return.DataSource = _returnList;
        }

        /// <summary>
        /// 检查退货明细，返回错误提示；可以退货时返回 null
        /// </summary>
        public static string CheckReturn(List<ReturnSalesItem> items)
        {
            var selected = items.Where(x => x.IsChecked).ToList();
            if (!selected.Any())
                return "请选择退货的药品！";
            // Only the first ticked line outside 0 < ReturnAmount <= ReturnableAmount is reported;
            // for example, returnable 2 with return 3 fails, and return 0 also fails.
            var wrong = selected.FirstOrDefault(x => x.ReturnAmount <= 0 || x.ReturnAmount > x.ReturnableAmount);
            if (wrong != null)
                return string.Format("【{0}】的退货数量必须大于0且不大于可退数量{1}！", wrong.MatName, wrong.ReturnableAmount);
            return null;
        }

        /// <summary>
        /// 退款金额：按退货数量占销售数量的比例折算整单优惠后的金额
        /// </summary>
        public static decimal GetReturnMoney(List<ReturnSalesItem> items)
        {
            // Each line is rounded to 2 decimals before summing; for example, TotalAfterOrderOff
            // 30.00, Amount 3 and ReturnAmount 1 give 10.00. Lines with Amount 0 are skipped to
            // avoid dividing by zero.
            return items.Where(x => x.IsChecked && x.Amount != 0).Sum(x => Decimal.Round(x.TotalAfterOrderOff * x.ReturnAmount / x.Amount, 2));
        }

        /// <summary>
        /// 保存退货单的参数：勾选的明细（camelCase JSON）和 POS 机号
        /// </summary>
        public static Dictionary<string, string> GetReturnParameters(List<ReturnSalesItem> items)
        {
            var settings = new JsonSerializerSettings
            {
                ContractResolver = new CamelCasePropertyNamesContractResolver(),
                DateFormatString = "yyyy-MM-dd HH:mm:ss"
            };
            // Unticked lines are left out of the JSON, and a null PosNum is sent as an empty
            // string.
            return new Dictionary<string, string>
            {
                { "posNum", AppConfig.PosNum ?? "" },
                { "items", JsonConvert.SerializeObject(items.Where(x => x.IsChecked).ToList(), settings) }
            };
        }

        private void OnQueryOrderClick(object sender, EventArgs e)
        {
            var orders = SalesService.GetReturnOrder(new Dictionary<string, string>
            {
                { "saleCode", txt_SaleCode.Text.Trim() },
                { "startDate", dtp_Start.Value.ToString("yyyy-MM-dd") },
                { "endDate", dtp_End.Value.ToString("yyyy-MM-dd") }
            });
            if (orders == null || !orders.Any())
            {
                MessageBox.Show("没有找到销售单！", "提示信息");
                dgv_Order.Rows.Clear();
                return;
            }
            // 行：[0]销售单ID [1]单号 [2]销售时间 [3]收银员 [4]金额
            dgv_Order.Rows.Clear();
            foreach (var o in orders)
            {
                // The fourth and fifth values swap places in the grid; cells 0 and 1 are read back
                // on double-click as the order ID and code.
                dgv_Order.Rows.Add(o[0], o[1], o[2], o[4], o[3]);
            }
        }

        private void OnOrderDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index means the header was double-clicked, so there is no order row
            // to load.
            if (e.RowIndex < 0)
                return;
            var row = dgv_Order.Rows[e.RowIndex];
            var items = SalesService.GetReturnItemByOrder(Convert.ToInt32(row.Cells[0].Value), Convert.ToString(row.Cells[1].Value));
            if (items == null || !items.Any())
            {
                MessageBox.Show("该销售单没有可退货的药品！", "提示信息");
                return;
            }
            AddItems(items.Select(SaleReturnQueryItem.ToReturnItem).ToList());
        }

        private void OnQueryItemClick(object sender, EventArgs e)
        {
            var query = new SaleReturnQueryItem(_returnList);
            if (query.ShowDialog(this) == DialogResult.OK)
            {
                AddItems(query.Selected);
            }
        }

        private void AddItems(List<ReturnSalesItem> items)
        {
            // 已在列表中的明细（同一销售单、批号、商品和数量）不重复加入
            foreach (var item in items)
            {
                // Amount is part of the duplicate key, so the same order, batch and product with a
                // different sold amount is added as a separate line.
                if (!_returnList.Exists(x => x.Code == item.Code && x.BatchNum == item.BatchNum && x.MatCode == item.MatCode && x.Amount == item.Amount))
                    _returnList.Add(item);
            }
            RefreshReturnList();
        }

        private void RefreshReturnList()
        {
            bs_Return.ResetBindings(false);
            // Recomputing the total here keeps the refund label in step with every tick, edit, add
            // and delete.
            lbl_Total.Text = string.Format("退款金额：{0:0.00}", GetReturnMoney(_returnList));
        }

        private void OnReturnCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only column 0, the tick column, toggles selection, and it flips the flag in
            // _returnList, which is then redrawn.
            if (e.RowIndex < 0 || e.ColumnIndex != 0)
                return;
            _returnList[e.RowIndex].IsChecked = !_returnList[e.RowIndex].IsChecked;
            RefreshReturnList();
        }

        private void OnReturnCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // 编辑结束后再刷新：在 CellEndEdit 中重置绑定，Mono 的表格会越界
            BeginInvoke(new Action(RefreshReturnList));
        }

        private void OnReturnDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show("请输入正确的退货数量！", "提示信息");
            // Handling DataError replaces the grid's default error dialog with this message when a
            // non-numeric return amount is entered.
            e.Cancel = true;
        }

        private void OnDeleteClick(object sender, EventArgs e)
        {
            // Delete removes every ticked line, not the current row.
            _returnList.RemoveAll(x => x.IsChecked);
            RefreshReturnList();
        }

        private void OnSubmitClick(object sender, EventArgs e)
        {
            // Committing the pending cell edit first makes sure a just-typed ReturnAmount is in
            // _returnList before it is checked and totalled.
            dgv_Return.EndEdit();
            var error = CheckReturn(_returnList);
            if (error != null)
            {
                MessageBox.Show(error, "提示信息");
                return;
            }
            // The refund is computed once, so the confirmation and success messages show the same
            // amount.
            var money = GetReturnMoney(_returnList);
            if (MessageBox.Show(string.Format("确定退货吗？退款金额：{0:0.00}元", money), "销售退货", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return;
            try
            {
                var code = SalesService.SaveReturn(GetReturnParameters(_returnList));
                MessageBox.Show(string.Format("退货成功！退货单号：{0}，退款金额：{1:0.00}元", code, money), "销售退货");
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // On failure the dialog stays open with the list intact, so the user can retry.
                _logger.Error(ex, "保存退货单异常：" + ex.Message);
                MessageBox.Show("退货失败：" + ex.Message, "销售退货", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void InitHotKeys()
        {
            base.InitHotKeys();
            // Escape runs the same path as the Cancel button; the null EventArgs is unused by
            // OnCancelClick.
            RegisterHotKey(Keys.None, Keys.Escape, () =>
            {
                OnCancelClick(btn_Cancel, null);
                return true;
            });
        }
    }
}
