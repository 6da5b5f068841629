/*
 * Drives the main cashier screen. The constructor runs the login dialog first, then builds the
 * controls, binds the grid through ListSource to SalesService.CurrentOrder.Items and subscribes to
 * SalesService's static events. Entry goes from Enter in tbCode to SelMaterialAndStorage, then
 * SelectedStorage fills the entry boxes and _salesItem, then ModifyAmount calls
 * SalesService.AddRow. That raises RowAdding, which validates and can cancel, and then RowAdded,
 * which rebinds the grid. btSettlement_Click runs the prescription and forbidden-drug checks,
 * gifts and e-member notices before SalesService.Settle. Two background threads keep the status
 * bar current and rotate the advertisement picture, and hotkeys reach every action through
 * HotKeyResponse.
 */
namespace Cash.Forms
{
    using Cash.Configuration;
    using Cash.Core.Sales;
    using Cash.Entity;
    using ColumnStyle = Cash.Entity.ColumnStyle;
    using Cash.Forms.Common;
    using Cash.Forms.Resources;
    using Cash.Forms.Utils;
    using Cash.Support.Tools;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;

    public partial class MainForm : Cash.Forms.Common.FormBase
    {
        /// <summary>
        /// Position of the next advertisement in _dicAdvertising. Advertising increments it and
        /// wraps it modulo the count after each picture, so picBox_Click uses _showIndex - 1 to
        /// find the picture on screen.
        /// </summary>
        private int _showIndex;
        /// <summary>
        /// Item picked by SelectedStorage that is waiting for its amount. ModifyAmount reads it
        /// when Enter is pressed, and SetValue sets it back to null after every recalculation, so a
        /// null here means no item has been chosen yet.
        /// </summary>
        private SalesItem _salesItem;
        /// <summary>
        /// Advertisement list from AdvertisingService. Each key is a file name looked up under the
        /// "pic" folder, and each value is the link that picBox_Click may open. It stays null or
        /// empty until the network is online.
        /// </summary>
        private Dictionary<string, string> _dicAdvertising;
        private static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Looping status-bar thread started by StartRefreshState. StopRefreshState aborts it and
        /// sets it to null before a re-login.
        /// </summary>
        private System.Threading.Thread _refreshStateThread;
        /// <summary>
        /// Sentinel value meaning the unuploaded-order check has never run.
        /// </summary>
        private static readonly DateTime RefreshStateTime = default(DateTime);
        /// <summary>
        /// Time of the last unuploaded-order check. It starts at the sentinel so the first pass of
        /// RefreshToolsState checks at once.
        /// </summary>
        private DateTime _refreshStateTime = MainForm.RefreshStateTime;

        /// <summary>
        /// Controls exist only when login succeeds, because InitializeComponent runs only in the
        /// success branch. Every later step depends on GlobalState.CurrentUser and the current
        /// pharmacy, which the login sets.
        /// </summary>
        public MainForm()
        {
            // The login dialog is modal, so no part of the main form is built while it is open.
            Login login = new Login();
            if (login.ShowDialog() != DialogResult.OK)
            {
                base.Close();
            }
            else
            {
                // Creates the designer controls. All the setup below touches these controls, so it
                // has to come after this call.
                this.InitializeComponent();
                Cash.Net.NetworkService.KeepTheHeart();
                (((Cash.PrintComponent.Command.PrintCenter) Cash.PrintComponent.Command.PrintCenter.GetInstance())).SendMessageToUI += (Action<string,string>) ((title, msg) => base.Invoke(new Action(() => {
                    // The handler wraps the message box in base.Invoke, so the box runs on the
                    // form's UI thread whichever thread raises SendMessageToUI.
                    MessageBox.Show(msg, title);
                })));
                // With automatic columns off, only the 19 designer columns appear. Otherwise the
                // binding to the SalesItem type could add a column for every public property.
                this.dataView.AutoGenerateColumns = false;
                this.SetMaterialColumn();
                this.SetGridFont();
                // Resets the current order and reloads cached data before any event handler can
                // fire.
                this.LoadInitData();
                this._showIndex = 0;
                // Users who pass neither Cash.Extension.UserExtension.IsGjsk nor hold role 0x35 or
                // 0x3b get read-only whole-order discount and rounding boxes. The same three-part
                // test gates the edits in LoadInitData and in the Alt+G, Alt+Q, Alt+E and Alt+D
                // hotkeys.
                if ((!Cash.Extension.UserExtension.IsGjsk(GlobalState.CurrentUser) && !GlobalState.CurrentUser.Roles.Contains(0x35)) && !GlobalState.CurrentUser.Roles.Contains(0x3b))
                {
                    this.tbRound.ReadOnly = true;
                    this.tbOrderOff.ReadOnly = true;
                }
                // These are static events, so the handlers run for every add, settlement,
                // recalculation and mode change that SalesService performs while the form is
                // alive.
                SalesService.RowAdding += new EventHandler<Cash.Core.Event.SalesItemEventArgs>(this.SalesService_RowAdding);
                SalesService.RowAdded += new EventHandler<Cash.Core.Event.SalesItemEventArgs>(this.SalesService_RowAdded);
                SalesService.Settling += new EventHandler<CancelEventArgs>(this.SalesService_Settling);
                SalesService.Settled += new EventHandler(this.SalesService_Settled);
                SalesService.OrderCalculated += new EventHandler(this.SalesService_OrderCalculated);
                SalesService.ModelChanged += new EventHandler(this.SalesService_ModelChanged);
                SalesService.PendingOrderStateChanged += new Action<bool>(this.SalesService_PendingOrderStateChanged);
                // Called directly with null event args, so the item-clearing branch is skipped and
                // only the mode-specific labels, columns and tbRepeat state are applied for the
                // current model.
                this.SalesService_ModelChanged(SalesService.CurrentOrder, null);
                // Sets the network icon once from the current state. After that, the listener
                // keeps it updated on each connect or disconnect.
                this.SetNetworkState(Cash.Net.NetworkService.IsOnline);
                Cash.Net.NetworkService.ConnectStateListener += new Action<bool>(this.NetworkService_ConnectStateListener);
                // The advertisement loop never returns. It is marked as a background thread so
                // that it does not keep the process alive after the form closes.
                new Thread(new ThreadStart(this.Advertising)) { IsBackground = true }.Start();
                // Runs only when uploading is configured and at least one order is still
                // unuploaded. It then opens the upload dialog for the range from one year before
                // the server time to one day after it.
                if ((Cash.Configuration.AppConfig.Upload && (Singleton<Cash.Core.Sales.StorageAndSalesService>.GetInstance().UnUploadOreder() > 0)))
                {
                    MessageBox.Show("你有未上传单据，请立即上传，否则销售和库存数据将不准确！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    Cash.Forms.ViewForm.MoreFunctions.UploadData data = new Cash.Forms.ViewForm.MoreFunctions.UploadData(ServiceTime.Now.AddYears(-1), ServiceTime.Now.AddDays(1.0));
                    data.ShowDialog(this);
                }
                // Restores the saved column layout for this grid under the key "MainForm".
                // OnFormClosing saves it under the same key.
                SetColumnStyle("MainForm", this.dataView);
            }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Puts the pharmacy name in the window text. formHead1 shows its own title, which
            // LoadInitData sets.
            this.Text = GlobalState.CurrentPharmacy.Name;
            // One synchronous pass, with singlePass true, fills the status bar before the looping thread
            // starts.
            this.RefreshToolsState(true);
            // Starts the looping refresher after the single synchronous pass above, so the status
            // bar never appears empty.
            this.StartRefreshState();
        }

        /// <summary>
        /// Switches the pending-order button between "挂单" (put an order on hold) and "解挂" (restore
        /// a held order). btAccountingDelay_Click branches on this exact Content text, so the
        /// strings here and there must stay the same.
        /// </summary>
        private void SalesService_PendingOrderStateChanged(bool allowPendingOrder)
        {
            if (allowPendingOrder)
            {
                this.btn_AccountingDelay.IconImage = Properties.Resources.解挂;
                this.btn_AccountingDelay.Content = "挂单";
            }
            else
            {
                this.btn_AccountingDelay.IconImage = Properties.Resources.锁定;
                this.btn_AccountingDelay.Content = "解挂";
            }
        }

        /// <summary>
        /// Handles a change of sales model. sender is the order and e may carry the other model
        /// name. Items are cleared only when one side is a regular mode (常规模式 or 常规补单) and the
        /// other is a herbal mode (中药模式 or 中药补单).
        /// </summary>
        private void SalesService_ModelChanged(object sender, EventArgs e)
        {
            SalesOrder order = sender as SalesOrder;
            Cash.Core.Event.ModelChangedEventArg arg = e as Cash.Core.Event.ModelChangedEventArg;
            if (arg != null)
            {
                // Example: arg "常规模式" with order "中药补单" sets clearItems to true. Two regular
                // modes, or two herbal modes, leave the items in place.
                bool clearItems = false;
                switch (arg.SalesModel)
                {
                    case "常规补单":
                    case "常规模式":
                        clearItems = (order.SalesModel == "中药模式") || (order.SalesModel == "中药补单");
                        break;

                    case "中药补单":
                    case "中药模式":
                        clearItems = (order.SalesModel == "常规补单") || (order.SalesModel == "常规模式");
                        break;
                }
                if (clearItems)
                {
                    // Clearing the items also resets the rounding to zero and persists the order,
                    // and ListSource is rebound so that the grid drops the rows at once.
                    order.Items.Clear();
                    this.ListSource.DataSource = SalesService.CurrentOrder.Items;
                    this.ListSource.ResetBindings(false);
                    SalesService.CurrentOrder.Round = 0M;
                    SalesService.SaveChanges(true);
                }
            }
            // Applies the layout for the order's model. Herbal modes show the dose-count column
            // and box and rename Column3 to "产地". The 补单 modes also show the makeup labels. A
            // model name not listed here leaves the UI unchanged.
            if (order != null)
            {
                switch (order.SalesModel)
                {
                    case "常规模式":
                        this.btn_ModeSelect.Content = "饮片销售";
                        this.lbMakeupState.Visible = false;
                        this.lbMakeupDate.Visible = false;
                        this.dataView.Columns["Column3"].HeaderText = "生产厂家";
                        this.dataView.Columns["Column15"].Visible = false;
                        this.tbRepeat.ReadOnly = true;
                        this.label19.Visible = false;
                        this.tbRepeat.Visible = false;
                        this.tbRepeat.ReadOnly = true;
                        break;

                    case "常规补单":
                        this.btn_ModeSelect.Content = "饮片销售";
                        this.lbMakeupState.Text = "常规补单";
                        this.lbMakeupState.Visible = true;
                        this.lbMakeupDate.Visible = true;
                        // Shows ComplementDate as a short date string, or sets the text to null
                        // when the date has no value.
                        this.lbMakeupDate.Text = GlobalState.ComplementDate.HasValue ? GlobalState.ComplementDate.GetValueOrDefault().ToShortDateString() : null;
                        this.dataView.Columns["Column3"].HeaderText = "生产厂家";
                        this.dataView.Columns["Column15"].Visible = false;
                        this.tbRepeat.ReadOnly = true;
                        this.label19.Visible = false;
                        this.tbRepeat.Visible = false;
                        this.tbRepeat.ReadOnly = true;
                        break;

                    case "中药模式":
                        this.btn_ModeSelect.Content = "常规销售";
                        this.lbMakeupState.Visible = false;
                        this.lbMakeupDate.Visible = false;
                        this.dataView.Columns["Column3"].HeaderText = "产地";
                        this.dataView.Columns["Column15"].Visible = true;
                        this.tbRepeat.ReadOnly = false;
                        this.label19.Visible = true;
                        this.tbRepeat.Visible = true;
                        this.tbRepeat.ReadOnly = false;
                        break;

                    case "中药补单":
                        this.btn_ModeSelect.Content = "常规销售";
                        this.lbMakeupState.Text = "中药补单";
                        this.lbMakeupState.Visible = true;
                        this.lbMakeupDate.Visible = true;
                        this.dataView.Columns["Column3"].HeaderText = "产地";
                        this.dataView.Columns["Column15"].Visible = true;
                        this.tbRepeat.ReadOnly = false;
                        this.lbMakeupDate.Text = GlobalState.ComplementDate.HasValue ? GlobalState.ComplementDate.GetValueOrDefault().ToShortDateString() : null;
                        this.label19.Visible = true;
                        this.tbRepeat.Visible = true;
                        this.tbRepeat.ReadOnly = false;
                        break;
                }
            }
        }

        private void NetworkService_ConnectStateListener(bool obj)
        {
            this.SetNetworkState(obj);
        }

        /// <summary>
        /// Chooses the status-bar icon and tooltip from the online flag. The same call serves the
        /// initial state and every change reported by NetworkService.
        /// </summary>
        private void SetNetworkState(bool isOnline)
        {
            if (isOnline)
            {
                this.toolNetState.BackgroundImage = Properties.Resources.net_Sucess;
                this.toolNetState.ToolTipText = "联网";
            }
            else
            {
                this.toolNetState.BackgroundImage = Properties.Resources.net_False;
                this.toolNetState.ToolTipText = "断网";
            }
        }

        /// <summary>
        /// When AppConfig.IsDefaultSales is false, AppConfig.SalesColumn holds a comma-separated
        /// list of DataPropertyName values to hide. When it is true, visibility is left as it is.
        /// ReceiveMessage calls this again after the column settings change.
        /// </summary>
        private void SetMaterialColumn()
        {
            if (!AppConfig.IsDefaultSales)
            {
                // Example: "Spec,BatchNum" hides Column5 and Column6. An empty or null setting
                // gives an empty list, which shows every column.
                List<string> values = string.IsNullOrEmpty(AppConfig.SalesColumn) ? new List<string>() : new List<string>(AppConfig.SalesColumn.Split(new char[] { ',' }));
                foreach (DataGridViewColumn column in this.dataView.Columns)
                {
                    // A column stays visible only when no list entry matches its DataPropertyName,
                    // ignoring case under the current culture. Extra spaces around entries are not
                    // trimmed, so " Spec" does not match.
                    column.Visible = values.All<string>(x => !string.Equals(x, column.DataPropertyName, StringComparison.CurrentCultureIgnoreCase));
                }
            }
            // Shows the expiry date in the validity column as year-month-day with no time part.
            this.dataView.Columns["Column13"].DefaultCellStyle.Format = "yyyy-MM-dd";
        }

        /// <summary>
        /// Resets the order and the form for a freshly logged-in user. The constructor and ReLogin
        /// both call it, so whatever it sets applies after every login.
        /// </summary>
        private void LoadInitData()
        {
            // The "查" tag marks the member button as being in search mode. DoSearchVip reads this
            // tag to choose between searching and clearing.
            this.btVipSelect.Tag = "查";
            this.tbVip.ReadOnly = false;
            // Drops the member and items, sets the dose count back to 1, then persists the empty
            // order.
            SalesService.CurrentOrder.Member = null;
            SalesService.CurrentOrder.Items.Clear();
            SalesService.CurrentOrder.Repeat = 1;
            SalesService.SaveChanges(true);
            // Rebuilds the material, promotion, storage and member singletons so that they reload
            // their data for the user who just logged in.
            Singleton<Cash.Core.Sales.MaterialService>.ReBuildInstance();
            Singleton<Cash.Core.Sales.PromotionService>.ReBuildInstance();
            Singleton<Cash.Core.Sales.StorageAndSalesService>.ReBuildInstance();
            Singleton<Cash.Core.Vip.VipService>.ReBuildInstance();
            this.tbVipName.Text = "";
            this.tbVipCode.Text = "";
            this.tbVipValue.Text = "";
            this.tbVipCredit.Text = "";
            this.tbPrePayback.Text = "";
            this.tbPreReceivable.Text = "";
            this.tbPreTotal.Text = "";
            // Appends the e-member suffix to the header title only when GlobalState.IsEvip is set.
            this.formHead1.Title = string.Format("{0}{1}", GlobalState.CurrentPharmacy.Name, GlobalState.IsEvip ? "-示例e会员功能已启用" : "");
            // Unlike the constructor, this sets ReadOnly both ways. A re-login by a user with more
            // rights therefore unlocks the rounding, discount and price boxes again.
            if ((!Cash.Extension.UserExtension.IsGjsk(GlobalState.CurrentUser) && !GlobalState.CurrentUser.Roles.Contains(0x35)) && !GlobalState.CurrentUser.Roles.Contains(0x3b))
            {
                this.tbRound.ReadOnly = true;
                this.tbOrderOff.ReadOnly = true;
                this.tbPrice.ReadOnly = true;
                this.tbOff.ReadOnly = true;
            }
            else
            {
                this.tbRound.ReadOnly = false;
                this.tbOrderOff.ReadOnly = false;
                this.tbPrice.ReadOnly = false;
                this.tbOff.ReadOnly = false;
            }
            // In complement mode, with a date set, the order is switched to complement for that
            // date and the model is set to "常规补单".
            if (GlobalState.IsComplement && GlobalState.ComplementDate.HasValue)
            {
                SalesService.SetComplement(GlobalState.ComplementDate.Value, true);
                SalesService.SalesModel = "常规补单";
            }
        }

        /// <summary>
        /// A recalculation rebinds the grid and refreshes every total and entry field through
        /// SetValue.
        /// </summary>
        private void SalesService_OrderCalculated(object sender, EventArgs e)
        {
            this.SetValue(false);
        }

        /// <summary>
        /// Runs after SalesService.Settle. PreviousOrder is the order that was just settled, and
        /// its totals fill the "last order" panel.
        /// </summary>
        private void SalesService_Settled(object sender, EventArgs e)
        {
            this.SetValue(false);
            // Sums only payments whose PayType is above zero. Example: payments of 50 (type 1), 20
            // (type 2) and 5 (type 0) give 70.
            decimal received = SalesService.PreviousOrder.Payments.Where<SalesPayment>(x => x.PayType > 0).Sum<SalesPayment>(p => p.Payment);
            this.tbPreReceivable.Text = decimal.Round(SalesService.PreviousOrder.Total, 2).ToString("￥0.00");
            this.tbPreTotal.Text = decimal.Round(received, 2).ToString("￥0.00");
            this.tbPrePayback.Text = decimal.Round(SalesService.PreviousOrder.PayBack, 2).ToString("￥0.00");
            // The cash drawer opens on a background thread, so the settlement display does not
            // wait for the printer hardware.
            if (AppConfig.AutoCash)
            {
                new Thread(new ThreadStart(PrintTools.OpenCashbox)) { IsBackground = true }.Start();
            }
            // Automatic printing sends the previous order's TimeStamp, as text, to
            // PrintTools.PrintSalesOrder.
            if (AppConfig.AutoPrint)
            {
                if (SalesService.PreviousOrder != null)
                {
                    Cash.Forms.Utils.PrintTools.PrintSalesOrder(SalesService.PreviousOrder.TimeStamp.ToString(), false);
                }
                else
                {
                    MessageBox.Show("暂时无销售单据打印！", "提示信息");
                }
            }
        }

        private void SalesService_Settling(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// sender is the row just added. This handler offers recommended items, fixes the
        /// dose-count box, fills in the salesperson and scrolls the grid to the new row.
        /// </summary>
        private void SalesService_RowAdded(object sender, Cash.Core.Event.SalesItemEventArgs e)
        {
            SalesItem item = (SalesItem)sender;
            // Rows that are themselves recommendations skip this step, so accepting a
            // recommendation does not open another recommendation dialog.
            if (!item.IsRecommed)
            {
                // Recommendations already present in the order, matched by MatId, are filtered
                // out. The dialog opens only when something is left.
                List<SalesItem> recommend = Singleton<Cash.Core.Sales.MaterialService>.GetInstance().GetRecommend(item.MatId, SalesService.CurrentOrder.Items);
                List<int> orderItems = SalesService.CurrentOrder.Items.Select<SalesItem, int>(x => x.MatId).ToList<int>();
                recommend = recommend.Where<SalesItem>(x => !orderItems.Contains(x.MatId)).ToList<SalesItem>();
                if (recommend.Count > 0)
                {
                    Cash.Forms.ViewForm.Sell.MaterialRecommend recommend2 = new Cash.Forms.ViewForm.Sell.MaterialRecommend(recommend);
                    this.tbCode.Focus();
                    recommend2.ShowDialog(this);
                }
            }
            // Sends a Tab as if pressed, so that focus leaves the code box after a row is added.
            if (this.tbCode.Focused)
            {
                Keys keyData = Keys.Tab;
                this.ProcessDialogKey(keyData);
            }
            // The dose count is editable unless any row has a non-empty TypeNum other than "Z".
            // Example: one row with TypeNum "F" forces the count to 1 and locks the box. Rows that
            // are all "Z" or empty leave it editable.
            this.tbRepeat.ReadOnly = false;
            if (SalesService.CurrentOrder.Items.Any<SalesItem>(s => (!string.IsNullOrEmpty(s.TypeNum) && (s.TypeNum != "Z"))))
            {
                SalesService.CurrentOrder.Repeat = 1;
                this.tbRepeat.Text = "1";
                this.tbRepeat.ReadOnly = true;
            }
            // Rows still without a salesperson take the currently selected one. A null
            // CurrentSaler gives an empty name and id 0.
            if (this.CheckIsSelSaler() && (item.Saler == 0))
            {
                item.SalerName = GlobalState.CurrentSaler?.FullName ?? "";
                item.Saler = GlobalState.CurrentSaler?.Id ?? 0;
            }
            // Rebinds so that the grid shows the new row. The scroll and CurrentCell steps then
            // bring the last row into view and select it.
            this.ListSource.DataSource = SalesService.CurrentOrder.Items;
            this.ListSource.ResetBindings(false);
            this.dataView.ClearSelection();
            this.dataView.FirstDisplayedScrollingRowIndex = this.dataView.Rows.Count - 1;
            // Picks the first visible column, because CurrentCell cannot be set to a cell in a
            // hidden column.
            DataGridViewColumn column = this.dataView.Columns.OfType<DataGridViewColumn>().FirstOrDefault<DataGridViewColumn>(x => x.Visible);
            if (column != null)
            {
                int columnIndex = this.dataView.Columns.IndexOf(column);
                this.dataView.CurrentCell = this.dataView[columnIndex, this.dataView.Rows.Count - 1];
            }
        }

        /// <summary>
        /// Validation gate that runs before a row joins the order. Setting e.Cancel to true rejects
        /// the row, and each rejection sends focus back to the amount box.
        /// </summary>
        private void SalesService_RowAdding(object sender, Cash.Core.Event.SalesItemEventArgs e)
        {
            SalesItem item = sender as SalesItem;
            if (item != null)
            {
                // When CheckIsSelSaler returns false, a salesperson is required and none was
                // chosen, so a row with Saler 0 is rejected.
                if (this.CheckIsSelSaler())
                {
                    if (item.Saler == 0)
                    {
                        item.SalerName = GlobalState.CurrentSaler?.FullName ?? "";
                        item.Saler = GlobalState.CurrentSaler?.Id ?? 0;
                    }
                }
                else if (item.Saler == 0)
                {
                    e.Cancel = true;
                    return;
                }
                // Stock test: the amount already in the order for this material and batch, plus
                // the new amount times the dose count (1 when unset), must not exceed BatchAmount.
                // Example: 3 already, 2 more and a dose count of 4 gives 3 + 8 = 11, which is
                // rejected for a batch of 10.
                if (((SalesService.SumAmountSalesItem(item.MatId, item.BatchNum) + (item.Amount * (SalesService.CurrentOrder.Repeat.HasValue ? ((decimal)SalesService.CurrentOrder.Repeat.GetValueOrDefault()) : ((decimal)1)))) > item.BatchAmount))
                {
                    MessageBox.Show("药品：" + item.CommonName + ",库存批号:" + item.BatchNum + ",库存不足！", "提示信息");
                    this.tbAmount.Focus();
                    e.Cancel = true;
                }
                else if (!SalesService.TestSalesItemWarn(item, true))
                {
                    this.tbAmount.Focus();
                    e.Cancel = true;
                }
                else
                {
                    // A price or discount typed into the entry boxes overrides the item's own
                    // values. An unparsable box leaves 0 because TryParse fails, and an empty box
                    // is not applied.
                    decimal price = 0M;
                    decimal off = 0M;
                    bool hasPrice = false;
                    bool hasOff = false;
                    if (!string.IsNullOrEmpty(this.tbPrice.Text))
                    {
                        hasPrice = true;
                        decimal.TryParse(this.tbPrice.Text, out price);
                    }
                    if (!string.IsNullOrEmpty(this.tbOff.Text))
                    {
                        hasOff = true;
                        decimal.TryParse(this.tbOff.Text, out off);
                    }
                    // The override applies only when a typed value differs from the item's and the
                    // item has no promotions and PromState 0. It then marks the row as edited with
                    // PromState 2.
                    if (((hasPrice && (item.Price != price)) || (hasOff && (item.Off != off))) && ((item.Promotions.Count == 0) && (item.PromState == 0)))
                    {
                        item.Price = price;
                        item.Off = off;
                        item.IsModifyInfo = true;
                        item.PromState = 2;
                    }
                    // The remaining checks from TestSalesItem decide whether the row is accepted.
                    e.Cancel = !this.TestSalesItem(item);
                }
            }
        }

        private bool TestSalesItem(SalesItem item)
        {
            // Runs the amount, price, prescription/forbidden and warning checks in that order. The
            // && operator stops at the first one that returns false, so the checks after it do not
            // run.
            return (SalesService.TestSalesItemAmount(item) && (SalesService.TestSalesItemPrice(item) && (SalesService.TextSalesItemIsRxHaveForbiden(item) && SalesService.TestSalesItemWarn(item, false))));
        }

        private void OnMoreFunCliked(object sender, EventArgs e)
        {
            // The menu dialog only chooses a form type in FuncForm. FunctionMore.ButtonProc then
            // opens that form with this form as its owner.
            Cash.Forms.ViewForm.MoreFunctions.FunctionMore more = new Cash.Forms.ViewForm.MoreFunctions.FunctionMore
            {
                Owner = this
            };
            more.ShowDialog(this);
            if (more.FuncForm != null)
            {
                // A shift handover that returns OK means a new cashier takes over, so the same
                // re-login path as F11 follows.
                DialogResult? nullable = Cash.Forms.ViewForm.MoreFunctions.FunctionMore.ButtonProc(more.FuncForm, this);
                if ((more.FuncForm == typeof(Cash.Forms.ViewForm.MoreFunctions.ShiftsWork)) && (nullable == DialogResult.OK))
                {
                    this.ReLogin();
                }
            }
        }

        /// <summary>
        /// Swaps the logged-in user without closing the form. The status thread stops while the
        /// form is hidden and restarts once the new user's data is loaded.
        /// </summary>
        private void ReLogin()
        {
            // Stops the status loop first, so that it does not call Invoke on the hidden form
            // while the login dialog is open.
            this.StopRefreshState();
            base.Hide();
            Login login = new Login();
            if (login.ShowDialog(this) != DialogResult.OK)
            {
                base.Close();
            }
            else if (!base.IsDisposed)
            {
                // Reached only when the login succeeds and the form is not disposed. The order and
                // the singletons are reset for the new user before the form is shown again.
                this.LoadInitData();
                base.Show();
                this.StartRefreshState();
            }
        }

        /// <summary>
        /// Resolves the text in tbCode to a stock row and returns true when SelectedStorage has
        /// filled the entry fields. On true, HotKeyResponse moves focus to the amount box.
        /// </summary>
        private bool SelMaterialAndStorage()
        {
            bool loaded;
            try
            {
                // When batch numbers are always shown, the full picker is used instead of the
                // single-match shortcut.
                if (AppConfig.ShowBatchNum)
                {
                    return this.SelMaterial();
                }
                // Looks up the code as page 1 with 200 rows per page. Anything other than exactly
                // one row falls back to the picker.
                DataTable data = Singleton<Cash.Core.Sales.StorageAndSalesService>.GetInstance().GetStorageTable(this.tbCode.Text.Trim(), 200, 1).Data;
                if (data.Rows.Count != 1)
                {
                    return this.SelMaterial();
                }
                SalesItem item = Cash.Support.ORM.ClassMapProvider.MapClass<SalesItem>(data.Rows[0]);
                // Items with TypeNum "F" use a made-up storage record with 9999 units, batch "无"
                // and zero cost. They skip batch selection entirely.
                if (item.TypeNum == "F")
                {
                    Storage storage = new Storage
                    {
                        Id = 0,
                        PharmacyId = GlobalState.CurrentPharmacy.Id,
                        ShelfId = 0,
                        MatId = item.Id,
                        Amount = 9999M,
                        UnitId = item.UnitId,
                        BatchNum = "无",
                        StoreDate = new DateTime(1970, 1, 1),
                        ValidateDate = new DateTime(9999, 1, 1),
                        LatestMaintain = new DateTime(1970, 1, 1),
                        ShelfName = "无",
                        MatName = item.MatName,
                        UnitName = item.UnitName,
                        Cost = 0M
                    };
                    this.SelectedStorage(storage, item);
                    return true;
                }
                // Every other item picks a batch. HasStorage false means no stock, and the method
                // returns false after the message.
                Cash.Forms.ViewForm.Sell.MaterialBatchSelect select = new Cash.Forms.ViewForm.Sell.MaterialBatchSelect(item.MatId.ToString());
                if (!select.HasStorage)
                {
                    MessageBox.Show(string.Format("药品：{0} 库存为0！", item.CommonName), "提示信息");
                    return false;
                }
                // ShowBeforValidate may return a batch without showing the dialog. Only when it
                // returns null does the cashier choose in the dialog, and a null choice there ends
                // the selection.
                Storage storage2 = select.ShowBeforValidate();
                if (storage2 == null)
                {
                    select.ShowDialog(this);
                    storage2 = select.SelStorage;
                }
                if (storage2 == null)
                {
                    return false;
                }
                this.SelectedStorage(storage2, item);
                loaded = true;
            }
            catch (Exception exception)
            {
                // Any failure in the lookup is logged, shown to the cashier and reported as false,
                // so focus goes back to tbCode.
                Logger.Warn<string, string, string>(CashResource.ExceptionStrFormat, "查询商品出错", exception.Message, exception.StackTrace);
                MessageBox.Show("查询商品出错，错误信息：" + exception.Message, "提示信息");
                loaded = false;
            }
            return loaded;
        }

        /// <summary>
        /// Opens the stock search on the trimmed code and, on OK, takes the chosen storage and item
        /// into the entry fields.
        /// </summary>
        private bool SelMaterial()
        {
            Cash.Forms.ViewForm.Sell.MaterialStockSelect form = new Cash.Forms.ViewForm.Sell.MaterialStockSelect(this.tbCode.Text.Trim());
            if (form.ShowDialog(this) != DialogResult.OK)
            {
                return false;
            }
            this.SelectedStorage(form.SelStorage, form.SelSalesItem);
            return true;
        }

        /// <summary>
        /// Public so that other forms can push a chosen batch into this screen. It copies the
        /// storage values into the item and shows them in the entry boxes.
        /// </summary>
        public void SelectedStorage(Storage s, SalesItem item)
        {
            Cash.Util.CopyHelp.StorageValueToSalesItem(item, s);
            this.tbCode.Text = item.MatCode;
            this.tbBatchNum.Text = item.BatchNum;
            this.tbAmount.Text = "1";
            // "0.00####" keeps at least two and up to six decimals. 12.5 shows as "12.50" and
            // 3.14159 as "3.14159". The discount uses "0.00##", so 0.9 shows as "0.90".
            this.tbPrice.Text = item.Retail.ToString("0.00####");
            this.tbOff.Text = item.Off.ToString("0.00##");
            this._salesItem = item;
            // Offer items get a disabled price box, so their price cannot be typed over before the
            // row is added.
            this.tbPrice.Enabled = !item.IsOffer;
        }

        private void btDelAllMaterial_Click(object sender, EventArgs e)
        {
            // Replaces the whole order with a new one that keeps only the sales model. The member,
            // rounding and everything else attached to the old order are dropped along with the
            // rows.
            SalesService.CurrentOrder = new SalesOrder
            {
                SalesModel = SalesService.CurrentOrder.SalesModel
            };
            // Rebinds because CurrentOrder now holds a different Items list from the one the grid
            // was bound to.
            this.ListSource.DataSource = SalesService.CurrentOrder.Items;
            this.ListSource.ResetBindings(false);
            SalesService.SaveChanges(true);
        }

        private void btDelMaterial_Click(object sender, EventArgs e)
        {
            // An order discount of 1 means no discount. It is restored once the last row is
            // removed.
            int noDiscount = 1;
            foreach (object obj2 in this.dataView.SelectedRows)
            {
                SalesItem dataBoundItem = ((DataGridViewRow)obj2).DataBoundItem as SalesItem;
                if (dataBoundItem != null)
                {
                    SalesService.CurrentOrder.Items.Remove(dataBoundItem);
                    // When the order becomes empty, the whole-order discount and the rounding go
                    // back to neutral values, so the next order does not inherit them.
                    if (SalesService.CurrentOrder.Items.Count == 0)
                    {
                        SalesService.CurrentOrder.OrderOff = noDiscount;
                        SalesService.CurrentOrder.Round = 0M;
                    }
                    // Saves after each removal, so every deleted row is persisted at once.
                    SalesService.SaveChanges(true);
                }
            }
        }

        private void tbAmount_KeyDown(object sender, KeyEventArgs e)
        {
            // Key value 13 is Enter.
            if (e.KeyValue == 13)
            {
                this.ModifyAmount();
            }
        }

        /// <summary>
        /// Checks every entry box in turn, stopping at the first failure with a message and focus
        /// on that box. If all pass, it adds the chosen item with the typed amount. The rules are:
        /// amount greater than 0, price not below 0, row discount and whole-order discount both
        /// above 0 and at most 1.
        /// </summary>
        private void ModifyAmount()
        {
            try
            {
                // Without a prior pick from SelectedStorage there is nothing to add, so focus
                // returns to the code box.
                if (this._salesItem == null)
                {
                    MessageBox.Show("请选择药品！", "提示信息");
                    this.tbCode.Focus();
                }
                else
                {
                    string s = this.tbAmount.Text.Trim();
                    if (string.IsNullOrEmpty(s))
                    {
                        MessageBox.Show("药品数量不能为空！", "提示信息");
                        this.tbAmount.Focus();
                    }
                    else
                    {
                        decimal amount;
                        amount = 0M;
                        if (!decimal.TryParse(s, out amount))
                        {
                            MessageBox.Show("药品数据输入不正确！", "提示信息");
                            this.tbAmount.Focus();
                        }
                        else if (amount <= 0M)
                        {
                            MessageBox.Show("药品数量必须大于0！", "提示信息");
                            this.tbAmount.Focus();
                        }
                        else if (((amount - ((int)amount)) > 0M) && (MessageBox.Show("您输入了小数，是否继续？", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No))
                        {
                            // Fractional amounts need confirmation. Example: 2.5 leaves 0.5 after
                            // subtracting its integer part, which triggers the yes/no prompt, and
                            // answering No clears the box.
                            this.tbAmount.Text = "";
                            this.tbAmount.Focus();
                        }
                        else
                        {
                            // The amount is stored on the picked item before price and discounts
                            // are checked. A later failure leaves it set, and the next Enter
                            // overwrites it.
                            this._salesItem.Amount = amount;
                            if (string.IsNullOrEmpty(this.tbPrice.Text.Trim()))
                            {
                                MessageBox.Show("请输入行价格！", "提示信息");
                                this.tbPrice.Focus();
                            }
                            else
                            {
                                decimal price;
                                price = 0M;
                                if (!decimal.TryParse(this.tbPrice.Text.Trim(), out price))
                                {
                                    MessageBox.Show("价格信息错误，请重新输入！", "提示信息");
                                    this.tbPrice.Focus();
                                }
                                else if (price < 0M)
                                {
                                    MessageBox.Show("价格信息错误，药品价格不可以小于0请重新输入！", "提示信息");
                                    this.tbPrice.Focus();
                                }
                                else if (string.IsNullOrEmpty(this.tbOff.Text.Trim()))
                                {
                                    MessageBox.Show("请输入行折扣！", "提示信息");
                                    this.tbOff.Focus();
                                }
                                else
                                {
                                    decimal off;
                                    off = 0M;
                                    if (!decimal.TryParse(this.tbOff.Text.Trim(), out off))
                                    {
                                        MessageBox.Show("行折扣输入有误，请重新输入！", "提示信息");
                                        this.tbOff.Focus();
                                    }
                                    else if (off <= 0M || off > 1M)
                                    {
                                        // Row discount example: 0.85 passes, while 0 and 1.2 are
                                        // rejected.
                                        MessageBox.Show("行折扣率必须大于0小于等于1!", "提示信息");
                                        this.tbOff.Focus();
                                    }
                                    else if (string.IsNullOrEmpty(this.tbOrderOff.Text.Trim()))
                                    {
                                        MessageBox.Show("请输入整单折扣！", "提示信息");
                                        this.tbOrderOff.Focus();
                                    }
                                    else
                                    {
                                        decimal orderOff;
                                        orderOff = 0M;
                                        if (!decimal.TryParse(this.tbOrderOff.Text.Trim(), out orderOff))
                                        {
                                            MessageBox.Show("整单折扣输入有误，请重新输入！", "提示信息");
                                            this.tbOrderOff.Focus();
                                        }
                                        else if (orderOff > 0M && orderOff <= 1M)
                                        {
                                            // The whole-order discount is copied onto the row
                                            // itself. SetValue later shows the last row's value in
                                            // tbOrderOff.
                                            this._salesItem.OrderOff = Convert.ToDecimal(this.tbOrderOff.Text);
                                            SalesItem item = (SalesItem)this._salesItem.Clone();
                                            // TotalOrderAmount is the amount of this material
                                            // already in the order plus the new amount. Example: 4
                                            // already and 2 typed gives 6.
                                            item.TotalOrderAmount = SalesService.SumAmountSalesItem(item.MatId) + item.Amount;
                                            // AddRow raises RowAdding, where the stock,
                                            // salesperson and sales checks can still reject the
                                            // row.
                                            SalesService.AddRow(item, true);
                                        }
                                        else
                                        {
                                            MessageBox.Show("整单折扣率必须大于0小于等于1!", "提示信息");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "错误信息");
                Logger.Error<string, string, string>(CashResource.ExceptionStrFormat, "修改药品销售信息失败", exception.Message, exception.StackTrace);
                this.tbAmount.Text = "";
            }
        }

        private void RowKeyUp(bool isUp)
        {
            if (this.dataView.CurrentRow != null)
            {
                if (isUp)
                {
                    // Moves to column 0 of the previous or next row. On the first or last row the
                    // position does not change.
                    if (this.dataView.CurrentRow.Index > 0)
                    {
                        this.dataView.CurrentCell = this.dataView.Rows[this.dataView.CurrentRow.Index - 1].Cells[0];
                    }
                }
                else if (this.dataView.CurrentRow.Index < (this.dataView.Rows.Count - 1))
                {
                    this.dataView.CurrentCell = this.dataView.Rows[this.dataView.CurrentRow.Index + 1].Cells[0];
                }
            }
        }

        /// <summary>
        /// Runs all pre-settlement gates in order and returns early on any refusal. Then it adds
        /// gifts, shows e-member first-order benefits, opens the payment dialog and settles. Any
        /// exception is shown with the innermost message.
        /// </summary>
        private void btSettlement_Click(object sender, EventArgs e)
        {
            try
            {
                // If any row fails the amount test, settlement stops here without opening any
                // dialog from this method.
                if (SalesService.CurrentOrder.Items.Any<SalesItem>(sales => !SalesService.TestSalesItemAmount(sales)))
                {
                    return;
                }
                // The prescription and forbidden-drug checks run item by item, so a refusal for
                // one item stops the whole settlement.
                foreach (SalesItem item in SalesService.CurrentOrder.Items)
                {
                    if (item.IsRx)
                    {
                        bool authorised = true;
                        bool registered = true;
                        // An auditor is asked for only while the order has no AuditUserId.
                        // Cancelling the auth dialog ends the settlement.
                        if (AppConfig.NeedRxAuth && string.IsNullOrEmpty(SalesService.CurrentOrder.AuditUserId))
                        {
                            Cash.Forms.ViewForm.Sell.UserAuth auth = new Cash.Forms.ViewForm.Sell.UserAuth("处方审核人");
                            authorised = auth.ShowDialog(this) == DialogResult.OK;
                        }
                        if (!authorised)
                        {
                            return;
                        }
                        // When prescriptions are mandatory and none are registered, the
                        // registration dialog opens. Anything other than OK aborts.
                        if ((AppConfig.ForceRx && (SalesService.CurrentOrder.Rxes.Count == 0)))
                        {
                            Cash.Forms.ViewForm.Sell.PrescriptionRegister register = new Cash.Forms.ViewForm.Sell.PrescriptionRegister(SalesService.CurrentOrder);
                            registered = register.ShowDialog(this) == DialogResult.OK;
                        }
                        if (!registered)
                        {
                            return;
                        }
                    }
                    // Only warnings of type Forbid lead to the quality authorisation, the
                    // registration and the dose-limit checks below.
                    foreach (MatWarn warn in Singleton<Cash.Core.Sales.MaterialService>.GetInstance().GetMaterialWarn(item.MatId))
                    {
                        if (warn.WarnType == Cash.Entity.Enum.WarnType.Forbid)
                        {
                            bool qualityAuthorised = true;
                            bool warnRegistered = true;
                            // Quality authorisation is requested only when the Forbiden setting is
                            // on and no quality user is recorded on the order.
                            if ((AppConfig.Forbiden && string.IsNullOrEmpty(SalesService.CurrentOrder.QualityUserId)))
                            {
                                Cash.Forms.ViewForm.Sell.UserAuth auth2 = new Cash.Forms.ViewForm.Sell.UserAuth("");
                                qualityAuthorised = auth2.ShowDialog(this) == DialogResult.OK;
                            }
                            if (!qualityAuthorised)
                            {
                                return;
                            }
                            // Without a first prescription that carries a card code, and only when
                            // ForcePrescription is on, the warning registration dialog must return
                            // OK.
                            if (((SalesService.CurrentOrder.Rxes.Count == 0) || string.IsNullOrEmpty(SalesService.CurrentOrder.Rxes[0].CardCode)))
                            {
                                if (AppConfig.ForcePrescription)
                                {
                                    Cash.Forms.ViewForm.Sell.MaterialWarnRegister register2 = new Cash.Forms.ViewForm.Sell.MaterialWarnRegister(SalesService.CurrentOrder);
                                    warnRegistered = register2.ShowDialog(this) == DialogResult.OK;
                                }
                            }
                            if (!warnRegistered)
                            {
                                return;
                            }
                            decimal boughtToday = 0M;
                            // Today's earlier purchases are counted only when a card code is
                            // available. Otherwise the limit applies to this order alone.
                            if (((SalesService.CurrentOrder.Rxes.Count > 0) && !string.IsNullOrEmpty(SalesService.CurrentOrder.Rxes[0].CardCode)))
                            {
                                boughtToday = Singleton<StorageAndSalesService>.GetInstance().GetMatAmount(item.MatId, SalesService.CurrentOrder.Rxes[0].CardCode);
                            }
                            // Dose limit: the amount of the material in this order plus today's
                            // purchases on the card must not exceed MaxUnit. Example: MaxUnit 2, 1
                            // in the order and 2 bought today gives 3, which is refused.
                            if ((((SalesService.SumAmountSalesItem(item.MatId) + boughtToday) > Convert.ToDecimal(warn.MaxUnit)) && (warn.WarnType == Cash.Entity.Enum.WarnType.Forbid)))
                            {
                                if (boughtToday > 0M)
                                {
                                    MessageBox.Show(string.Concat(new object[] { "药品：", item.MatName, ",身份证号：", SalesService.CurrentOrder.Rxes[0].CardCode, ",今天已购", boughtToday.ToString(), ",加本次购买数量", item.Amount, ",超过了最大剂量,不允许销售！" }), "提示信息");
                                    // Clears the card code when the limit is hit with earlier
                                    // purchases.
                                    SalesService.CurrentOrder.Rxes[0].CardCode = "";
                                    return;
                                }
                                MessageBox.Show("药品：" + item.MatName + "销售数量超过了最大剂量,不允许销售！", "提示信息");
                                return;
                            }
                        }
                    }
                }
                // An empty order never reaches the payment dialog. It gets the "没有可结算的单据" message
                // instead.
                if (SalesService.CurrentOrder.Items.Count > 0)
                {
                    // Eligible promotion gifts are offered through GiftSelect. The chosen ones are
                    // added as rows by GiftSelected before payment.
                    List<SalesItem> promotionGifts = Singleton<Cash.Core.Sales.StorageAndSalesService>.GetInstance().GetPromotionGifts(SalesService.CurrentOrder);
                    if (promotionGifts.Count > 0)
                    {
                        Cash.Forms.ViewForm.Sell.GiftSelect select = new Cash.Forms.ViewForm.Sell.GiftSelect(promotionGifts);
                        select.ShowDialog(this);
                        this.GiftSelected(select.SelItems);
                    }
                    if (GlobalState.IsEvip && SalesService.CurrentOrder.EvipInfo != null)
                    {
                        IxbenexVip evipInfo = SalesService.CurrentOrder.EvipInfo;
                        // First-order benefits are checked in this priority: custom preference
                        // text, then a percentage discount, then gift names. Only the first one
                        // present is shown, and each one records the e-member rule id as
                        // EvipActivityId.
                        if (!string.IsNullOrEmpty(evipInfo?.firstOrderRule?.custom?.customPreferences))
                        {
                            MessageBox.Show(string.Format("e会员首单优惠：\n{0}", evipInfo?.firstOrderRule?.custom?.customPreferences), "提示");
                            SalesService.CurrentOrder.EvipActivityId = evipInfo.ruleInfo.id;
                        }
                        else if (!string.IsNullOrEmpty(evipInfo?.firstOrderRule?.discount?.discount))
                        {
                            // A discountMaxPrice of "-1" means no cap and is shown as "不限". Any
                            // other value is shown with "元" after it.
                            string maxPrice = (evipInfo?.firstOrderRule?.discount?.discountMaxPrice == "-1") ? "不限" : (evipInfo?.firstOrderRule?.discount?.discountMaxPrice + "元");
                            MessageBox.Show(string.Format("e会员首单享受{0}折优惠，", evipInfo.firstOrderRule.discount.discount) + string.Format("最大优惠金额{0}", maxPrice), "提示");
                            SalesService.CurrentOrder.EvipActivityId = evipInfo.ruleInfo.id;
                        }
                        else
                        {
                            string message = "";
                            if (!string.IsNullOrEmpty(evipInfo?.firstOrderRule?.gift?.giftsName))
                            {
                                message = message + string.Format("e会员首单赠送礼品：\n{0}", evipInfo?.firstOrderRule?.gift?.giftsName);
                            }
                            if (!string.IsNullOrEmpty(message))
                            {
                                MessageBox.Show(message, "提示");
                                SalesService.CurrentOrder.EvipActivityId = evipInfo.ruleInfo.id;
                            }
                        }
                    }
                    // Only an OK from the payment dialog settles the order. SalesService.Settle
                    // then raises Settled, which fills the last-order panel.
                    Cash.Forms.ViewForm.Sell.Settlement settlement = new Cash.Forms.ViewForm.Sell.Settlement();
                    if (settlement.ShowDialog(this) == DialogResult.OK)
                    {
                        SalesService.Settle();
                        // When AppConfig.Saler is off and a salesperson is selected, the selection
                        // is cleared after each settlement by the same toggle that the search
                        // button uses.
                        if (!AppConfig.Saler && (this.btSelectUser.Tag.ToString() != "查"))
                        {
                            this.OnSelSalerClick(null, null);
                        }
                    }
                    else
                    {
                        // On cancel, the member card code is cleared and the gift rows added by
                        // GiftSelected are removed again, so a retried settlement does not add
                        // gifts twice.
                        SalesService.CurrentOrder.MemberCardCode = "";
                        // Gift rows are collected into a list first, so removing them does not
                        // change the collection being enumerated.
                        foreach (SalesItem gift in (from item in SalesService.CurrentOrder.Items
                                                     where item.PromState == 0xff0000
                                                     select item).ToList<SalesItem>())
                        {
                            SalesService.CurrentOrder.Items.Remove(gift);
                        }
                        SalesService.SaveChanges(true);
                    }
                }
                else
                {
                    MessageBox.Show("没有可结算的单据！", "提示信息");
                }
            }
            catch (Exception exception)
            {
                // Goes down to the innermost exception so that the message shows the underlying
                // cause.
                while (exception.InnerException != null)
                {
                    exception = exception.InnerException;
                }
                MessageBox.Show("结算失败！错误信息：" + exception.Message, "提示信息");
                Logger.Error<string, string, string>(CashResource.ExceptionStrFormat, "结算失败", exception.Message, exception.StackTrace);
            }
        }

        /// <summary>
        /// Each chosen gift gets its quantity from GetBuyGivingOffer, the marker PromState 0xff0000
        /// and DifferencePrice as its price. It is then added through AddRow, so the RowAdding
        /// checks apply to gifts as well.
        /// </summary>
        private void GiftSelected(List<SalesItem> list)
        {
            if (list != null)
            {
                foreach (SalesItem item in list)
                {
                    item.Amount = (decimal)SalesService.GetBuyGivingOffer(item);
                    item.PromState = 0xff0000;
                    item.Price = item.DifferencePrice;
                    SalesService.AddRow(item.Clone() as SalesItem, true);
                }
            }
        }

        /// <summary>
        /// Applies the whole-order discount when focus leaves the box. Empty text is ignored.
        /// </summary>
        private void tbOrderOff_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(this.tbOrderOff.Text))
                {
                    decimal orderOff = Convert.ToDecimal(this.tbOrderOff.Text);
                    // Accepts values above 0.1 and at most 1. 0.85 is stored, while 0.1 and 1.5
                    // are refused. Text that is not a number makes Convert.ToDecimal throw, and
                    // the catch shows the same message.
                    if ((orderOff <= 1M) && (orderOff > 0.1M))
                    {
                        SalesService.CurrentOrder.OrderOff = new decimal?(orderOff);
                        SalesService.SaveChanges(false);
                    }
                    else
                    {
                        MessageBox.Show("整单折扣值只能为大于0.1且小于等于1的数！", "提示信息");
                        this.tbOrderOff.Focus();
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("整单折扣值只能为大于0.1且小于等于1的数！", "提示信息");
                Logger.Error<string, string, string>(CashResource.ExceptionStrFormat, "修改整单折扣异常", exception.Message, exception.StackTrace);
                this.tbOrderOff.Focus();
            }
        }

        private void tbRound_Leave(object sender, EventArgs e)
        {
            try
            {
                // An empty box means no rounding. The box shows "0" and the order's Round is set
                // to zero.
                if (string.IsNullOrEmpty(this.tbRound.Text))
                {
                    this.tbRound.Text = "0";
                    SalesService.CurrentOrder.Round = 0M;
                    SalesService.SaveChanges(false);
                }
                else if (!CommonTool.CanConvertToNumber<decimal>(this.tbRound.Text))
                {
                    MessageBox.Show("抹零金额输入有误", "提示信息");
                    this.tbRound.Focus();
                }
                else if ((Convert.ToDecimal(this.tbRound.Text) <= (SalesService.CurrentOrder.Total + SalesService.CurrentOrder.Round)))
                {
                    // The limit is Total + Round, which is the amount that SetValue shows in
                    // tbRealTotal. Example: Total 95 with Round 5 allows any rounding up to 100.
                    SalesService.CurrentOrder.Round = Convert.ToDecimal(this.tbRound.Text);
                    SalesService.SaveChanges(false);
                }
                else
                {
                    MessageBox.Show("抹零金额不允许大于销售合计!", "提示信息");
                    this.tbRound.Text = "0";
                    this.tbRound.Focus();
                }
            }
            catch (Exception exception)
            {
                Logger.Error<string, string, string>(CashResource.ExceptionStrFormat, "抹零金额修改异常", exception.Message, exception.StackTrace);
                MessageBox.Show("抹零必须为数字！", "提示信息");
            }
        }

        private void btPrescriptionSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // A non-empty order is overwritten only after confirmation, and declining leaves
                // it untouched.
                if (SalesService.CurrentOrder.Items.Count > 0)
                {
                    if (MessageBox.Show("当前单据内容将被覆盖，是否继续？", "提示信息", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.OK)
                    {
                        return;
                    }
                    SalesService.CurrentOrder.Items.Clear();
                    this.ListSource.DataSource = SalesService.CurrentOrder.Items;
                    this.ListSource.ResetBindings(false);
                }
                // Existing prescriptions are cleared before new ones are read. The ?. skips this
                // when Rxes is null.
                SalesService.CurrentOrder.Rxes?.Clear();
                List<Rx> prescriptions = SalesService.GetPrescriptions();
                if ((prescriptions != null) && (prescriptions.Count > 0))
                {
                    Cash.Forms.ViewForm.Sell.PrescriptionSelect select = new Cash.Forms.ViewForm.Sell.PrescriptionSelect(prescriptions);
                    if (select.ShowDialog(this) == DialogResult.OK)
                    {
                        // The prescription dialog chooses the member, who is then shown and saved
                        // on the order.
                        this.SetMember(select.SelMember);
                    }
                }
                else
                {
                    MessageBox.Show("暂无处方信息！", "提示信息");
                }
            }
            catch (Exception exception)
            {
                Logger.Warn<string, string, string>(CashResource.ExceptionStrFormat, "读取处方失败", exception.Message, exception.StackTrace);
                MessageBox.Show("读取处方失败，错误信息：" + exception.Message, "提示信息");
            }
        }

        /// <summary>
        /// Shows the member with an empty e-member message, then persists the order.
        /// </summary>
        private void SetMember(Member member)
        {
            this.ShowSelectMember(member, "");
            SalesService.SaveChanges(true);
        }

        private void btPrescriptionRegister_Click(object sender, EventArgs e)
        {
            bool authorised = true;
            // An auditor is requested only if the order has a prescription item, RX auth is
            // configured and no auditor is recorded yet. Otherwise the register dialog opens
            // directly.
            if ((SalesService.CurrentOrder.Items.Any<SalesItem>(x => x.IsRx) && AppConfig.NeedRxAuth) && string.IsNullOrEmpty(SalesService.CurrentOrder.AuditUserId))
            {
                Cash.Forms.ViewForm.Sell.UserAuth auth = new Cash.Forms.ViewForm.Sell.UserAuth("处方审核人");
                authorised = auth.ShowDialog(this) == DialogResult.OK;
            }
            if (authorised)
            {
                if (SalesService.CurrentOrder.Items.Count > 0)
                {
                    new Cash.Forms.ViewForm.Sell.PrescriptionRegister().ShowDialog(this);
                }
                else
                {
                    MessageBox.Show("暂无销售数据！", "提示信息");
                }
            }
        }

        private void btAccountingDelay_Click(object sender, EventArgs e)
        {
            // The text set by SalesService_PendingOrderStateChanged decides between putting the
            // order on hold and restoring a held one.
            if (this.btn_AccountingDelay.Content == "挂单")
            {
                if (SalesService.CurrentOrder.Items.Count == 0)
                {
                    MessageBox.Show("暂无销售数据，不能挂单！", "提示信息");
                    return;
                }
                Cash.Forms.ViewForm.Sell.PendingOrder order = new Cash.Forms.ViewForm.Sell.PendingOrder();
                if (order.ShowDialog(this) == DialogResult.OK)
                {
                    this.SetValue(false);
                }
            }
            else
            {
                // After a held order is restored, its member fields are written directly and the
                // member button switches to clear mode. SetValue then shows the member again
                // through ShowSelectMember.
                Cash.Forms.ViewForm.Sell.AccountingRestart restart = new Cash.Forms.ViewForm.Sell.AccountingRestart();
                if (restart.ShowDialog(this) == DialogResult.OK)
                {
                    if (SalesService.CurrentOrder.Member != null)
                    {
                        this.tbVipName.Text = SalesService.CurrentOrder.Member.FullName;
                        this.tbVipCode.Text = SalesService.CurrentOrder.Member.CardCode;
                        this.tbVipValue.Text = SalesService.CurrentOrder.Member.Value.ToString();
                        this.tbVipCredit.Text = SalesService.CurrentOrder.Member.Credit.ToString();
                        this.tbVip.Text = "";
                        this.btVipSelect.Tag = "删";
                        this.btVipSelect.BackgroundImage = Properties.Resources.close_icon3;
                    }
                    this.SetValue(false);
                }
            }
        }

        /// <summary>
        /// Refreshes the grid and the whole entry area from SalesService.CurrentOrder. Every call
        /// in this form passes false, so the binding is always reset. A true value skips only the
        /// rebind.
        /// </summary>
        private void SetValue(bool isOrderCalc = false)
        {
            if (!isOrderCalc)
            {
                this.ListSource.DataSource = SalesService.CurrentOrder.Items;
                this.ListSource.ResetBindings(false);
            }
            int rowNumber = 1;
            // Numbers the row headers from 1 and colours each row. Each row's bound item is
            // assumed to be a SalesItem.
            foreach (DataGridViewRow row in (IEnumerable)this.dataView.Rows)
            {
                row.HeaderCell.Value = rowNumber.ToString();
                rowNumber++;
                SalesItem dataBoundItem = row.DataBoundItem as SalesItem;
                // Background of the code and name cells: prescription and submitted uses Color1,
                // prescription only uses Color3, submitted only uses Color2, and neither uses
                // Color4.
                if (dataBoundItem.IsRx)
                {
                    if (dataBoundItem.IsSubmit)
                    {
                        row.Cells["Column1"].Style.BackColor = Color.FromArgb(AppConfig.Color1);
                        row.Cells["Column2"].Style.BackColor = Color.FromArgb(AppConfig.Color1);
                    }
                    else
                    {
                        row.Cells["Column1"].Style.BackColor = Color.FromArgb(AppConfig.Color3);
                        row.Cells["Column2"].Style.BackColor = Color.FromArgb(AppConfig.Color3);
                    }
                }
                else if (dataBoundItem.IsSubmit)
                {
                    row.Cells["Column1"].Style.BackColor = Color.FromArgb(AppConfig.Color2);
                    row.Cells["Column2"].Style.BackColor = Color.FromArgb(AppConfig.Color2);
                }
                else
                {
                    row.Cells["Column1"].Style.BackColor = Color.FromArgb(AppConfig.Color4);
                    row.Cells["Column2"].Style.BackColor = Color.FromArgb(AppConfig.Color4);
                }
                // Expiry less than 90 whole days after the server time, including dates already
                // past, turns the validity cell red using Color5.
                if ((dataBoundItem.ValidateDate - ServiceTime.Now).Days < 90)
                {
                    row.Cells["Column13"].Style.ForeColor = Color.FromArgb(AppConfig.Color5);
                }
                // Any row with a non-zero promotion state, including price edits marked 2 and
                // gifts, gets text colour Color6.
                if (dataBoundItem.PromState > 0)
                {
                    row.DefaultCellStyle.ForeColor = Color.FromArgb(AppConfig.Color6);
                }
            }
            // Math.Round on a decimal rounds half to even. Example: Total 95.455 shows "￥95.46"
            // and 2.345 would show 2.34. tbRealTotal adds Round back, so Round 5 shows 100.46.
            this.tbTotal.Text = "￥" + Math.Round(SalesService.CurrentOrder.Total, 2).ToString();
            this.tbRealTotal.Text = Math.Round(SalesService.CurrentOrder.Total + SalesService.CurrentOrder.Round, 2).ToString();
            if (SalesService.CurrentOrder.Items.Count > 0)
            {
                // The whole-order discount box mirrors the last row's OrderOff. With no rows it
                // shows 1.
                this.tbOrderOff.Text = SalesService.CurrentOrder.Items[SalesService.CurrentOrder.Items.Count - 1].OrderOff.ToString();
            }
            else
            {
                this.tbOrderOff.Text = "1";
            }
            this.tbRepeat.Text = SalesService.CurrentOrder.Repeat.ToString();
            this.tbRound.Text = SalesService.CurrentOrder.Round.ToString();
            // Clears the pending item and every entry box, so the next scan starts from a blank
            // line.
            this._salesItem = null;
            this.tbCode.Text = "";
            this.tbBatchNum.Text = "";
            this.tbAmount.Text = "";
            this.tbPrice.Text = "";
            this.tbOff.Text = "";
            this.ShowSelectMember(SalesService.CurrentOrder.Member, "");
            this.tbCode.Focus();
        }

        private void DoSearchVip()
        {
            // The button tag decides whether this searches ("查") or clears the current member
            // ("删").
            if (this.btVipSelect.Tag.ToString() == "查")
            {
                // With e-members enabled and text entered, the e-member service is queried first.
                // No match falls back to the local search, one match is taken at once, and several
                // matches open a chooser.
                if (GlobalState.IsEvip && !string.IsNullOrEmpty(this.tbVip.Text.Trim()))
                {
                    string message;
                    List<IxbenexVip> vipList = EvipService.GetEvip(this.tbVip.Text.Trim(), out message);
                    if (vipList.Count == 1)
                    {
                        this.SelectEvip(vipList[0]);
                    }
                    else if (vipList.Count == 0)
                    {
                        this._doSearchVip();
                    }
                    else if (vipList.Count > 1)
                    {
                        this._doinputVip(vipList);
                    }
                }
                else
                {
                    this._doSearchVip();
                }
            }
            else
            {
                this.ShowSelectMember(null, "");
                SalesService.SaveChanges(true);
            }
        }

        private void _doinputVip(List<IxbenexVip> list)
        {
            Cash.Forms.ViewForm.VipSelect select = new Cash.Forms.ViewForm.VipSelect(this.tbVip.Text, list);
            if (select.ShowDialog(this) == DialogResult.OK)
            {
                // A member picked in the chooser whose EvipId matches an e-member in the list goes
                // through SelectEvip. Any other pick is shown as a plain local member.
                if (list.Any<IxbenexVip>(i => (i.evipInfo.id == select.SelMember.EvipId)))
                {
                    this.SelectEvip(list.FirstOrDefault<IxbenexVip>(i => (i.evipInfo.id == select.SelMember.EvipId)));
                }
                else
                {
                    this.ShowSelectMember(select.SelMember, "");
                }
                SalesService.SaveChanges(true);
            }
        }

        private void _doSearchVip()
        {
            // Exactly one local match is taken directly as the first row of page 1 with 200 rows
            // per page. Zero or several matches open the member dialog.
            if (Singleton<Cash.Core.Vip.VipService>.GetInstance().GetMemberCount(this.tbVip.Text) == 1)
            {
                Member member = Singleton<Cash.Core.Vip.VipService>.GetInstance().GetMemberForPaging(this.tbVip.Text, 200, 1, "").Data.First<Member>();
                this.ShowSelectMember(member, "");
                if (GlobalState.IsEvip)
                {
                    this.ShowEvipBind(member);
                }
                SalesService.SaveChanges(true);
                // After saving, the bind button is shown whenever the chosen member has no EvipId.
                if (string.IsNullOrEmpty(SalesService.CurrentOrder.Member.EvipId))
                {
                    this.btBindEvip.Visible = true;
                }
            }
            else
            {
                Cash.Forms.ViewForm.VipSelect select = new Cash.Forms.ViewForm.VipSelect(this.tbVip.Text, null);
                if (select.ShowDialog(this) == DialogResult.OK)
                {
                    Member member = select.SelMember;
                    this.ShowSelectMember(member, "");
                    if (GlobalState.IsEvip)
                    {
                        this.ShowEvipBind(member);
                    }
                    SalesService.SaveChanges(true);
                    if (string.IsNullOrEmpty(SalesService.CurrentOrder.Member.EvipId))
                    {
                        this.btBindEvip.Visible = true;
                    }
                }
            }
        }

        private void ShowEvipBind(Member member)
        {
            // Matching by mobile number needs a number, so members without one skip the binding
            // offer.
            if (!string.IsNullOrEmpty(member.Mobile))
            {
                Cash.Forms.ViewForm.Evip.BindEvip evip = new Cash.Forms.ViewForm.Evip.BindEvip(member, member.Mobile);
                if ((evip.EvipList != null) && evip.EvipList.Any<IxbenexVip>())
                {
                    evip.Message = "查找到该会员手机号与e会员一致，请与客人核实手机号，\n如无误请点击确定绑定e会员，或选择其他e会员进行绑定。";
                    if (DialogResult.OK == evip.ShowDialog())
                    {
                        IxbenexVip bindedEvip = evip.BindedEvip;
                        this.ShowEvip(bindedEvip, 0);
                    }
                }
            }
        }

        private void btVipSelect_Click(object sender, EventArgs e)
        {
            this.DoSearchVip();
        }

        private void ShowSelectMember(Member member, string message = "")
        {
            // The e-member message and its tooltip are updated on both branches. A null member
            // therefore also clears the message.
            this.levipMsg.Text = message;
            this.toolTip1.SetToolTip(this.levipMsg, this.levipMsg.Text);
            if (member != null)
            {
                // Sets the member on the order and fills the member labels. The button tag moves
                // to "删" and tbVip locks, so the next click clears the member.
                Cash.Extension.MemberExtension.GetMemberType(member);
                SalesService.CurrentOrder.Member = member;
                this.tbVipName.Text = member.FullName;
                this.tbVipCode.Text = member.CardCode;
                // A null stored value counts as 0. The "N" format adds group separators, for
                // example 1234.5 as "1,234.50" under common cultures.
                this.tbVipValue.Text = (member.Value ?? 0d).ToString("N");
                this.tbVipCredit.Text = member.Credit.ToString("N");
                this.tbVip.Text = member.EvipCardCode;
                this.btVipSelect.Tag = "删";
                this.btVipSelect.BackgroundImage = Properties.Resources.close_icon3;
                this.tbVip.ReadOnly = true;
                // The bind button appears only when e-members are enabled and this member is not
                // yet one.
                this.btBindEvip.Visible = GlobalState.IsEvip && !member.IsEvip;
                // The e-member icon reads EvipInfo from the order. ShowEvip therefore stores
                // EvipInfo before calling this method.
                this.pbIcon.Visible = GlobalState.IsEvip && SalesService.CurrentOrder.EvipInfo != null;
            }
            else
            {
                this.tbVipName.Text = "";
                this.tbVipCode.Text = "";
                this.tbVipValue.Text = "";
                this.tbVipCredit.Text = "";
                this.tbVip.Text = "";
                this.btVipSelect.Tag = "查";
                this.btVipSelect.BackgroundImage = Properties.Resources.select;
                this.tbVip.ReadOnly = false;
                this.btBindEvip.Visible = false;
                this.pbIcon.Visible = false;
                // Clearing also goes through SalesService.ClearVip, so the order drops its member
                // data as well as the labels.
                SalesService.ClearVip();
            }
        }

        private void SelectEvip(IxbenexVip evip)
        {
            this.ShowEvip(evip, 0);
            // Offers binding only when bindingStatus is not 1 and bindingTip is set. Declining or
            // cancelling calls CloseBindingTip.
            if (evip.bindingStatus != 1)
            {
                if (evip.bindingTip)
                {
                    Cash.Forms.ViewForm.Evip.BindEvip evip2 = new Cash.Forms.ViewForm.Evip.BindEvip(evip, evip.evipInfo.phone);
                    string errMsg;
                    // With no local member sharing the phone number, the cashier is asked first.
                    // With a match, the binding dialog opens straight away with a confirmation
                    // message.
                    if (!evip2.MemberList.Any<Member>())
                    {
                        if (MessageBox.Show("是否绑定药店会员？", "提示", MessageBoxButtons.YesNo) != DialogResult.Yes)
                        {
                            EvipService.CloseBindingTip(evip.evipInfo.id, out errMsg);
                            return;
                        }
                        evip2.Message = "请询问该e会员是否为药店原有会员？如是原有会员，请选择原会员卡并点击确定绑定会员。";
                        evip2.Input = "";
                    }
                    else
                    {
                        evip2.Message = "该e会员手机号与药店原有会员一致，请与客人核实身份，如无误请点击确定绑定会员，\n或选择其他原有会员进行绑定。";
                    }
                    // A successful binding replaces the e-member with the bound one and shows that
                    // one instead.
                    if (evip2.ShowDialog() == DialogResult.OK)
                    {
                        evip = evip2.BindedEvip;
                        this.ShowEvip(evip, 0);
                    }
                    else
                    {
                        EvipService.CloseBindingTip(evip.evipInfo.id, out errMsg);
                    }
                }
            }
        }

        private void ShowEvip(IxbenexVip vipinfo, int msg = 0)
        {
            if (vipinfo != null)
            {
                // EvipInfo is stored on the order before ShowSelectMember, which reads it to
                // decide whether the e-member icon is shown.
                SalesService.CurrentOrder.EvipInfo = vipinfo;
                string discount = vipinfo.firstOrderRule?.discount?.discount;
                string message = "";
                if (!string.IsNullOrEmpty(discount))
                {
                    // Same cap wording as at settlement: "-1" becomes "不限", and any other value
                    // gets "元" after it.
                    string maxPrice = (vipinfo.firstOrderRule?.discount?.discountMaxPrice == "-1") ? "不限" : (vipinfo.firstOrderRule?.discount?.discountMaxPrice + "元");
                    message = string.Format("e会员首单享受{0}折优惠，", discount) + string.Format("最大优惠金额{0}", maxPrice);
                }
                // The e-member is converted to a Member and shown with the discount message. The
                // order is then saved.
                this.ShowSelectMember(EvipService.EVip2Member(vipinfo), message);
                SalesService.SaveChanges(true);
            }
        }

        private void OnSelSalerClick(object sender, EventArgs e)
        {
            // The button tag switches between choosing a salesperson ("查") and clearing the
            // current one.
            if (this.btSelectUser.Tag.ToString() == "查")
            {
                this.SelSaler();
            }
            else
            {
                this.btSelectUser.Tag = "查";
                this.btSelectUser.BackgroundImage = Properties.Resources.select;
                this.tbUser.ReadOnly = false;
                GlobalState.CurrentSaler = null;
                this.tbUser.Text = "";
                this.tbCode.Focus();
            }
        }

        private void SelSaler()
        {
            Cash.Forms.ViewForm.UserSelect select = new Cash.Forms.ViewForm.UserSelect("");
            if (select.ShowDialog(this) == DialogResult.OK)
            {
                this.btSelectUser.Tag = "删";
                this.btSelectUser.BackgroundImage = Properties.Resources.close_icon3;
                GlobalState.CurrentSaler = select.SelectUser;
                this.tbUser.Text = GlobalState.CurrentSaler.FullName;
                this.tbUser.ReadOnly = true;
                this.tbCode.Focus();
            }
        }

        private bool CheckIsSelSaler()
        {
            // Without ForceSaler any row may be added. With it, a salesperson must exist, and the
            // selection dialog opens when none does. Returns false only when that dialog ends
            // without a choice.
            if (!AppConfig.ForceSaler)
            {
                return true;
            }
            if (GlobalState.CurrentSaler != null)
            {
                return true;
            }
            this.SelSaler();
            return GlobalState.CurrentSaler != null;
        }

        private void tbModeSelect_Click(object sender, EventArgs e)
        {
            new Cash.Forms.ViewForm.ModeChange().ShowDialog(this);
            this.tbCode.Focus();
        }

        private void dataView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Editing needs exactly one selected row. The dialog edits that item, and the binding
            // reset then redraws the grid.
            if (this.dataView.SelectedRows.Count == 1)
            {
                new Cash.Forms.ViewForm.Sell.ModifyOnSellMaterial(this.dataView.SelectedRows[0].DataBoundItem as SalesItem).ShowDialog(this);
                this.ListSource.ResetBindings(false);
            }
        }

        private void btReadYunOrder_Click(object sender, EventArgs e)
        {
            try
            {
                // Pricing sheets are read only in the herbal modes. Both regular modes refuse.
                if ((SalesService.CurrentOrder.SalesModel == "常规模式") || (SalesService.CurrentOrder.SalesModel == "常规补单"))
                {
                    MessageBox.Show("常规模式下不允许读取划价单！", "提示信息");
                }
                else
                {
                    List<Pricing> list = SalesService.GetAllPricing();
                    if (list != null)
                    {
                        foreach (SalesItem item in SalesService.CurrentOrder.Items)
                        {
                            // Pricing sheets already used by a row in the order, matched by
                            // PricingId against Id, are removed, so only new sheets are offered.
                            if ((item.PricingId > 0) && (list.Count > 0))
                            {
                                foreach (Pricing pricing in from p in list.FindAll(x => x.Id == item.PricingId)
                                                            where list.Contains(p)
                                                            select p)
                                {
                                    list.Remove(pricing);
                                }
                            }
                        }
                        if (list.Count > 0)
                        {
                            Cash.Forms.ViewForm.Sell.PricingSelect select = new Cash.Forms.ViewForm.Sell.PricingSelect(list);
                            select.ShowDialog(this);
                        }
                        else
                        {
                            MessageBox.Show("暂无划价单信息！", "提示信息");
                        }
                    }
                    else
                    {
                        MessageBox.Show("暂无划价单信息！", "提示信息");
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.Warn<string, string, string>(CashResource.ExceptionStrFormat, "读取划价单失败", exception.Message, exception.StackTrace);
                MessageBox.Show("读取划价单失败，错误信息：" + exception.Message, "提示信息");
            }
        }

        private void tbRepeat_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(this.tbRepeat.Text))
                {
                    // Convert.ToInt32 throws on text such as "2.5". The catch then resets the box
                    // to 1.
                    int repeat = Convert.ToInt32(this.tbRepeat.Text);
                    int oldRepeat = SalesService.CurrentOrder.Repeat ?? 1;
                    if (repeat > 0)
                    {
                        // The new dose count is stored before the stock check, and the old value
                        // is restored at the first row whose batch total exceeds its BatchAmount.
                        SalesService.CurrentOrder.Repeat = repeat;
                        bool inStock = true;
                        foreach (SalesItem item in SalesService.CurrentOrder.Items)
                        {
                            if (SalesService.SumAmountSalesItem(item.MatId, item.BatchNum) > item.BatchAmount)
                            {
                                MessageBox.Show("药品：" + item.CommonName + ",库存批号:" + item.BatchNum + ",库存不足！", "提示信息");
                                inStock = false;
                                break;
                            }
                        }
                        // Restoring the old count keeps the order within stock. The save below
                        // runs in both cases.
                        if (!inStock)
                        {
                            SalesService.CurrentOrder.Repeat = oldRepeat;
                        }
                        SalesService.SaveChanges(true);
                    }
                    else
                    {
                        MessageBox.Show("帖数必须为大于等于1的数！", "提示信息");
                        this.tbRepeat.Focus();
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("帖数不能转换为整数！", "提示信息");
                Logger.Error<string, string, string>(CashResource.ExceptionStrFormat, "修改帖数异常", exception.Message, exception.StackTrace);
                this.tbRepeat.Text = "1";
                this.tbRepeat.Focus();
            }
        }

        private void OnDataSyncClick(object sender, EventArgs e)
        {
            new Cash.Forms.ViewForm.DataSyn.DataSync().ShowDialog(this);
        }

        public SalesItem GetSelectedItem()
        {
            // Returns the bound item when exactly one row is selected and null in any other case.
            // The price, discount and rounding hotkeys use this.
            if (this.dataView.SelectedRows.Count != 1)
            {
                return null;
            }
            return (this.dataView.SelectedRows[0].DataBoundItem as SalesItem);
        }

        protected void HotKeyResponse(Keys hotkey)
        {
            // The selected row is read once, before dispatch, and only the row-editing keys G, Q,
            // E and D use it.
            SalesItem selectedItem = this.GetSelectedItem();
            switch (hotkey)
            {
                case Keys.Z:
                    this.btDelMaterial_Click(null, null);
                    return;

                case Keys.X:
                    this.btDelAllMaterial_Click(null, null);
                    return;

                case Keys.S:
                    this.OnSelSalerClick(null, null);
                    return;

                case Keys.V:
                    this.tbModeSelect_Click(null, null);
                    return;

                case Keys.F1:
                    new Cash.Forms.ViewForm.SystemSetting.HotkeyHelp().ShowDialog(this);
                    return;

                case Keys.F2:
                    new Cash.Forms.ViewForm.Sell.HoyKeyResponse.VipCreditSelect().ShowDialog(this);
                    return;

                case Keys.F3:
                    new Cash.Forms.ViewForm.Sell.HoyKeyResponse.VipValueSlect().ShowDialog(this);
                    return;

                case Keys.F4:
                    PrintTools.OpenCashbox();
                    return;

                case Keys.F5:
                    this.btAgainPrint_Click(null, null);
                    return;

                case Keys.F6:
                    if (!Cash.Forms.ViewForm.Sell.HoyKeyResponse.Screensaver.Instance().Visible)
                    {
                        Cash.Forms.ViewForm.Sell.HoyKeyResponse.Screensaver.Instance().ShowDialog(this);
                    }
                    return;

                case Keys.F7:
                    this.OnDataSyncClick(null, null);
                    return;

                case Keys.F8:
                    this.btReadYunOrder_Click(null, null);
                    return;

                case Keys.F9:
                    this.btPrescriptionRegister_Click(null, null);
                    return;

                case Keys.F10:
                    // Commits rounding, discount and dose count values that differ from the order
                    // by running their Leave handlers before settling.
                    if (this.tbRepeat.Text != SalesService.CurrentOrder.Repeat.ToString())
                    {
                        this.tbRepeat_Leave(null, null);
                    }
                    if (this.tbRound.Text != SalesService.CurrentOrder.Round.ToString())
                    {
                        this.tbRound_Leave(null, null);
                    }
                    if (this.tbOrderOff.Text != SalesService.CurrentOrder.OrderOff.ToString())
                    {
                        this.tbOrderOff_Leave(null, null);
                    }
                    this.btSettlement_Click(null, null);
                    return;

                case Keys.F11:
                    {
                        Cash.Forms.ViewForm.MoreFunctions.ShiftsWork work = new Cash.Forms.ViewForm.MoreFunctions.ShiftsWork();
                        if (work.ShowDialog(this) == DialogResult.OK)
                        {
                            this.ReLogin();
                        }
                        return;
                    }
                case Keys.F12:
                    {
                        new Cash.Forms.ViewForm.MoreFunctions.ReportDay().ShowDialog(this);
                        return;
                    }

                case Keys.Return:
                    // Enter in the code box triggers the lookup. In the amount, price or discount
                    // box it adds the row, and in the member box it searches. In the order fields
                    // it moves focus onward.
                    if (!this.tbCode.Focused)
                    {
                        if (this.tbAmount.Focused)
                        {
                            this.ModifyAmount();
                        }
                        else if (this.tbPrice.Focused)
                        {
                            this.ModifyAmount();
                        }
                        else if (this.tbOff.Focused)
                        {
                            this.ModifyAmount();
                        }
                        else if (this.tbVip.Focused)
                        {
                            this.btVipSelect_Click(null, null);
                        }
                        else if (this.tbOrderOff.Focused)
                        {
                            this.tbRound.Focus();
                        }
                        else if (this.tbRound.Focused)
                        {
                            this.tbCode.Focus();
                        }
                        else if (this.tbRepeat.Focused)
                        {
                            this.tbCode.Focus();
                        }
                        return;
                    }
                    // On a successful lookup the cashier goes straight to the amount. Otherwise
                    // focus stays in the code box.
                    if (this.SelMaterialAndStorage())
                    {
                        this.tbAmount.Focus();
                        return;
                    }
                    this.tbCode.Focus();
                    return;

                case Keys.Delete:
                    this.SetValue(false);
                    return;

                case Keys.Up:
                    this.RowKeyUp(true);
                    return;

                case Keys.Down:
                    this.RowKeyUp(false);
                    return;

                case Keys.G:
                    if (selectedItem == null)
                    {
                        return;
                    }
                    // Price edits need the same rights as the rounding and discount boxes. Offer
                    // items may change only through a Bargain that allows it, and promotion items
                    // never may.
                    if ((!Cash.Extension.UserExtension.IsGjsk(GlobalState.CurrentUser) && !GlobalState.CurrentUser.Roles.Contains(0x35)) && !GlobalState.CurrentUser.Roles.Contains(0x3b))
                    {
                        MessageBox.Show("不是高级收款员、系统管理员，不允许修改价格！", "提示信息");
                    }
                    else if ((selectedItem.IsOffer && (selectedItem.Promotions.Count == 0)) && ((selectedItem.Bargain == null) || !selectedItem.Bargain.ModiPrice))
                    {
                        MessageBox.Show("特价商品不允许修改价格！", "提示信息");
                    }
                    else if (selectedItem.Promotions.Count > 0)
                    {
                        MessageBox.Show("促销商品不允许修改价格！", "提示信息");
                    }
                    else
                    {
                        // A confirmed new price marks the row as manually edited with PromState 2
                        // and saves without a rebind.
                        Cash.Forms.ViewForm.Sell.HoyKeyResponse.ModifyPrice price = new Cash.Forms.ViewForm.Sell.HoyKeyResponse.ModifyPrice(selectedItem.Price);
                        if (price.ShowDialog(this) == DialogResult.OK)
                        {
                            selectedItem.Price = price.Price;
                            selectedItem.PromState = 2;
                            selectedItem.IsModifyInfo = true;
                            SalesService.SaveChanges(false);
                        }
                    }
                    return;

                case Keys.Q:
                    if (selectedItem == null)
                    {
                        return;
                    }
                    if ((!Cash.Extension.UserExtension.IsGjsk(GlobalState.CurrentUser) && !GlobalState.CurrentUser.Roles.Contains(0x35)) && !GlobalState.CurrentUser.Roles.Contains(0x3b))
                    {
                        MessageBox.Show("不是高级收款员、系统管理员，不允许修改行折扣！", "提示信息");
                    }
                    else if (selectedItem.Promotions.Count > 0)
                    {
                        MessageBox.Show("促销商品不允许修改行折扣！", "提示信息");
                    }
                    else
                    {
                        Cash.Forms.ViewForm.Sell.HoyKeyResponse.ModifyOff off = new Cash.Forms.ViewForm.Sell.HoyKeyResponse.ModifyOff(true, selectedItem.Off);
                        if (off.ShowDialog(this) == DialogResult.OK)
                        {
                            selectedItem.Off = off.Off;
                            selectedItem.PromState = 2;
                            selectedItem.IsModifyInfo = true;
                            SalesService.SaveChanges(false);
                        }
                    }
                    return;

                case Keys.E:
                    if (selectedItem == null)
                    {
                        return;
                    }
                    if ((!Cash.Extension.UserExtension.IsGjsk(GlobalState.CurrentUser) && !GlobalState.CurrentUser.Roles.Contains(0x35)) && !GlobalState.CurrentUser.Roles.Contains(0x3b))
                    {
                        MessageBox.Show("不是高级收款员、系统管理员，不允许修改抹零！", "提示信息");
                    }
                    else
                    {
                        Cash.Forms.ViewForm.Sell.HoyKeyResponse.ModifyRound round = new Cash.Forms.ViewForm.Sell.HoyKeyResponse.ModifyRound();
                        if (round.ShowDialog(this) == DialogResult.OK)
                        {
                            // Here the rounding is compared with Total alone. Example: Total 50
                            // refuses 60 and accepts 50.
                            if (round.Round > SalesService.CurrentOrder.Total)
                            {
                                MessageBox.Show("抹零金额不允许大于销售合计!", "提示信息");
                            }
                            else
                            {
                                SalesService.CurrentOrder.Round = round.Round;
                                this.tbRound.Text = round.Round.ToString();
                                SalesService.SaveChanges(false);
                            }
                        }
                    }
                    return;

                case Keys.D:
                    if (selectedItem == null)
                    {
                        return;
                    }
                    if ((!Cash.Extension.UserExtension.IsGjsk(GlobalState.CurrentUser) && !GlobalState.CurrentUser.Roles.Contains(0x35)) && !GlobalState.CurrentUser.Roles.Contains(0x3b))
                    {
                        MessageBox.Show("不是高级收款员、系统管理员，不允许修改整单折扣！", "提示信息");
                    }
                    else if (selectedItem.Promotions.Count > 0)
                    {
                        MessageBox.Show("促销商品不允许修改整单折扣！", "提示信息");
                    }
                    else
                    {
                        // The whole-order discount is written both to the selected row and to the
                        // order, and the row is marked as edited.
                        Cash.Forms.ViewForm.Sell.HoyKeyResponse.ModifyOff off2 = new Cash.Forms.ViewForm.Sell.HoyKeyResponse.ModifyOff(false, selectedItem.OrderOff);
                        if (off2.ShowDialog(this) == DialogResult.OK)
                        {
                            selectedItem.OrderOff = off2.Off;
                            selectedItem.PromState = 2;
                            SalesService.CurrentOrder.OrderOff = new decimal?(off2.Off);
                            SalesService.SaveChanges(false);
                        }
                    }
                    return;

                case Keys.A:
                    this.btVipSelect_Click(null, null);
                    return;

                case Keys.N:
                    // Toggles automatic printing and saves the setting. The status bar shows the
                    // new state on its next one-second pass.
                    AppConfig.AutoPrint = !AppConfig.AutoPrint;
                    AppConfig.SaveConfigs();
                    return;

                case Keys.C:
                    this.dataView_CellDoubleClick(null, null);
                    return;
            }
        }

        protected override void InitHotKeys()
        {
            base.InitHotKeys();
            // Registers each key on the form's hotkey table: plain keys for Enter, Delete, the
            // arrows and F1 to F12, and Alt combinations for the letters. Each lambda forwards to
            // HotKeyResponse and returns true.
            base.RegisterHotKey(Keys.None, Keys.Return, () => {
                this.HotKeyResponse(Keys.Return);
                return true;
            });
            base.RegisterHotKey(Keys.None, Keys.Delete, () => {
                this.HotKeyResponse(Keys.Delete);
                return true;
            });
            base.RegisterHotKey(Keys.None, Keys.Up, () => {
                this.HotKeyResponse(Keys.Up);
                return true;
            });
            base.RegisterHotKey(Keys.None, Keys.Down, () => {
                this.HotKeyResponse(Keys.Down);
                return true;
            });
            base.RegisterHotKey(Keys.Alt, Keys.G, () => {
                this.HotKeyResponse(Keys.G);
                return true;
            });
            base.RegisterHotKey(Keys.Alt, Keys.Q, () => {
                this.HotKeyResponse(Keys.Q);
                return true;
            });
            base.RegisterHotKey(Keys.Alt, Keys.E, () => {
                this.HotKeyResponse(Keys.E);
                return true;
            });
            base.RegisterHotKey(Keys.Alt, Keys.D, () => {
                this.HotKeyResponse(Keys.D);
                return true;
            });
            base.RegisterHotKey(Keys.Alt, Keys.Z, () => {
                this.HotKeyResponse(Keys.Z);
                return true;
            });
            base.RegisterHotKey(Keys.Alt, Keys.X, () => {
                this.HotKeyResponse(Keys.X);
                return true;
            });
            base.RegisterHotKey(Keys.Alt, Keys.A, () => {
                this.HotKeyResponse(Keys.A);
                return true;
            });
            base.RegisterHotKey(Keys.Alt, Keys.S, () => {
                this.HotKeyResponse(Keys.S);
                return true;
            });
            base.RegisterHotKey(Keys.Alt, Keys.V, () => {
                this.HotKeyResponse(Keys.V);
                return true;
            });
            base.RegisterHotKey(Keys.Alt, Keys.N, () => {
                this.HotKeyResponse(Keys.N);
                return true;
            });
            base.RegisterHotKey(Keys.Alt, Keys.C, () => {
                this.HotKeyResponse(Keys.C);
                return true;
            });
            base.RegisterHotKey(Keys.None, Keys.F1, () => {
                this.HotKeyResponse(Keys.F1);
                return true;
            });
            base.RegisterHotKey(Keys.None, Keys.F2, () => {
                this.HotKeyResponse(Keys.F2);
                return true;
            });
            base.RegisterHotKey(Keys.None, Keys.F3, () => {
                this.HotKeyResponse(Keys.F3);
                return true;
            });
            base.RegisterHotKey(Keys.None, Keys.F4, () => {
                this.HotKeyResponse(Keys.F4);
                return true;
            });
            base.RegisterHotKey(Keys.None, Keys.F5, () => {
                this.HotKeyResponse(Keys.F5);
                return true;
            });
            base.RegisterHotKey(Keys.None, Keys.F6, () => {
                this.HotKeyResponse(Keys.F6);
                return true;
            });
            base.RegisterHotKey(Keys.None, Keys.F7, () => {
                this.HotKeyResponse(Keys.F7);
                return true;
            });
            base.RegisterHotKey(Keys.None, Keys.F8, () => {
                this.HotKeyResponse(Keys.F8);
                return true;
            });
            base.RegisterHotKey(Keys.None, Keys.F9, () => {
                this.HotKeyResponse(Keys.F9);
                return true;
            });
            base.RegisterHotKey(Keys.None, Keys.F10, () => {
                this.HotKeyResponse(Keys.F10);
                return true;
            });
            base.RegisterHotKey(Keys.None, Keys.F11, () => {
                this.HotKeyResponse(Keys.F11);
                return true;
            });
            base.RegisterHotKey(Keys.None, Keys.F12, () => {
                this.HotKeyResponse(Keys.F12);
                return true;
            });
        }

        private void RefreshToolsState(object obj)
        {
            // The boxed bool says whether to run once (true, from MainForm_Load) or to loop with a
            // one-second pause (false, from StartRefreshState).
            bool singlePass = (bool)obj;
            do
            {
                try
                {
                    // Without a current pharmacy the method stops. In looping mode this ends the
                    // thread as well.
                    if (GlobalState.CurrentPharmacy == null)
                    {
                        break;
                    }
                    // The unuploaded-order check runs on the first pass and then at most once a
                    // minute. Example: last check at 10:00:30 skips at 10:01:29 and runs again at
                    // 10:01:30.
                    if (this._refreshStateTime.Equals(MainForm.RefreshStateTime))
                    {
                        this.toolUpload.Visible = Singleton<Cash.Core.Sales.StorageAndSalesService>.GetInstance().IsExitUnUploadOreder();
                        this._refreshStateTime = ServiceTime.Now;
                    }
                    else if ((ServiceTime.Now - this._refreshStateTime).TotalMinutes >= 1.0)
                    {
                        this.toolUpload.Visible = Singleton<Cash.Core.Sales.StorageAndSalesService>.GetInstance().IsExitUnUploadOreder();
                        this._refreshStateTime = ServiceTime.Now;
                    }
                    // Status texts are set through Invoke, so they change on the UI thread while
                    // the loop itself runs on the background thread.
                    this.Invoke(new Action(() => {
                        this.toolDate.Text = ServiceTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        if (GlobalState.CurrentUser != null)
                        {
                            this.toolUser.Text = "登录用户：" + GlobalState.CurrentUser.FullName;
                        }
                        this.toolPrint.Text = AppConfig.AutoPrint ? "打印小票" : "不打印小票";
                        this.toolPosNum.Text = "POS机号：" + AppConfig.PosNum;
                        this.toolModel.Text = SalesService.CurrentOrder.SalesModel;
                    }));
                }
                catch (ThreadAbortException)
                {
                }
                catch (Exception exception)
                {
                    // Other errors are shown and logged, and the loop continues. A
                    // ThreadAbortException from StopRefreshState is caught silently, and the
                    // runtime raises it again at the end of the catch, which ends the thread.
                    MessageBox.Show("设置状态栏出现异常，错误信息：" + exception.Message, "提示信息");
                    Logger.Warn("设置状态栏出现异常，错误信息：" + exception.Message);
                }
                // 0x3e8 is 1000 milliseconds, the pause between status-bar refreshes.
                if (!singlePass)
                {
                    Thread.Sleep(0x3e8);
                }
            }
            while (!singlePass);
        }

        private void StartRefreshState()
        {
            // Background thread with a false argument, so it loops until aborted or until the
            // pharmacy is gone.
            this._refreshStateThread = new Thread(new ParameterizedThreadStart(this.RefreshToolsState)) { IsBackground = true };
            this._refreshStateThread.Start(false);
        }

        private void StopRefreshState()
        {
            try
            {
                // Aborts only a running thread. The empty catch swallows any error from Abort, and
                // the field is always cleared.
                if ((this._refreshStateThread != null) && this._refreshStateThread.IsAlive)
                {
                    this._refreshStateThread.Abort();
                }
                // Clearing the field lets StartRefreshState create a new thread after a re-login.
                this._refreshStateThread = null;
            }
            catch
            {
            }
        }

        private void btAgainPrint_Click(object sender, EventArgs e)
        {
            if (SalesService.PreviousOrder != null)
            {
                Cash.Forms.Utils.PrintTools.PrintSalesOrder(SalesService.PreviousOrder.TimeStamp.ToString(), false);
            }
            else
            {
                MessageBox.Show("暂无销售单据可打印！", "提示信息");
            }
        }

        private void btOpenbox_Click(object sender, EventArgs e)
        {
            Cash.Forms.Utils.PrintTools.OpenCashbox();
        }

        private void Advertising()
        {
            // Image cache local to this thread, keyed by full path, so each advertisement file is
            // loaded from disk only once.
            Dictionary<string, Image> dictionary = new Dictionary<string, Image>();
            while (true)
            {
                Image defaultAdvertisement;
                // Without advertisements, the default picture is shown and the list is fetched
                // only while online. The next attempt comes after 0xea60, which is 60000
                // milliseconds.
                if ((this._dicAdvertising == null) || (this._dicAdvertising?.Count == 0))
                {
                    FormManager.DelegateMainThreadRun(() => {
                        this.picBox.Image = Properties.Resources.defaultAdvertisement;
                    });
                    if (Cash.Net.NetworkService.IsOnline)
                    {
                        this._dicAdvertising = AdvertisingService.CreateInstance().Paths;
                    }
                    Thread.Sleep(0xea60);
                }
                else
                {
                    // Takes the entry at _showIndex in dictionary order. picBox_Click reads Values
                    // in the same order to find the link.
                    KeyValuePair<string, string> pair = this._dicAdvertising.Skip<KeyValuePair<string, string>>(this._showIndex).FirstOrDefault<KeyValuePair<string, string>>();
                    // The key is a file name under the "pic" folder next to the executable. A
                    // missing file falls back to the default advertisement, and that image is
                    // cached too.
                    string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pic", pair.Key);
                    if (dictionary.ContainsKey(path))
                    {
                        defaultAdvertisement = dictionary[path];
                    }
                    else
                    {
                        defaultAdvertisement = File.Exists(path) ? Image.FromFile(path) : Properties.Resources.defaultAdvertisement;
                        dictionary.Add(path, defaultAdvertisement);
                    }
                    FormManager.DelegateMainThreadRun(() => {
                        this.picBox.Image = defaultAdvertisement;
                    });
                    // Advances and wraps, so with three advertisements the sequence is 0, 1, 2, 0.
                    // Each picture stays on screen for 60 seconds.
                    this._showIndex++;
                    this._showIndex %= this._dicAdvertising.Count;
                    Thread.Sleep(0xea60);
                }
            }
        }

        private void btSettlement_MouseEnter(object sender, EventArgs e)
        {
            this.btSettlement.BackColor = ColorTranslator.FromHtml("#d73530");
            this.btSettlement.FlatAppearance.BorderColor = ColorTranslator.FromHtml("#bc1d18");
        }

        private void btSettlement_MouseLeave(object sender, EventArgs e)
        {
            this.btSettlement.BackColor = ColorTranslator.FromHtml("#ef534e");
            this.btSettlement.FlatAppearance.BorderColor = ColorTranslator.FromHtml("#d31924");
        }

        private void picBox_Click(object sender, EventArgs e)
        {
            if ((this._dicAdvertising != null) && (this._dicAdvertising.Count > 0))
            {
                // Index of the picture currently shown. In C# the % operator keeps the sign, so
                // _showIndex 0 gives -1 % 3 = -1, and the adIndex >= 0 test below then opens
                // nothing.
                int adIndex = (this._showIndex - 1) % this._dicAdvertising.Count;
                List<string> source = this._dicAdvertising.Values.ToList<string>();
                // Example: after showing entry 0, _showIndex is 1, adIndex is 0, and the first
                // value is the link tried.
                if ((source.Count != 0) && (source.Count >= adIndex))
                {
                    if (adIndex >= 0)
                    {
                        Uri uri;
                        // Only absolute http or https links are passed to Process.Start, which
                        // opens them with the shell's default handler.
                        if (Uri.TryCreate(source[adIndex], UriKind.Absolute, out uri) && ((uri.Scheme == Uri.UriSchemeHttp) || (uri.Scheme == Uri.UriSchemeHttps)))
                        {
                            Process.Start(uri.AbsoluteUri);
                        }
                    }
                }
            }
        }

        private void formHead1_SetClickEvent()
        {
            Cash.Forms.ViewForm.SystemSetting.SystemSettingMenu menu = new Cash.Forms.ViewForm.SystemSetting.SystemSettingMenu();
            menu.ClickedEvent += new Action<Cash.Forms.ViewForm.SystemSetting.SystemSettingMenu>(form => {
                if (form.TargetType != null)
                {
                    form.ButtonProc(form.TargetType, this);
                }
            });
            // Places the settings menu at the right edge just under the header. Example: form
            // width 1024 and menu width 200 give x 824, and the 38-pixel header gives y 40.
            int x = base.Width - menu.Width;
            int y = this.formHead1.Height + 2;
            menu.Location = new Point(x, y);
            menu.Show(this);
        }

        private void btState_StateChange()
        {
            // The bottom state button shows or hides the advertisement picture.
            this.picBox.Visible = !this.picBox.Visible;
        }

        public override void ReceiveMessage(object msg)
        {
            // Reacts to broadcasts from other forms. Column settings reapply visibility, app
            // settings reapply the grid font, and a finished data sync rebuilds the cached
            // services.
            if (msg is MessageType)
            {
                MessageType type = (MessageType)msg;
                if (type == MessageType.SalesColumn)
                {
                    this.SetMaterialColumn();
                }
                else if (type == MessageType.AppSetting)
                {
                    this.SetGridFont();
                }
                // After a sync, five singletons are rebuilt, including PaymentService, which
                // LoadInitData does not rebuild.
                if (type == MessageType.SyncDataCompleted)
                {
                    Singleton<Cash.Core.Sales.MaterialService>.ReBuildInstance();
                    Singleton<Cash.Core.Sales.PromotionService>.ReBuildInstance();
                    Singleton<Cash.Core.Sales.StorageAndSalesService>.ReBuildInstance();
                    Singleton<Cash.Core.Vip.VipService>.ReBuildInstance();
                    Singleton<Cash.Core.Sales.PaymentService>.ReBuildInstance();
                }
            }
            else if (msg is string)
            {
                // A "RefreshUpload" message rechecks the unuploaded-order warning at once, without
                // waiting for the next one-minute check.
                if (msg.ToString() == "RefreshUpload")
                {
                    this.toolUpload.Visible = Singleton<Cash.Core.Sales.StorageAndSalesService>.GetInstance().IsExitUnUploadOreder();
                }
            }
        }

        private void SetGridFont()
        {
            // Font sizes from 14 points up get 42-pixel column headers. Smaller sizes keep 30
            // pixels.
            this.dataView.ColumnHeadersHeight = (AppConfig.FontSize >= 14f) ? 42 : 30;
            // The new font keeps the family and style of the alternating-row font and changes only
            // the size, in points. The same Font object is then given to all five grid styles.
            Font font = this.dataView.AlternatingRowsDefaultCellStyle.Font;
            Font font2 = new Font(font.FontFamily, AppConfig.FontSize, font.Style, GraphicsUnit.Point);
            this.dataView.AlternatingRowsDefaultCellStyle.Font = font2;
            this.dataView.ColumnHeadersDefaultCellStyle.Font = font2;
            this.dataView.DefaultCellStyle.Font = font2;
            this.dataView.RowHeadersDefaultCellStyle.Font = font2;
            this.dataView.RowsDefaultCellStyle.Font = font2;
            this.dataView.AutoGenerateColumns = false;
            this.dataView.DefaultCellStyle.Font = font2;
        }

        private void tbOff_Leave(object sender, EventArgs e)
        {
            // Checks the row discount only when the box is editable and not empty. Unparsable text
            // resets it to "1.00". A number outside the range from just above 0 to 1 keeps its
            // text and takes focus back.
            if (!this.tbOff.ReadOnly && !string.IsNullOrEmpty(this.tbOff.Text))
            {
                decimal off;
                if (!decimal.TryParse(this.tbOff.Text, out off))
                {
                    MessageBox.Show("折扣率输入格式错误！", "提示信息");
                    this.tbOff.Text = "1.00";
                }
                else if ((!(0M < off) || !(off <= 1M)))
                {
                    MessageBox.Show("折扣率只能输入大于0且小于等于1的数！", "提示信息");
                    this.tbOff.Focus();
                }
            }
        }

        private void dataView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling DataError stops the grid from showing its default error dialog. The binding
            // is reset instead, so the rows are read again from the list.
            this.ListSource.ResetBindings(false);
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // The column layout is saved before the confirmation, so it is kept even when closing
            // is then cancelled.
            SaveColumnStyle("MainForm", this.dataView);
            // On an exit caused by an exception, the confirmation is skipped and the form closes.
            if (Program.ExceptionExit)
            {
                return;
            }
            if (MessageBox.Show("确定退出吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        private void OnBindEvip(object sender, EventArgs e)
        {
            Cash.Forms.ViewForm.Evip.BindEvip evip = new Cash.Forms.ViewForm.Evip.BindEvip(SalesService.CurrentOrder.Member, "");
            if (DialogResult.OK == evip.ShowDialog(this))
            {
                IxbenexVip bindedEvip = evip.BindedEvip;
                this.ShowEvip(bindedEvip, 0);
            }
        }

        private void OnColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Builds a ColumnStyle record for this pharmacy and this form from the column's name,
            // visibility, display index and width, and stores it through
            // ColumnsConfig.UpdateColumnSetting.
            ColumnStyle config = new ColumnStyle
            {
                PharmacyId = GlobalState.CurrentPharmacy.Id,
                FormName = "MainForm",
                ColumnName = e.Column.Name,
                Visible = e.Column.Visible,
                Index = e.Column.DisplayIndex,
                Width = e.Column.Width
            };
            ColumnsConfig.UpdateColumnSetting(config);
        }

        private void OnColumnIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // The designer wires this to both display-index and width changes. It only sets the
            // base form's ColumnChanged flag.
            base.ColumnChanged = true;
        }
    }
}
