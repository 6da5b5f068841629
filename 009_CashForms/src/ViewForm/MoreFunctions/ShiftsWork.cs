/*
 * Builds an end-of-shift summary for the current cashier, covering the time from shift start, or
 * login, until the moment the form loads. Load computes the summary table once and keeps it, and
 * the submit handler turns that table into a printed bill. Submitting needs confirmation, then
 * prints, logs the user out and closes with OK. Cancel closes with Cancel and changes nothing.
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
using Cash.Support.Tools;
using NLog;

namespace Cash.Forms.ViewForm.MoreFunctions
{
    /// <summary>
    /// 款员交班：统计本班次的收款（按付款方式）和退货金额，打印交班单后登出，DialogResult.OK 时主窗体重新登录。
    /// </summary>
    public partial class ShiftsWork : BlackBackForm
    {
        private readonly Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Stays null if loading the summary threw.
        /// </summary>
        private DataTable _summary;

        /// <summary>
        /// Captured once at load, so the displayed end time and the queried window match even if
        /// the dialog stays open.
        /// </summary>
        private DateTime _endTime;

        public ShiftsWork()
        {
            InitializeComponent();
            this.Load += OnShiftsWorkLoaded;
        }

        private void OnShiftsWorkLoaded(object sender, EventArgs e)
        {
            _endTime = ServiceTime.Now;
            // 未启用款员交班（ForceChange）时不记录上班时间，班次从本次登录开始
            var startTime = GlobalState.UserShiftWorkStart == default(DateTime) ? GlobalState.UserLoginTime : GlobalState.UserShiftWorkStart;
            lbl_Casher.Text = GlobalState.CurrentUser.FullName;
            lbl_StartTime.Text = startTime.ToString("yyyy-MM-dd HH:mm:ss");
            lbl_EndTime.Text = _endTime.ToString("yyyy-MM-dd HH:mm:ss");
            try
            {
                _summary = GetShiftSummary(GlobalState.CurrentPharmacy.Id, GlobalState.CurrentUser.Id, startTime, _endTime,
                    Singleton<PaymentService>.GetInstance().PayTypes);
                dgv_Summary.DataSource = _summary;
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "统计交班数据异常：" + ex.Message);
                MessageBox.Show("统计交班数据异常：" + ex.Message, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 交班统计：销售总额、各付款方式收款、服务器上的退货金额（退款为负数）和应交金额（两者之和）。
        /// </summary>
        public static DataTable GetShiftSummary(int pharmacyId, int casher, DateTime startTime, DateTime endTime, IEnumerable<PayType> payTypes)
        {
            var table = new DataTable("ShiftsWork");
            table.Columns.Add("Name", typeof(string));
            // Typed as decimal so the grid column's 0.00 format applies to the values.
            table.Columns.Add("Value", typeof(decimal));
            var total = SalesService.GetSalesTotalMoney(pharmacyId, casher, startTime, endTime);
            table.Rows.Add("销售总额", total);
            foreach (var payType in payTypes)
            {
                // One query runs per payment type, plus one extra for cash.
                var payment = SalesService.GetSalesPayment(pharmacyId, casher, startTime, endTime, payType.Id);
                // 找零记为付款方式 0，以现金（1）找出
                if (payType.Id == 1)
                    payment -= SalesService.GetSalesPayment(pharmacyId, casher, startTime, endTime, 0);
                // Cash paid of 150.00 with change of 30.00 gives a cash row of 120.00.
                table.Rows.Add(payType.Name, payment);
            }
            // Unlike the other queries, this one takes only the cashier and the time window, with
            // no pharmacy.
            var returnMoney = SalesService.GetSalesReturnTotalMoney(casher, startTime, endTime);
            table.Rows.Add("退货金额", returnMoney);
            // A sales total of 500.00 with returns of -40.00 gives 460.00 due.
            table.Rows.Add("应交金额", total + returnMoney);
            return table;
        }

        private void OnSubmitClick(object sender, EventArgs e)
        {
            // Declining the prompt leaves the dialog open with nothing printed.
            if (MessageBox.Show("确定交班吗？交班后需要重新登录。", "款员交班", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return;
            try
            {
                var bill = new DataTable();
                bill.Columns.Add("Name");
                bill.Columns.Add("Value");
                bill.Rows.Add("上班时间", lbl_StartTime.Text);
                bill.Rows.Add("交班时间", lbl_EndTime.Text);
                // If loading failed, _summary is null. This loop then throws, the catch below logs
                // the error, and logout still proceeds.
                foreach (DataRow row in _summary.Rows)
                {
                    // Values are formatted as two-decimal text because the bill table's columns
                    // are untyped strings.
                    bill.Rows.Add(row["Name"], string.Format("{0:0.00}", row["Value"]));
                }
                var head = new Dictionary<string, object>
                {
                    { "PharmacyName", GlobalState.CurrentPharmacy.Name },
                    { "Cashier", GlobalState.CurrentUser.FullName },
                    { "CurrentTime", ServiceTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }
                };
                PrintTools.PrintBill("交班单", bill, head);
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "打印交班单异常：" + ex.Message);
            }
            // Runs whether or not printing succeeded, so a print failure never blocks the shift
            // change.
            AuthService.Logout(GlobalState.CurrentUser.UserName, true);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void InitHotKeys()
        {
            base.InitHotKeys();
            // Enter goes through the same confirmation as the button, and Escape cancels.
            RegisterHotKey(Keys.None, Keys.Enter, () =>
            {
                OnSubmitClick(btn_Ok, null);
                return true;
            });
            RegisterHotKey(Keys.None, Keys.Escape, () =>
            {
                OnCancelClick(btn_Cancel, null);
                return true;
            });
        }
    }
}
