/*
 * Shows a day report of sale and return lines from local or online data and can print it. The
 * filters are a time range, a cashier and a code. On load, the form defaults the range to today
 * and selects the current user, then runs a first query. Each query replaces the two shared lists,
 * which feed the grids, the totals label and the printout. The print button always uses the lists
 * from the most recent query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cash.Configuration;
using Cash.Core.Sales;
using Cash.Core.User;
using Cash.Entity;
using Cash.Forms.Common;
using Cash.Forms.Utils;
using NLog;

namespace Cash.Forms.ViewForm.MoreFunctions
{
    /// <summary>
    /// 日结报表：按时间段、收银员、单号查询本地或在线的销售和退货明细，可打印。
    /// </summary>
    public partial class ReportDay : BlackBackForm
    {
        private readonly Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Replaced wholesale on every query; printing reads whatever the last query left here.
        /// </summary>
        private List<ReportDayItem> _sales = new List<ReportDayItem>();

        private List<ReportDayItem> _returns = new List<ReportDayItem>();

        public ReportDay()
        {
            InitializeComponent();
            this.Load += OnReportDayLoaded;
        }

        private void OnReportDayLoaded(object sender, EventArgs e)
        {
            // The default range is the whole current service day; for a service date of 2024-05-01
            // the range runs from 00:00:00 to 23:59:59.
            dtp_From.Value = ServiceTime.Now.Date;
            dtp_To.Value = ServiceTime.Now.Date.AddDays(1).AddSeconds(-1);
            // The entry with Id 0 means all cashiers, and a null selection also maps to 0 in
            // OnQueryClick.
            var cashiers = new List<User> { new User { Id = 0, FullName = "全部" } };
            try
            {
                cashiers.AddRange(UserService.GetAllCashier());
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "获取收银员异常：" + ex.Message);
            }
            // If fetching cashiers failed or the current user is not a cashier, the user is added
            // so that setting SelectedValue below still matches an item.
            if (cashiers.All(x => x.Id != GlobalState.CurrentUser.Id))
            {
                cashiers.Add(GlobalState.CurrentUser);
            }
            cmb_Casher.DisplayMember = "FullName";
            cmb_Casher.ValueMember = "Id";
            cmb_Casher.DataSource = cashiers;
            cmb_Casher.SelectedValue = GlobalState.CurrentUser.Id;
            rdb_Local.Checked = true;
            // Runs the query once on load so the grids open already filled.
            OnQueryClick(btn_Query, null);
        }

        /// <summary>
        /// 查询日结明细（salesType 为“销售”或“退货”），并补全药品通用名
        /// </summary>
        public static List<ReportDayItem> GetReport(bool isLocal, int casher, string salesType, DateTime from, DateTime to, string code, out string message)
        {
            var items = ReportDayService.GetSalesForReportDay(isLocal, casher, salesType, from, to, code, out message);
            // Only lines with a code but no common name are looked up, one service call per line,
            // and each line is filled in place.
            foreach (var item in items.Where(x => string.IsNullOrEmpty(x.MatCommon) && !string.IsNullOrEmpty(x.MatCode)))
            {
                item.MatCommon = ReportDayService.GetMatCommon(GlobalState.CurrentPharmacy.Id, item.MatCode);
            }
            return items;
        }

        /// <summary>
        /// 合计金额（退货明细的金额为负数）
        /// </summary>
        public static decimal SumTotal(IEnumerable<ReportDayItem> items)
        {
            return items.Sum(x => x.Total ?? 0m);
        }

        private void OnQueryClick(object sender, EventArgs e)
        {
            var casher = Convert.ToInt32(cmb_Casher.SelectedValue ?? 0);
            var code = txt_Code.Text.Trim();
            // The same filters are queried twice, once per sales type, so the grids and totals
            // stay separate.
            _sales = GetReport(rdb_Local.Checked, casher, "销售", dtp_From.Value, dtp_To.Value, code, out var msg1);
            _returns = GetReport(rdb_Local.Checked, casher, "退货", dtp_From.Value, dtp_To.Value, code, out var msg2);
            // Concatenation is a quick test for any message; if both queries report one, only the
            // sales message is shown. The grids are still bound to whatever was returned.
            if (!string.IsNullOrEmpty(msg1 + msg2))
            {
                MessageBox.Show(string.IsNullOrEmpty(msg1) ? msg2 : msg1, "查询日结报表失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            dgv_Sales.DataSource = _sales;
            dgv_Return.DataSource = _returns;
            var salesTotal = SumTotal(_sales);
            var returnTotal = SumTotal(_returns);
            // The net figure adds the two sums; sales of 120.00 and returns of -20.00 give 100.00.
            lbl_Sum.Text = string.Format("销售合计：{0:0.00}　退货合计：{1:0.00}　实收合计：{2:0.00}", salesTotal, returnTotal, salesTotal + returnTotal);
        }

        private void OnPrintClick(object sender, EventArgs e)
        {
            var salesTotal = SumTotal(_sales);
            var returnTotal = SumTotal(_returns);
            var table = new DataTable();
            table.Columns.Add("Name");
            table.Columns.Add("Value");
            table.Rows.Add("开始时间", dtp_From.Value.ToString("yyyy-MM-dd HH:mm:ss"));
            table.Rows.Add("结束时间", dtp_To.Value.ToString("yyyy-MM-dd HH:mm:ss"));
            // Sales rows print first, then return rows, each in query order.
            foreach (var x in _sales.Concat(_returns))
            {
                // Without an amount only the total prints. With one, amount 2, price 12.5 and
                // total 25 print as "2×12.50=25.00", and 0.## drops trailing zeros from the
                // amount.
                var value = x.Amount == null ? string.Format("{0:0.00}", x.Total) : string.Format("{0:0.##}×{1:0.00}={2:0.00}", x.Amount, x.Price, x.Total);
                // Return lines get the "[退]" prefix so they stand out after sales in the single
                // printed list.
                table.Rows.Add(string.Format("{0}{1} {2}", x.SalesType == "退货" ? "[退]" : "", x.MatName, x.Spec), value);
            }
            table.Rows.Add("销售合计", salesTotal.ToString("0.00"));
            table.Rows.Add("退货合计", returnTotal.ToString("0.00"));
            table.Rows.Add("实收合计", (salesTotal + returnTotal).ToString("0.00"));
            var head = new Dictionary<string, object>
            {
                { "PharmacyName", GlobalState.CurrentPharmacy.Name },
                { "Cashier", cmb_Casher.Text },
                { "CurrentTime", ServiceTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }
            };
            PrintTools.PrintBill("日结报表", table, head);
        }

        protected override void InitHotKeys()
        {
            base.InitHotKeys();
            // Enter reruns the query with the current filters, and Escape closes the form.
            RegisterHotKey(Keys.None, Keys.Enter, () =>
            {
                OnQueryClick(btn_Query, null);
                return true;
            });
            RegisterHotKey(Keys.None, Keys.Escape, () =>
            {
                Close();
                return true;
            });
        }
    }
}
