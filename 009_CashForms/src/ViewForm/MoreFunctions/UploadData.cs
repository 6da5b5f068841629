/*
 * Lists the sales not yet uploaded in a date range and uploads them without blocking the UI. The
 * first query runs when the form loads, and later ones run on the query button. Each query caches
 * the full result dictionary in _sales, and the grid shows only its SALESORDER list. An upload
 * sends that cached dictionary on a background thread. The _uploading flag blocks a second upload
 * and blocks closing until the worker marshals back through Invoke, which resets the state,
 * reports the counts and queries again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Cash.Configuration;
using Cash.Core.Sales;
using Cash.Entity;
using Cash.Forms.Common;
using NLog;

namespace Cash.Forms.ViewForm.MoreFunctions
{
    /// <summary>
    /// 销售上传：列出时间段内未上传的销售单并上传。
    /// </summary>
    public partial class UploadData : BlackBackForm
    {
        private readonly Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Null until the first query assigns it. Upload sends this whole dictionary, not just the
        /// order list shown in the grid.
        /// </summary>
        private Dictionary<string, IList> _sales;

        /// <summary>
        /// Set on the UI thread before the worker starts and cleared only inside the Invoke
        /// callback.
        /// </summary>
        private bool _uploading;

        /// <summary>
        /// 默认与结算后的后台上传相同：最近7天到明天
        /// </summary>
        public UploadData() : this(ServiceTime.Now.Date.AddDays(-7), ServiceTime.Now.Date.AddDays(1))
        {
        }

        public UploadData(DateTime from, DateTime to)
        {
            InitializeComponent();
            dtp_From.Value = from;
            dtp_To.Value = to;
            // Queries with the dates just set, so _sales is filled before the user can upload.
            this.Load += (s, e) => OnQueryClick(btn_Query, null);
        }

        /// <summary>
        /// 查询时间段内未上传的销售单
        /// </summary>
        public static Dictionary<string, IList> GetUnUploadSales(DateTime from, DateTime to)
        {
            return SalesUploadService.GetSales(from, to, false, GlobalState.IsDa);
        }

        /// <summary>
        /// 上传，返回成功的单数，并通知主窗体刷新未上传提示
        /// </summary>
        public static int Upload(Dictionary<string, IList> sales)
        {
            var count = SalesUploadService.UploadSalesOrder(sales);
            FormManager.SendMessage("RefreshUpload");
            return count;
        }

        private void OnQueryClick(object sender, EventArgs e)
        {
            try
            {
                _sales = GetUnUploadSales(dtp_From.Value, dtp_To.Value);
                // Assumes the SALESORDER entry is a List<SalesOrder>. Any other list type throws
                // here and is caught below.
                var orders = (List<SalesOrder>)_sales[SalesUploadService.SALESORDER];
                dgv_Sales.DataSource = orders;
                lbl_Count.Text = string.Format("共 {0} 单未上传", orders.Count);
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "查询未上传单据异常：" + ex.Message);
                MessageBox.Show("查询未上传单据异常：" + ex.Message, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void OnUploadClick(object sender, EventArgs e)
        {
            if (_uploading || _sales == null)
                return;
            // Only the order list is counted. The failure count later is total minus success, so 5
            // listed and 3 uploaded reports 3 succeeded and 2 failed.
            var total = _sales[SalesUploadService.SALESORDER].Count;
            if (total == 0)
            {
                MessageBox.Show("没有需要上传的单据！", "提示信息");
                return;
            }
            _uploading = true;
            btn_Upload.Enabled = btn_Query.Enabled = false;
            lbl_Count.Text = "正在上传，请稍候……";
            // The worker uses this local reference, because _sales is reassigned by the re-query
            // at the end.
            var sales = _sales;
            new Thread(() =>
            {
                var success = 0;
                try
                {
                    // If Upload throws, success stays 0, so every listed order is reported as
                    // failed.
                    success = Upload(sales);
                }
                catch (Exception ex)
                {
                    _logger.Error(ex, "上传销售单异常：" + ex.Message);
                }
                // Controls may only be touched on the UI thread, so the reset, message and
                // re-query are marshalled there.
                Invoke(new Action(() =>
                {
                    _uploading = false;
                    btn_Upload.Enabled = btn_Query.Enabled = true;
                    MessageBox.Show(string.Format("上传完成：成功 {0} 单，失败 {1} 单。", success, total - success), "提示信息");
                    // Queries the same range again so the grid, count label and _sales match the
                    // current state.
                    OnQueryClick(btn_Query, null);
                }));
            }) { IsBackground = true }.Start();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // 上传中不能关闭
            e.Cancel = _uploading;
            base.OnFormClosing(e);
        }

        protected override void InitHotKeys()
        {
            base.InitHotKeys();
            // Enter goes through the same checks as the button, so it cannot start a second upload
            // while one is running.
            RegisterHotKey(Keys.None, Keys.Enter, () =>
            {
                OnUploadClick(btn_Upload, null);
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
