/*
 * A settings dialog for the cashier program that copies every AppConfig option into controls when
 * it loads and writes them all back when the user saves. Load fills the combo lists, selects the
 * saved printer, and only then attaches the two column-style handlers. Those handlers and the
 * theme check in the save handler record which areas changed in a flag field. Saving writes
 * AppConfig, persists it, broadcasts one message per changed area plus a general settings message,
 * updates auto-run and closes. A left-hand column of icon buttons stands in for the tab headers
 * and switches pages by the index stored in each button's Tag.
 */
namespace Cash.Forms.ViewForm.SystemSetting
{
    using Cash.Configuration;
    using Cash.Entity;
    using Cash.Entity.Enum;
    using Cash.Forms.Common;
    using Cash.Forms.Properties;
    using Cash.Forms.UserControls;
    using Cash.Forms.Utils;
    using Cash.PrintComponent.Driver;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// SystemSettings
    /// </summary>
    public partial class SystemSettings : Cash.Forms.Common.BlackBackForm
    {
        /// <summary>
        /// Bit flags of changed areas that SendConfigChangedMsg broadcasts after saving. Theme is
        /// added in OnSubmitClick; QueryColumn and SalesColumn are added by the column-style
        /// handlers. None means no area-specific message, though AppSetting is still sent.
        /// </summary>
        private MessageType _configChangedType = MessageType.None;

        /// <summary>
        /// 构造函数
        /// </summary>
        public SystemSettings()
        {
            this.InitializeComponent();
            // Attached after InitializeComponent, so every designer-created control exists before
            // SystemSettings_Load reads or fills it.
            this.Load += new EventHandler(this.SystemSettings_Load);
        }

        #region private method
        /// <summary>
        /// Data sources are bound before any saved value is applied, because setting SelectedItem
        /// or Text on a DropDownList combo only takes effect once the matching item is in the list.
        /// </summary>
        private void SystemSettings_Load(object sender, EventArgs e)
        {
            // Floats, so that assigning the float AppConfig.FontSize to SelectedItem can match an
            // item. OnSubmitClick reads the value back with float.Parse on the combo text.
            this.cmb_FontSize.DataSource = new List<float>() { 9, 10, 11, 12, 14, 16, 18 };
            string[] styleExcept = new string[] { "Default" };
            this.cmb_StyleName.DataSource = styleExcept;
            this.cmb_ShowBatchNum.DataSource = new List<string>() { "手动选择", "自动选择" };
            this.cmb_SalesColumn.DataSource = new List<string>() { "默认样式", "自定义样式" };
            this.cmb_MaterialColumn.DataSource = new List<string>() { "默认样式", "自定义样式" };
            this.cmb_Option.DataSource = new List<string>() { "抹零到元", "抹零到角" };
            // The ticket style list holds BillStyle descriptions. They are turned back into the
            // enum with GetEnumByDescription when saving, so the displayed text is also the saved
            // key.
            this.cmb_TicketStyle.DataSource = EnumExtension.FindAllDescription<BillStyle>();
            
            this.cmb_Printer.DisplayMember = "PrinterName";

            List<PosPrinter> printers = ConfigSettingService.DetectAllPrinter();
            // The saved printer is added to the list when detection did not return one matching on
            // name, port class and port. It then stays selectable and the following FirstOrDefault
            // finds it.
            if (!printers.Any(x => x.PrinterName.Equals(AppConfig.PrinterName) && (int)x.PortClass == AppConfig.PrinterClass && x.PrinterPort == AppConfig.PrinterPort))
            {
                PosPrinter pos = new PosPrinter { PrinterName = AppConfig.PrinterName, PrinterPort = AppConfig.PrinterPort, PortClass = (PortClass)AppConfig.PrinterClass };
                printers.Add(pos);
            }
            this.cmb_Printer.DataSource = printers;

            // Uses the same three-way match as the check above. Because a missing printer was just
            // added, this normally returns the saved entry.
            var printer = printers.FirstOrDefault(x => x.PrinterName.Equals(AppConfig.PrinterName) && (int)x.PortClass == AppConfig.PrinterClass && x.PrinterPort == AppConfig.PrinterPort);
            this.cmb_Printer.SelectedItem = printer;
            // The port box is read-only and only shows the port of the selected printer;
            // OnPrinterSelectedChanged keeps it in step afterwards.
            this.txt_PrinterPort.Text = printer?.PrinterPort;
            this.txt_PosNum.Text = AppConfig.PosNum;
            this.ckb_AutoRun.Checked = AppConfig.AutoRun;
            var backDir = AppConfig.BackDbPath;
            // A saved backup folder is used only if it is set and still exists. Otherwise the box
            // shows a "backups" folder under the application base directory, and OnSubmitClick
            // saves whatever the box shows.
            if (string.IsNullOrEmpty(backDir) || !Directory.Exists(backDir))
            {
                backDir = AppDomain.CurrentDomain.BaseDirectory + "backups";
            }
            this.txt_BackPath.Text = backDir;
            this.ckb_AutoBackup.Checked = AppConfig.AutoBackup;
            this.ckb_IsManuallySyn.Checked = AppConfig.IsManuallySyn;
            this.ckb_ForceChange.Checked = AppConfig.ForceChange;
            this.cmb_StyleName.SelectedItem = AppConfig.StyleName;
            this.cmb_FontSize.SelectedItem = AppConfig.FontSize;
            this.ibtn_color1.IconBackground = Color.FromArgb(AppConfig.Color1);
            this.ibtn_color2.IconBackground = Color.FromArgb(AppConfig.Color2);
            this.ibtn_color3.IconBackground = Color.FromArgb(AppConfig.Color3);
            this.ibtn_color4.IconBackground = Color.FromArgb(AppConfig.Color4);
            this.ibtn_color5.IconBackground = Color.FromArgb(AppConfig.Color5);
            this.ibtn_color6.IconBackground = Color.FromArgb(AppConfig.Color6);
            this.ckb_Saler.Checked = AppConfig.Saler;
            this.ckb_QueryStyle.Checked = AppConfig.QueryStyle;
            this.ckb_Forbiden.Checked = AppConfig.Forbiden;
            this.ckb_ForceSaler.Checked = AppConfig.ForceSaler;
            this.ckb_Promiscuous.Checked = AppConfig.Promiscuous;
            this.ckb_ForcePrescription.Checked = AppConfig.ForcePrescription;
            // Boolean options are shown as one of two fixed combo strings. OnSubmitClick compares
            // the text to the same literals, so the strings here and there must stay identical.
            this.cmb_ShowBatchNum.Text = AppConfig.ShowBatchNum ? "手动选择" : "自动选择";
            this.cmb_SalesColumn.Text = AppConfig.IsDefaultSales ? "默认样式" : "自定义样式";
            this.cmb_MaterialColumn.Text = AppConfig.IsDefaultMat ? "默认样式" : "自定义样式";
            this.ckb_TipRx.Checked = AppConfig.TipRx;
            this.ckb_NeedRxAuth.Checked = AppConfig.NeedRxAuth;
            this.ckb_ForceRx.Checked = AppConfig.ForceRx;
            this.cdb_VIP.Checked = AppConfig.DefaultVip;
            // The VIP code box is filled only when a default member is enabled. Otherwise it is
            // hidden, and cdb_VIP_CheckStateChanged shows it again when the box is ticked.
            if (AppConfig.DefaultVip)
            {
                tbVip.Text = AppConfig.VipCode;
            }
            else
            {
                tbVip.Visible = false;
            }
            this.ckb_AutoRound.Checked = AppConfig.AutoRound;
            // A RoundOption of "1" selects the first rounding entry and any other value selects
            // the second. OnSubmitClick writes "1" or "0" back.
            this.cmb_Option.Text = AppConfig.RoundOption == "1" ? "抹零到元" : "抹零到角";
            this.ckb_AutoPrint.Checked = AppConfig.AutoPrint;
            this.ckb_AutoCash.Checked = AppConfig.AutoCash;
            this.ckb_Voice.Checked = AppConfig.Voice;
            this.cmb_TicketStyle.Text = ((BillStyle)AppConfig.PrintStandard).FindDescription();
            ckb_printValidate.Checked = AppConfig.PrintValidate;
            this.ckb_PrintMedicare.Checked = AppConfig.PrintMedicare;
            this.ckb_PrintSaler.Checked = AppConfig.PrintSaler;
            this.ckb_PrintOff.Checked = AppConfig.PrintOff;
            this.ckb_PrintItemOff.Checked = AppConfig.PrintItemOff;
            this.ckb_PrintPromStr.Checked = AppConfig.PrintPromStr;
            this.ckb_PrintUserCode.Checked = AppConfig.PrintUserCode;

            // 绑定销售列配置切换事件
            this.cmb_SalesColumn.SelectedIndexChanged += this.OnSalesColumnSelectChanged;
            // These handlers are attached only after the Text values above are set. If they were
            // attached earlier, loading would fire them, raising change flags and opening the
            // custom-column dialogs.
            this.cmb_MaterialColumn.SelectedIndexChanged += this.OnMaterialColumnSelectChanged;
            // Tags are the strings "0" to "4", so ordering picks the button tagged "0", which
            // shows tabPage1. Giving it its hover colour as its resting colour marks it as the
            // current page, the same way OnTabPageBtnClick marks a clicked button.
            IconButton btn = this.panel_tabBtns.Controls.OfType<IconButton>().OrderBy(x => x.Tag).First();
            btn.MouseLeaveColor = btn.MouseHoverColor;
        }

        /// <summary>
        /// Copies every control back into AppConfig, then persists and broadcasts. A missing
        /// printer selection saves an empty name, port class 0 and an empty port.
        /// </summary>
        private void OnSubmitClick(object sender, EventArgs e)
        {
            var selPrinter = this.cmb_Printer.SelectedItem as PosPrinter;
            AppConfig.PrinterName = selPrinter == null ? "" : selPrinter.PrinterName;
            AppConfig.PrinterClass = selPrinter == null ? 0 : (int)selPrinter.PortClass;
            AppConfig.PrinterPort = selPrinter == null ? "" : selPrinter.PrinterPort;
            AppConfig.PosNum = this.txt_PosNum.Text;
            AppConfig.AutoRun = this.ckb_AutoRun.Checked;
            AppConfig.BackDbPath = this.txt_BackPath.Text;
            AppConfig.AutoBackup = this.ckb_AutoBackup.Checked;
            AppConfig.IsManuallySyn = this.ckb_IsManuallySyn.Checked;
            // DisabledWin, Upload and Cycle have no controls here; every save resets them to these
            // fixed values.
            AppConfig.DisabledWin = false;
            AppConfig.ForceChange = this.ckb_ForceChange.Checked;
            AppConfig.Upload = true;
            AppConfig.Cycle = 0;
            // Compared before StyleName is overwritten on the next line; after that assignment the
            // difference could no longer be seen.
            if (AppConfig.StyleName != this.cmb_StyleName.Text)
            {
                _configChangedType |= MessageType.Theme;
            }
            AppConfig.StyleName = this.cmb_StyleName.Text;
            // Parses the selected item's text; the list only holds the numbers bound in
            // SystemSettings_Load.
            AppConfig.FontSize = float.Parse(this.cmb_FontSize.Text);
            AppConfig.Color1 = this.ibtn_color1.IconBackground.ToArgb();
            AppConfig.Color2 = this.ibtn_color2.IconBackground.ToArgb();
            AppConfig.Color3 = this.ibtn_color3.IconBackground.ToArgb();
            AppConfig.Color4 = this.ibtn_color4.IconBackground.ToArgb();
            AppConfig.Color5 = this.ibtn_color5.IconBackground.ToArgb();
            AppConfig.Color6 = this.ibtn_color6.IconBackground.ToArgb();
            AppConfig.Saler = this.ckb_Saler.Checked;
            AppConfig.QueryStyle = this.ckb_QueryStyle.Checked;
            AppConfig.Forbiden = this.ckb_Forbiden.Checked;
            AppConfig.ForceSaler = this.ckb_ForceSaler.Checked;
            AppConfig.Promiscuous = this.ckb_Promiscuous.Checked;
            AppConfig.ForcePrescription = this.ckb_ForcePrescription.Checked;

            AppConfig.ShowBatchNum = this.cmb_ShowBatchNum.Text.Equals("手动选择");
            AppConfig.IsDefaultSales = this.cmb_SalesColumn.Text.Equals("默认样式");
            AppConfig.IsDefaultMat = this.cmb_MaterialColumn.Text.Equals("默认样式");
            AppConfig.TipRx = this.ckb_TipRx.Checked;
            AppConfig.NeedRxAuth = this.ckb_NeedRxAuth.Checked;
            AppConfig.ForceRx = this.ckb_ForceRx.Checked;
            AppConfig.DefaultVip = this.cdb_VIP.Checked;
            // The VIP code is kept only while the default member option is ticked; unticking it
            // clears the saved code.
            if (AppConfig.DefaultVip)
            {
                AppConfig.VipCode = tbVip.Text;
            }
            else
            {
               AppConfig.VipCode = string.Empty;
            }
            AppConfig.AutoRound = this.ckb_AutoRound.Checked;
            AppConfig.RoundOption = this.cmb_Option.Text.Equals("抹零到元") ? "1" : "0";
            AppConfig.AutoPrint = this.ckb_AutoPrint.Checked;
            AppConfig.AutoCash = this.ckb_AutoCash.Checked;
            AppConfig.Voice = this.ckb_Voice.Checked;
            // Maps the displayed description back to its BillStyle value and stores the enum as an
            // int, matching the cast used in SystemSettings_Load.
            AppConfig.PrintStandard = (int)EnumExtension.GetEnumByDescription<BillStyle>(this.cmb_TicketStyle.Text);
            AppConfig.PrintValidate = ckb_printValidate.Checked;

            AppConfig.PrintMedicare = this.ckb_PrintMedicare.Checked;
            AppConfig.PrintSaler = this.ckb_PrintSaler.Checked;
            AppConfig.PrintOff = this.ckb_PrintOff.Checked;
            AppConfig.PrintItemOff = this.ckb_PrintItemOff.Checked;
            AppConfig.PrintPromStr = this.ckb_PrintPromStr.Checked;
            AppConfig.PrintUserCode = this.ckb_PrintUserCode.Checked;

            // DialogResult is set before saving so the caller sees OK once the form closes at the
            // end of this method.
            this.DialogResult = DialogResult.OK;
            AppConfig.SaveConfigs();
            // Runs after SaveConfigs, so windows reacting to the messages read the values just
            // saved.
            this.SendConfigChangedMsg();

            // Applies the auto-run choice to the operating system in addition to storing it in
            // AppConfig.
            CommonTool.SetAppAutoRun(AppConfig.AutoRun);

            this.Close();
        }

        /// <summary>
        /// 发送配置改变消息
        /// </summary>
        private void SendConfigChangedMsg()
        {
            // Each changed area gets its own message, for example Theme | SalesColumn sends Theme
            // and then SalesColumn. AppSetting is sent on every save, even when nothing was
            // flagged.
            if (this._configChangedType != MessageType.None)
            {
                if ((this._configChangedType & MessageType.Theme) == MessageType.Theme)
                {
                    FormManager.SendMessage(MessageType.Theme);
                }
                if ((this._configChangedType & MessageType.QueryColumn) == MessageType.QueryColumn)
                {
                    FormManager.SendMessage(MessageType.QueryColumn);
                }
                if ((this._configChangedType & MessageType.SalesColumn) == MessageType.SalesColumn)
                {
                    FormManager.SendMessage(MessageType.SalesColumn);
                }
            }
            FormManager.SendMessage(MessageType.AppSetting);
        }

        private void OnEscBtnClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Opens the hotkey help as a modal dialog; nothing on this form changes as a result.
        /// </summary>
        private void OnHotKeySetClick(object sender, EventArgs e)
        {
            HotkeyHelp hotkeyhelp = new HotkeyHelp();
            hotkeyhelp.ShowDialog();
        }

        private void OnAutoRoundCheckedChanged(object sender, EventArgs e)
        {
            // The designer starts both the bordered panel and the rounding combo hidden, so both
            // must be toggled together with the checkbox.
            this.panel_Option.Visible = this.ckb_AutoRound.Checked;
            this.cmb_Option.Visible = this.ckb_AutoRound.Checked;
        }

        /// <summary>
        /// Shared by all six colour buttons. The chosen colour is stored only on the clicked
        /// button's IconBackground, and OnSubmitClick later converts it with ToArgb into Color1 to
        /// Color6.
        /// </summary>
        private void OnSetColorClick(object sender, EventArgs e)
        {
            IconButton ibtn = sender as IconButton;
            if (ibtn != null)
            {
                ColorDialog cd = new ColorDialog();
                cd.AllowFullOpen = true;
                cd.AnyColor = true;
                cd.FullOpen = true;
                cd.SolidColorOnly = false;
                if (cd.ShowDialog() == DialogResult.OK)
                {
                    ibtn.IconBackground = cd.Color;
                }
            }

        }

        /// <summary>
        /// Nothing changes when the selection is cleared; otherwise the read-only port box follows
        /// the chosen printer.
        /// </summary>
        private void OnPrinterSelectedChanged(object sender, EventArgs e)
        {
            var selPrinter = this.cmb_Printer.SelectedItem as PosPrinter;
            if (selPrinter == null)
            {
                return;
            }
            this.txt_PrinterPort.Text = selPrinter.PrinterPort;
        }

        /// <summary>
        /// Writes the selected printer into AppConfig before printing. SaveConfigs is not called
        /// here, so the values stay only in memory until the user saves.
        /// </summary>
        private void OnTestPrinter(object sender, EventArgs e)
        {
            PosPrinter selPrinter = this.cmb_Printer.SelectedItem as PosPrinter;
            AppConfig.PrinterPort = selPrinter?.PrinterPort;
            AppConfig.PrinterClass = (int)(selPrinter?.PortClass);
            AppConfig.PrinterName = selPrinter.PrinterName;

            // The header holds the current pharmacy name, cashier name and service time formatted
            // as yyyy-MM-dd HH:mm:ss; no data table is passed to PrintBill.
            Dictionary<string, object> dicHead = new Dictionary<string, object>();
            dicHead.Add("PharmacyName", GlobalState.CurrentPharmacy.Name);
            dicHead.Add("Cashier", GlobalState.CurrentUser.FullName);
            dicHead.Add("CurrentTime", ServiceTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            PrintTools.PrintBill("打印测试", (DataTable)null, dicHead);
        }

        /// <summary>
        /// The QueryColumn flag is set on any change of selection, even if the custom dialog is
        /// then cancelled. The default style clears MaterialColumn to an empty string, and the
        /// custom style opens MaterialSelectInfo seeded with the current value.
        /// </summary>
        private void OnMaterialColumnSelectChanged(object sender, EventArgs e)
        {
            _configChangedType |= MessageType.QueryColumn;
            var selItem = this.cmb_MaterialColumn.SelectedValue?.ToString();
            if ("默认样式".Equals(selItem))
            {
                AppConfig.MaterialColumn = "";
            }
            else if ("自定义样式".Equals(selItem))
            {
                // A null or whitespace-only setting is passed to the dialog as an empty string. A
                // cancelled dialog leaves MaterialColumn unchanged.
                var oldSet = string.IsNullOrEmpty(AppConfig.MaterialColumn?.Trim()) ? "" : AppConfig.MaterialColumn;
                var selMatInfoForm = new MaterialSelectInfo { Setted = oldSet };
                if (selMatInfoForm.ShowDialog(this) == DialogResult.OK)
                {
                    AppConfig.MaterialColumn = selMatInfoForm.Setted;
                }
            }
        }
        /// <summary>
        /// 销售列配置切换
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        private void OnSalesColumnSelectChanged(object sender, EventArgs e)
        {
            // Mirrors OnMaterialColumnSelectChanged for the sales columns, using SellInfoSetting
            // and AppConfig.SalesColumn. AppConfig is updated at once, but it is persisted only
            // when OnSubmitClick calls SaveConfigs.
            _configChangedType |= MessageType.SalesColumn;
            var selItem = this.cmb_SalesColumn.SelectedValue?.ToString();
            if ("默认样式".Equals(selItem))
            {
                AppConfig.SalesColumn = "";
            }
            else if ("自定义样式".Equals(selItem))
            {
                var oldSet = string.IsNullOrEmpty(AppConfig.SalesColumn?.Trim()) ? "" : AppConfig.SalesColumn;
                var selSellInfoForm = new SellInfoSetting { Setted = oldSet };
                if (selSellInfoForm.ShowDialog(this) == DialogResult.OK)
                {
                    AppConfig.SalesColumn = selSellInfoForm.Setted;
                }
            }
        }

        private void cdb_VIP_CheckStateChanged(object sender, EventArgs e)
        {
            tbVip.Visible = cdb_VIP.Checked;
        }

        private void tbVip_MouseClick(object sender, MouseEventArgs e)
        {
            // Opens the member picker with the current code. On OK the box receives the card code
            // of the chosen member; on cancel the box keeps its text.
            VipSelect vipSelect = new VipSelect(tbVip.Text, null);
            vipSelect.Owner = this;
            if (vipSelect.ShowDialog() == DialogResult.OK)
            {
                tbVip.Text = vipSelect.SelMember.CardCode;
            }
        }

        private void OnPathBorwseClick(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            // A cancelled folder dialog leaves the backup path unchanged; the path box is
            // read-only, so this dialog is how the path is changed.
            if (dialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            txt_BackPath.Text = dialog.SelectedPath;
        }

        private void OnTabPageBtnClick(object sender, EventArgs e)
        {
            IconButton ibtn = sender as IconButton;
            if (ibtn == null)
            {
                return;
            }

            // The Tag is the tab index, counted in tabControl1's page order (tabPage1, 2, 3, 5,
            // 4). For example, the button tagged "3" selects tabPage5 and the one tagged "4"
            // selects tabPage4.
            var index = Convert.ToInt32(ibtn.Tag);
            this.tabControl1.SelectTab(index);
            var btnList = this.panel_tabBtns.Controls.OfType<IconButton>().ToList();
            // Every button goes back to the panel background as its resting colour before the
            // clicked one is highlighted, so exactly one button looks active.
            btnList.ForEach(x =>
            {
                if (x.MouseLeaveColor != this.panel_tabBtns.BackColor)
                {
                    x.MouseLeaveColor = this.panel_tabBtns.BackColor;
                }
            });
            ibtn.MouseLeaveColor = ibtn.MouseHoverColor;
        }

        protected override void InitHotKeys()
        {
            base.InitHotKeys();

            // Escape is routed to the same handler as the Cancel button, closing the form with
            // DialogResult.Cancel.
            this.RegisterHotKey(Keys.None, Keys.Escape, () =>
            {
                this.OnEscBtnClick(this.btn_Cancel, null);
                return true;
            });
        }

        private void OnBillStyleSelChanged(object sender, EventArgs e)
        {
            // The validity-date option is hidden by default in the designer and is shown only
            // while the ticket style text, trimmed, equals this one style.
            this.ckb_printValidate.Visible = "常规".Equals(this.cmb_TicketStyle.Text.Trim());
        }

        #endregion
    }

    #region auto generate

    /// <summary>
    /// SystemSettings
    /// </summary>
    public partial class SystemSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmb_Printer;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmb_FontSize;
        private System.Windows.Forms.ComboBox cmb_StyleName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox ckb_IsManuallySyn;
        private System.Windows.Forms.CheckBox ckb_ForceChange;
        private System.Windows.Forms.CheckBox ckb_AutoBackup;
        private System.Windows.Forms.CheckBox ckb_AutoRun;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmb_SalesColumn;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cmb_ShowBatchNum;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox ckb_QueryStyle;
        private System.Windows.Forms.CheckBox ckb_ForceRx;
        private System.Windows.Forms.CheckBox ckb_NeedRxAuth;
        private System.Windows.Forms.CheckBox ckb_TipRx;
        private System.Windows.Forms.CheckBox ckb_ForcePrescription;
        private System.Windows.Forms.CheckBox ckb_Forbiden;
        private System.Windows.Forms.CheckBox ckb_Promiscuous;
        private System.Windows.Forms.CheckBox ckb_ForceSaler;
        private System.Windows.Forms.CheckBox ckb_Saler;
        private System.Windows.Forms.CheckBox ckb_Voice;
        private System.Windows.Forms.CheckBox ckb_AutoCash;
        private System.Windows.Forms.CheckBox ckb_AutoPrint;
        private System.Windows.Forms.CheckBox ckb_AutoRound;
        private System.Windows.Forms.ComboBox cmb_TicketStyle;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.CheckBox ckb_PrintSaler;
        private System.Windows.Forms.CheckBox ckb_PrintUserCode;
        private System.Windows.Forms.CheckBox ckb_PrintItemOff;
        private System.Windows.Forms.CheckBox ckb_PrintPromStr;
        private System.Windows.Forms.CheckBox ckb_PrintMedicare;
        private System.Windows.Forms.CheckBox ckb_PrintOff;
        private Cash.Forms.UserControls.CustomButton btn_Cancel;
        private Cash.Forms.UserControls.CustomButton btn_Sub;
        private Cash.Forms.UserControls.CustomButton btn_HotKey;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private TextBox txt_PosNum;
        private System.Windows.Forms.ComboBox cmb_Option;
        private Cash.Forms.UserControls.CustomButton btn_Test;
        private System.Windows.Forms.TextBox txt_PrinterPort;
        private System.Windows.Forms.ComboBox cmb_MaterialColumn;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbVip;
        private System.Windows.Forms.CheckBox cdb_VIP;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Left-hand column of five IconButtons that replaces the tab strip. Each button's Tag
        /// holds the page index that OnTabPageBtnClick passes to tabControl1.
        /// </summary>
        private System.Windows.Forms.Panel panel_tabBtns;
        private UserControls.FormHead formHead1;
        private UserControls.IconButton iconButton5;
        private UserControls.IconButton iconButton4;
        private UserControls.IconButton iconButton3;
        private UserControls.IconButton iconButton2;
        private UserControls.IconButton iconButton1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private UserControls.FFPanel ffPanel1;
        private UserControls.FFPanel ffPanel3;
        private UserControls.FFPanel ffPanel2;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label12;
        private Label label10;
        private UserControls.IconButton ibtn_color1;
        private UserControls.IconButton ibtn_color3;
        private UserControls.IconButton ibtn_color2;
        private UserControls.IconButton ibtn_color4;
        private Panel panel4;
        private UserControls.IconButton ibtn_color5;
        private Panel panel5;
        private UserControls.IconButton ibtn_color6;
        private UserControls.FFPanel ffPanel6;
        private UserControls.FFPanel ffPanel5;
        private UserControls.FFPanel ffPanel4;
        private UserControls.FFPanel panel_Option;
        private UserControls.FFPanel panel_TicketStyle;
        private Label label6;
        private TextBox txt_BackPath;
        private UserControls.CustomButton customButton1;
        private CheckBox ckb_printValidate;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container when one was created, then lets the base
            // form release its own resources.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_tabBtns = new System.Windows.Forms.Panel();
            this.iconButton5 = new Cash.Forms.UserControls.IconButton();
            this.iconButton4 = new Cash.Forms.UserControls.IconButton();
            this.iconButton3 = new Cash.Forms.UserControls.IconButton();
            this.iconButton2 = new Cash.Forms.UserControls.IconButton();
            this.iconButton1 = new Cash.Forms.UserControls.IconButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.formHead1 = new Cash.Forms.UserControls.FormHead();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_HotKey = new Cash.Forms.UserControls.CustomButton();
            this.btn_Cancel = new Cash.Forms.UserControls.CustomButton();
            this.btn_Sub = new Cash.Forms.UserControls.CustomButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.ffPanel1 = new Cash.Forms.UserControls.FFPanel();
            this.cmb_Printer = new System.Windows.Forms.ComboBox();
            this.txt_PrinterPort = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_Test = new Cash.Forms.UserControls.CustomButton();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.customButton1 = new Cash.Forms.UserControls.CustomButton();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_BackPath = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label17 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.ibtn_color1 = new Cash.Forms.UserControls.IconButton();
            this.ibtn_color3 = new Cash.Forms.UserControls.IconButton();
            this.ibtn_color2 = new Cash.Forms.UserControls.IconButton();
            this.ibtn_color4 = new Cash.Forms.UserControls.IconButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ibtn_color5 = new Cash.Forms.UserControls.IconButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.ibtn_color6 = new Cash.Forms.UserControls.IconButton();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.ffPanel3 = new Cash.Forms.UserControls.FFPanel();
            this.cmb_FontSize = new System.Windows.Forms.ComboBox();
            this.ffPanel2 = new Cash.Forms.UserControls.FFPanel();
            this.cmb_StyleName = new System.Windows.Forms.ComboBox();
            this.ckb_IsManuallySyn = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ckb_AutoRun = new System.Windows.Forms.CheckBox();
            this.txt_PosNum = new System.Windows.Forms.TextBox();
            this.ckb_AutoBackup = new System.Windows.Forms.CheckBox();
            this.ckb_ForceChange = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.ffPanel6 = new Cash.Forms.UserControls.FFPanel();
            this.cmb_MaterialColumn = new System.Windows.Forms.ComboBox();
            this.ffPanel5 = new Cash.Forms.UserControls.FFPanel();
            this.cmb_SalesColumn = new System.Windows.Forms.ComboBox();
            this.ffPanel4 = new Cash.Forms.UserControls.FFPanel();
            this.cmb_ShowBatchNum = new System.Windows.Forms.ComboBox();
            this.cdb_VIP = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.ckb_Saler = new System.Windows.Forms.CheckBox();
            this.tbVip = new System.Windows.Forms.TextBox();
            this.ckb_ForceSaler = new System.Windows.Forms.CheckBox();
            this.ckb_Promiscuous = new System.Windows.Forms.CheckBox();
            this.ckb_Forbiden = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.ckb_ForcePrescription = new System.Windows.Forms.CheckBox();
            this.ckb_TipRx = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.ckb_NeedRxAuth = new System.Windows.Forms.CheckBox();
            this.ckb_QueryStyle = new System.Windows.Forms.CheckBox();
            this.ckb_ForceRx = new System.Windows.Forms.CheckBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.ckb_printValidate = new System.Windows.Forms.CheckBox();
            this.panel_TicketStyle = new Cash.Forms.UserControls.FFPanel();
            this.cmb_TicketStyle = new System.Windows.Forms.ComboBox();
            this.ckb_PrintSaler = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.ckb_PrintOff = new System.Windows.Forms.CheckBox();
            this.ckb_PrintMedicare = new System.Windows.Forms.CheckBox();
            this.ckb_PrintUserCode = new System.Windows.Forms.CheckBox();
            this.ckb_PrintPromStr = new System.Windows.Forms.CheckBox();
            this.ckb_PrintItemOff = new System.Windows.Forms.CheckBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.panel_Option = new Cash.Forms.UserControls.FFPanel();
            this.cmb_Option = new System.Windows.Forms.ComboBox();
            this.ckb_AutoRound = new System.Windows.Forms.CheckBox();
            this.ckb_Voice = new System.Windows.Forms.CheckBox();
            this.ckb_AutoPrint = new System.Windows.Forms.CheckBox();
            this.ckb_AutoCash = new System.Windows.Forms.CheckBox();
            this.panel_tabBtns.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.ffPanel1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.ffPanel3.SuspendLayout();
            this.ffPanel2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.ffPanel6.SuspendLayout();
            this.ffPanel5.SuspendLayout();
            this.ffPanel4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.panel_TicketStyle.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel_Option.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_tabBtns
            // 
            this.panel_tabBtns.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
            this.panel_tabBtns.Controls.Add(this.iconButton5);
            this.panel_tabBtns.Controls.Add(this.iconButton4);
            this.panel_tabBtns.Controls.Add(this.iconButton3);
            this.panel_tabBtns.Controls.Add(this.iconButton2);
            this.panel_tabBtns.Controls.Add(this.iconButton1);
            this.panel_tabBtns.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_tabBtns.Location = new System.Drawing.Point(0, 38);
            this.panel_tabBtns.Name = "panel_tabBtns";
            this.panel_tabBtns.Size = new System.Drawing.Size(150, 468);
            this.panel_tabBtns.TabIndex = 12;
            // 
            // iconButton5
            // 
            this.iconButton5.BackColor = System.Drawing.Color.Empty;
            this.iconButton5.IconBackground = System.Drawing.Color.Transparent;
            this.iconButton5.IconImage = global::Cash.Forms.Properties.Resources.setting_printset_icon;
            this.iconButton5.IconImagePadding = 6;
            this.iconButton5.Location = new System.Drawing.Point(0, 128);
            this.iconButton5.MouseHoverColor = System.Drawing.Color.White;
            this.iconButton5.MouseLeaveColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
            this.iconButton5.Name = "iconButton5";
            this.iconButton5.Size = new System.Drawing.Size(150, 32);
            this.iconButton5.TabIndex = 53;
            this.iconButton5.Tag = "3";
            this.iconButton5.TextFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.iconButton5.TextValue = "打印选项";
            this.iconButton5.Click += new System.EventHandler(this.OnTabPageBtnClick);
            // 
            // iconButton4
            // 
            this.iconButton4.BackColor = System.Drawing.Color.Empty;
            this.iconButton4.IconBackground = System.Drawing.Color.Transparent;
            this.iconButton4.IconImage = global::Cash.Forms.Properties.Resources.setting_sk_icon;
            this.iconButton4.IconImagePadding = 6;
            this.iconButton4.Location = new System.Drawing.Point(0, 96);
            this.iconButton4.MouseHoverColor = System.Drawing.Color.White;
            this.iconButton4.MouseLeaveColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
            this.iconButton4.Name = "iconButton4";
            this.iconButton4.Size = new System.Drawing.Size(150, 32);
            this.iconButton4.TabIndex = 52;
            this.iconButton4.Tag = "4";
            this.iconButton4.TextFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.iconButton4.TextValue = "收款选项";
            this.iconButton4.Click += new System.EventHandler(this.OnTabPageBtnClick);
            // 
            // iconButton3
            // 
            this.iconButton3.BackColor = System.Drawing.Color.Empty;
            this.iconButton3.IconBackground = System.Drawing.Color.Transparent;
            this.iconButton3.IconImage = global::Cash.Forms.Properties.Resources.setting_saleset_icon;
            this.iconButton3.IconImagePadding = 6;
            this.iconButton3.Location = new System.Drawing.Point(0, 64);
            this.iconButton3.MouseHoverColor = System.Drawing.Color.White;
            this.iconButton3.MouseLeaveColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
            this.iconButton3.Name = "iconButton3";
            this.iconButton3.Size = new System.Drawing.Size(150, 32);
            this.iconButton3.TabIndex = 51;
            this.iconButton3.Tag = "2";
            this.iconButton3.TextFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.iconButton3.TextValue = "销售选项";
            this.iconButton3.Click += new System.EventHandler(this.OnTabPageBtnClick);
            // 
            // iconButton2
            // 
            this.iconButton2.BackColor = System.Drawing.Color.Empty;
            this.iconButton2.IconBackground = System.Drawing.Color.Transparent;
            this.iconButton2.IconImage = global::Cash.Forms.Properties.Resources.setting_posset_icon;
            this.iconButton2.IconImagePadding = 6;
            this.iconButton2.Location = new System.Drawing.Point(0, 32);
            this.iconButton2.MouseHoverColor = System.Drawing.Color.White;
            this.iconButton2.MouseLeaveColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
            this.iconButton2.Name = "iconButton2";
            this.iconButton2.Size = new System.Drawing.Size(150, 32);
            this.iconButton2.TabIndex = 50;
            this.iconButton2.Tag = "1";
            this.iconButton2.TextFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.iconButton2.TextValue = "POS设置";
            this.iconButton2.Click += new System.EventHandler(this.OnTabPageBtnClick);
            // 
            // iconButton1
            // 
            this.iconButton1.BackColor = System.Drawing.Color.Empty;
            this.iconButton1.IconBackground = System.Drawing.Color.Transparent;
            this.iconButton1.IconImage = global::Cash.Forms.Properties.Resources.setting_outset_icon;
            this.iconButton1.IconImagePadding = 6;
            this.iconButton1.Location = new System.Drawing.Point(0, 0);
            this.iconButton1.MouseHoverColor = System.Drawing.Color.White;
            this.iconButton1.MouseLeaveColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
            this.iconButton1.Name = "iconButton1";
            this.iconButton1.Size = new System.Drawing.Size(150, 32);
            this.iconButton1.TabIndex = 49;
            this.iconButton1.Tag = "0";
            this.iconButton1.TextFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.iconButton1.TextValue = "外部设备";
            this.iconButton1.Click += new System.EventHandler(this.OnTabPageBtnClick);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.formHead1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(816, 38);
            this.panel2.TabIndex = 11;
            // 
            // formHead1
            // 
            this.formHead1.BackColor = System.Drawing.Color.White;
            this.formHead1.BackgroundImage = global::Cash.Forms.Properties.Resources.head_1;
            this.formHead1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.formHead1.CloseIconPadding = 13;
            this.formHead1.CloseImage = global::Cash.Forms.Properties.Resources.close_icon2;
            this.formHead1.CloseStateBackMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(83)))), ((int)(((byte)(78)))));
            this.formHead1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.formHead1.Location = new System.Drawing.Point(0, 0);
            this.formHead1.Name = "formHead1";
            this.formHead1.ShowIcon = false;
            this.formHead1.ShowMinState = false;
            this.formHead1.ShowSetting = false;
            this.formHead1.Size = new System.Drawing.Size(816, 38);
            this.formHead1.StateBackMouseHover = System.Drawing.Color.DimGray;
            this.formHead1.TabIndex = 0;
            this.formHead1.Title = "　设置中心";
            this.formHead1.TitleFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.panel1.Controls.Add(this.btn_HotKey);
            this.panel1.Controls.Add(this.btn_Cancel);
            this.panel1.Controls.Add(this.btn_Sub);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 506);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(816, 60);
            this.panel1.TabIndex = 10;
            // 
            // btn_HotKey
            // 
            this.btn_HotKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.btn_HotKey.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btn_HotKey.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.btn_HotKey.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.btn_HotKey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_HotKey.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_HotKey.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_HotKey.Location = new System.Drawing.Point(24, 13);
            this.btn_HotKey.Name = "btn_HotKey";
            this.btn_HotKey.Size = new System.Drawing.Size(108, 35);
            this.btn_HotKey.TabIndex = 48;
            this.btn_HotKey.Text = "快捷键";
            this.btn_HotKey.UseVisualStyleBackColor = false;
            this.btn_HotKey.Click += new System.EventHandler(this.OnHotKeySetClick);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.btn_Cancel.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btn_Cancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.btn_Cancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Cancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Cancel.Location = new System.Drawing.Point(683, 11);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(108, 35);
            this.btn_Cancel.TabIndex = 47;
            this.btn_Cancel.Text = "取　消";
            this.btn_Cancel.UseVisualStyleBackColor = false;
            this.btn_Cancel.Click += new System.EventHandler(this.OnEscBtnClick);
            // 
            // btn_Sub
            // 
            this.btn_Sub.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(83)))), ((int)(((byte)(78)))));
            this.btn_Sub.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(25)))), ((int)(((byte)(36)))));
            this.btn_Sub.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(53)))), ((int)(((byte)(48)))));
            this.btn_Sub.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(53)))), ((int)(((byte)(48)))));
            this.btn_Sub.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Sub.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Sub.ForeColor = System.Drawing.Color.White;
            this.btn_Sub.IsConfirm = true;
            this.btn_Sub.Location = new System.Drawing.Point(554, 11);
            this.btn_Sub.Margin = new System.Windows.Forms.Padding(3, 3, 18, 3);
            this.btn_Sub.Name = "btn_Sub";
            this.btn_Sub.Size = new System.Drawing.Size(108, 35);
            this.btn_Sub.TabIndex = 46;
            this.btn_Sub.Text = "保　存";
            this.btn_Sub.UseVisualStyleBackColor = false;
            this.btn_Sub.Click += new System.EventHandler(this.OnSubmitClick);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.ItemSize = new System.Drawing.Size(100, 18);
            this.tabControl1.Location = new System.Drawing.Point(149, 9);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Padding = new System.Drawing.Point(0, 0);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(674, 543);
            this.tabControl1.TabIndex = 13;
            this.tabControl1.TabStop = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.ffPanel1);
            this.tabPage1.Controls.Add(this.txt_PrinterPort);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.btn_Test);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(666, 517);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "外部设置";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // ffPanel1
            // 
            this.ffPanel1.BorderColor = System.Drawing.Color.Gray;
            this.ffPanel1.Controls.Add(this.cmb_Printer);
            this.ffPanel1.Location = new System.Drawing.Point(116, 24);
            this.ffPanel1.Name = "ffPanel1";
            this.ffPanel1.Size = new System.Drawing.Size(205, 30);
            this.ffPanel1.TabIndex = 7;
            // 
            // cmb_Printer
            // 
            this.cmb_Printer.BackColor = System.Drawing.Color.White;
            this.cmb_Printer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Printer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmb_Printer.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_Printer.FormattingEnabled = true;
            this.cmb_Printer.Location = new System.Drawing.Point(1, 1);
            this.cmb_Printer.Name = "cmb_Printer";
            this.cmb_Printer.Size = new System.Drawing.Size(203, 28);
            this.cmb_Printer.TabIndex = 1;
            this.cmb_Printer.SelectedIndexChanged += new System.EventHandler(this.OnPrinterSelectedChanged);
            // 
            // txt_PrinterPort
            // 
            this.txt_PrinterPort.BackColor = System.Drawing.Color.White;
            this.txt_PrinterPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_PrinterPort.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_PrinterPort.Location = new System.Drawing.Point(117, 77);
            this.txt_PrinterPort.Name = "txt_PrinterPort";
            this.txt_PrinterPort.ReadOnly = true;
            this.txt_PrinterPort.Size = new System.Drawing.Size(203, 26);
            this.txt_PrinterPort.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(31, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "打印机：";
            // 
            // btn_Test
            // 
            this.btn_Test.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.btn_Test.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btn_Test.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.btn_Test.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.btn_Test.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Test.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Test.Location = new System.Drawing.Point(349, 23);
            this.btn_Test.Name = "btn_Test";
            this.btn_Test.Size = new System.Drawing.Size(77, 30);
            this.btn_Test.TabIndex = 2;
            this.btn_Test.Text = "测试";
            this.btn_Test.UseVisualStyleBackColor = false;
            this.btn_Test.Click += new System.EventHandler(this.OnTestPrinter);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(17, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "打印端口：";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.customButton1);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.txt_BackPath);
            this.tabPage2.Controls.Add(this.tableLayoutPanel1);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.ffPanel3);
            this.tabPage2.Controls.Add(this.ffPanel2);
            this.tabPage2.Controls.Add(this.ckb_IsManuallySyn);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.ckb_AutoRun);
            this.tabPage2.Controls.Add(this.txt_PosNum);
            this.tabPage2.Controls.Add(this.ckb_AutoBackup);
            this.tabPage2.Controls.Add(this.ckb_ForceChange);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(666, 517);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "POS设置";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // customButton1
            // 
            this.customButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.customButton1.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.customButton1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.customButton1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.customButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.customButton1.Location = new System.Drawing.Point(471, 147);
            this.customButton1.Name = "customButton1";
            this.customButton1.Size = new System.Drawing.Size(75, 30);
            this.customButton1.TabIndex = 47;
            this.customButton1.Text = "浏览";
            this.customButton1.UseVisualStyleBackColor = false;
            this.customButton1.Click += new System.EventHandler(this.OnPathBorwseClick);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(34, 152);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(107, 20);
            this.label6.TabIndex = 45;
            this.label6.Text = "默认备份路径：";
            // 
            // txt_BackPath
            // 
            this.txt_BackPath.BackColor = System.Drawing.Color.White;
            this.txt_BackPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_BackPath.Location = new System.Drawing.Point(147, 150);
            this.txt_BackPath.Name = "txt_BackPath";
            this.txt_BackPath.ReadOnly = true;
            this.txt_BackPath.Size = new System.Drawing.Size(308, 26);
            this.txt_BackPath.TabIndex = 46;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.Controls.Add(this.label17, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label8, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label11, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label22, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.label19, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label18, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.ibtn_color1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.ibtn_color3, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.ibtn_color2, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.ibtn_color4, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel5, 4, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(66, 290);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(561, 100);
            this.tableLayoutPanel1.TabIndex = 44;
            // 
            // label17
            // 
            this.label17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label17.Location = new System.Drawing.Point(116, 1);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(105, 32);
            this.label17.TabIndex = 22;
            this.label17.Text = "标识";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Location = new System.Drawing.Point(228, 1);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(105, 32);
            this.label8.TabIndex = 25;
            this.label8.Text = "非标识";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label11.Location = new System.Drawing.Point(340, 1);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(105, 32);
            this.label11.TabIndex = 28;
            this.label11.Text = "近效期";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label22
            // 
            this.label22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label22.Location = new System.Drawing.Point(452, 1);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(105, 32);
            this.label22.TabIndex = 33;
            this.label22.Text = "优惠活动";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label19
            // 
            this.label19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label19.Location = new System.Drawing.Point(4, 34);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(105, 32);
            this.label19.TabIndex = 24;
            this.label19.Text = "处方药";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            this.label18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label18.Location = new System.Drawing.Point(4, 67);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(105, 32);
            this.label18.TabIndex = 23;
            this.label18.Text = "非处方药";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ibtn_color1
            // 
            this.ibtn_color1.BackColor = System.Drawing.Color.Empty;
            this.ibtn_color1.IconBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.ibtn_color1.IconImage = null;
            this.ibtn_color1.IconImagePadding = 7;
            this.ibtn_color1.Location = new System.Drawing.Point(113, 34);
            this.ibtn_color1.Margin = new System.Windows.Forms.Padding(0);
            this.ibtn_color1.MouseHoverColor = System.Drawing.Color.White;
            this.ibtn_color1.MouseLeaveColor = System.Drawing.Color.White;
            this.ibtn_color1.Name = "ibtn_color1";
            this.ibtn_color1.Size = new System.Drawing.Size(111, 32);
            this.ibtn_color1.TabIndex = 14;
            this.ibtn_color1.TextFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ibtn_color1.TextValue = "点击设置";
            this.ibtn_color1.Click += new System.EventHandler(this.OnSetColorClick);
            // 
            // ibtn_color3
            // 
            this.ibtn_color3.BackColor = System.Drawing.Color.Empty;
            this.ibtn_color3.IconBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.ibtn_color3.IconImage = null;
            this.ibtn_color3.IconImagePadding = 7;
            this.ibtn_color3.Location = new System.Drawing.Point(113, 67);
            this.ibtn_color3.Margin = new System.Windows.Forms.Padding(0);
            this.ibtn_color3.MouseHoverColor = System.Drawing.Color.White;
            this.ibtn_color3.MouseLeaveColor = System.Drawing.Color.White;
            this.ibtn_color3.Name = "ibtn_color3";
            this.ibtn_color3.Size = new System.Drawing.Size(111, 32);
            this.ibtn_color3.TabIndex = 16;
            this.ibtn_color3.TextFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ibtn_color3.TextValue = "点击设置";
            this.ibtn_color3.Click += new System.EventHandler(this.OnSetColorClick);
            // 
            // ibtn_color2
            // 
            this.ibtn_color2.BackColor = System.Drawing.Color.Empty;
            this.ibtn_color2.IconBackground = System.Drawing.Color.Black;
            this.ibtn_color2.IconImage = null;
            this.ibtn_color2.IconImagePadding = 7;
            this.ibtn_color2.Location = new System.Drawing.Point(225, 34);
            this.ibtn_color2.Margin = new System.Windows.Forms.Padding(0);
            this.ibtn_color2.MouseHoverColor = System.Drawing.Color.White;
            this.ibtn_color2.MouseLeaveColor = System.Drawing.Color.White;
            this.ibtn_color2.Name = "ibtn_color2";
            this.ibtn_color2.Size = new System.Drawing.Size(110, 32);
            this.ibtn_color2.TabIndex = 15;
            this.ibtn_color2.TextFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ibtn_color2.TextValue = "点击设置";
            this.ibtn_color2.Click += new System.EventHandler(this.OnSetColorClick);
            // 
            // ibtn_color4
            // 
            this.ibtn_color4.BackColor = System.Drawing.Color.Empty;
            this.ibtn_color4.IconBackground = System.Drawing.Color.Maroon;
            this.ibtn_color4.IconImage = null;
            this.ibtn_color4.IconImagePadding = 7;
            this.ibtn_color4.Location = new System.Drawing.Point(225, 67);
            this.ibtn_color4.Margin = new System.Windows.Forms.Padding(0);
            this.ibtn_color4.MouseHoverColor = System.Drawing.Color.White;
            this.ibtn_color4.MouseLeaveColor = System.Drawing.Color.White;
            this.ibtn_color4.Name = "ibtn_color4";
            this.ibtn_color4.Size = new System.Drawing.Size(111, 32);
            this.ibtn_color4.TabIndex = 17;
            this.ibtn_color4.TextFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ibtn_color4.TextValue = "点击设置";
            this.ibtn_color4.Click += new System.EventHandler(this.OnSetColorClick);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Controls.Add(this.ibtn_color5);
            this.panel4.Location = new System.Drawing.Point(337, 34);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.tableLayoutPanel1.SetRowSpan(this.panel4, 2);
            this.panel4.Size = new System.Drawing.Size(111, 65);
            this.panel4.TabIndex = 45;
            // 
            // ibtn_color5
            // 
            this.ibtn_color5.BackColor = System.Drawing.Color.Empty;
            this.ibtn_color5.IconBackground = System.Drawing.Color.LightSalmon;
            this.ibtn_color5.IconImage = null;
            this.ibtn_color5.IconImagePadding = 7;
            this.ibtn_color5.Location = new System.Drawing.Point(2, 17);
            this.ibtn_color5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ibtn_color5.MouseHoverColor = System.Drawing.Color.White;
            this.ibtn_color5.MouseLeaveColor = System.Drawing.Color.White;
            this.ibtn_color5.Name = "ibtn_color5";
            this.ibtn_color5.Size = new System.Drawing.Size(109, 32);
            this.ibtn_color5.TabIndex = 18;
            this.ibtn_color5.TextFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ibtn_color5.TextValue = "点击设置";
            this.ibtn_color5.Click += new System.EventHandler(this.OnSetColorClick);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Controls.Add(this.ibtn_color6);
            this.panel5.Location = new System.Drawing.Point(449, 34);
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.tableLayoutPanel1.SetRowSpan(this.panel5, 2);
            this.panel5.Size = new System.Drawing.Size(111, 65);
            this.panel5.TabIndex = 46;
            // 
            // ibtn_color6
            // 
            this.ibtn_color6.BackColor = System.Drawing.Color.Empty;
            this.ibtn_color6.IconBackground = System.Drawing.Color.LightSalmon;
            this.ibtn_color6.IconImage = null;
            this.ibtn_color6.IconImagePadding = 7;
            this.ibtn_color6.Location = new System.Drawing.Point(0, 17);
            this.ibtn_color6.Margin = new System.Windows.Forms.Padding(0);
            this.ibtn_color6.MouseHoverColor = System.Drawing.Color.White;
            this.ibtn_color6.MouseLeaveColor = System.Drawing.Color.White;
            this.ibtn_color6.Name = "ibtn_color6";
            this.ibtn_color6.Size = new System.Drawing.Size(112, 32);
            this.ibtn_color6.TabIndex = 19;
            this.ibtn_color6.TextFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ibtn_color6.TextValue = "点击设置";
            this.ibtn_color6.Click += new System.EventHandler(this.OnSetColorClick);
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Silver;
            this.label12.Location = new System.Drawing.Point(131, 269);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(495, 1);
            this.label12.TabIndex = 43;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(62, 256);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 19);
            this.label10.TabIndex = 42;
            this.label10.Text = "商品标识";
            // 
            // ffPanel3
            // 
            this.ffPanel3.BorderColor = System.Drawing.Color.Gray;
            this.ffPanel3.Controls.Add(this.cmb_FontSize);
            this.ffPanel3.Location = new System.Drawing.Point(147, 106);
            this.ffPanel3.Name = "ffPanel3";
            this.ffPanel3.Size = new System.Drawing.Size(213, 30);
            this.ffPanel3.TabIndex = 41;
            // 
            // cmb_FontSize
            // 
            this.cmb_FontSize.BackColor = System.Drawing.Color.White;
            this.cmb_FontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_FontSize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmb_FontSize.FormattingEnabled = true;
            this.cmb_FontSize.Location = new System.Drawing.Point(1, 1);
            this.cmb_FontSize.Name = "cmb_FontSize";
            this.cmb_FontSize.Size = new System.Drawing.Size(211, 28);
            this.cmb_FontSize.TabIndex = 6;
            // 
            // ffPanel2
            // 
            this.ffPanel2.BorderColor = System.Drawing.Color.Gray;
            this.ffPanel2.Controls.Add(this.cmb_StyleName);
            this.ffPanel2.Location = new System.Drawing.Point(147, 63);
            this.ffPanel2.Name = "ffPanel2";
            this.ffPanel2.Size = new System.Drawing.Size(213, 30);
            this.ffPanel2.TabIndex = 40;
            // 
            // cmb_StyleName
            // 
            this.cmb_StyleName.BackColor = System.Drawing.Color.White;
            this.cmb_StyleName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_StyleName.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmb_StyleName.FormattingEnabled = true;
            this.cmb_StyleName.Location = new System.Drawing.Point(1, 1);
            this.cmb_StyleName.Name = "cmb_StyleName";
            this.cmb_StyleName.Size = new System.Drawing.Size(211, 28);
            this.cmb_StyleName.TabIndex = 5;
            // 
            // ckb_IsManuallySyn
            // 
            this.ckb_IsManuallySyn.AutoSize = true;
            this.ckb_IsManuallySyn.Location = new System.Drawing.Point(273, 229);
            this.ckb_IsManuallySyn.Name = "ckb_IsManuallySyn";
            this.ckb_IsManuallySyn.Size = new System.Drawing.Size(140, 24);
            this.ckb_IsManuallySyn.TabIndex = 11;
            this.ckb_IsManuallySyn.Text = "登录时不同步数据";
            this.ckb_IsManuallySyn.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(62, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 20);
            this.label3.TabIndex = 2;
            this.label3.Text = "POS机号：";
            // 
            // ckb_AutoRun
            // 
            this.ckb_AutoRun.AutoSize = true;
            this.ckb_AutoRun.Location = new System.Drawing.Point(66, 199);
            this.ckb_AutoRun.Name = "ckb_AutoRun";
            this.ckb_AutoRun.Size = new System.Drawing.Size(112, 24);
            this.ckb_AutoRun.TabIndex = 7;
            this.ckb_AutoRun.Text = "开机随机启动";
            this.ckb_AutoRun.UseVisualStyleBackColor = true;
            // 
            // txt_PosNum
            // 
            this.txt_PosNum.BackColor = System.Drawing.Color.White;
            this.txt_PosNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_PosNum.Location = new System.Drawing.Point(147, 24);
            this.txt_PosNum.Name = "txt_PosNum";
            this.txt_PosNum.Size = new System.Drawing.Size(213, 26);
            this.txt_PosNum.TabIndex = 4;
            // 
            // ckb_AutoBackup
            // 
            this.ckb_AutoBackup.AutoSize = true;
            this.ckb_AutoBackup.Location = new System.Drawing.Point(66, 229);
            this.ckb_AutoBackup.Name = "ckb_AutoBackup";
            this.ckb_AutoBackup.Size = new System.Drawing.Size(154, 24);
            this.ckb_AutoBackup.TabIndex = 9;
            this.ckb_AutoBackup.Text = "退出自动备份数据库";
            this.ckb_AutoBackup.UseVisualStyleBackColor = true;
            // 
            // ckb_ForceChange
            // 
            this.ckb_ForceChange.AutoSize = true;
            this.ckb_ForceChange.Location = new System.Drawing.Point(273, 199);
            this.ckb_ForceChange.Name = "ckb_ForceChange";
            this.ckb_ForceChange.Size = new System.Drawing.Size(140, 24);
            this.ckb_ForceChange.TabIndex = 10;
            this.ckb_ForceChange.Text = "启用款员交班功能";
            this.ckb_ForceChange.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(62, 66);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 20);
            this.label4.TabIndex = 10;
            this.label4.Text = "界面风格：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(62, 108);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(79, 20);
            this.label5.TabIndex = 13;
            this.label5.Text = "字体大小：";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.ffPanel6);
            this.tabPage3.Controls.Add(this.ffPanel5);
            this.tabPage3.Controls.Add(this.ffPanel4);
            this.tabPage3.Controls.Add(this.cdb_VIP);
            this.tabPage3.Controls.Add(this.label9);
            this.tabPage3.Controls.Add(this.ckb_Saler);
            this.tabPage3.Controls.Add(this.tbVip);
            this.tabPage3.Controls.Add(this.ckb_ForceSaler);
            this.tabPage3.Controls.Add(this.ckb_Promiscuous);
            this.tabPage3.Controls.Add(this.ckb_Forbiden);
            this.tabPage3.Controls.Add(this.label14);
            this.tabPage3.Controls.Add(this.ckb_ForcePrescription);
            this.tabPage3.Controls.Add(this.ckb_TipRx);
            this.tabPage3.Controls.Add(this.label13);
            this.tabPage3.Controls.Add(this.ckb_NeedRxAuth);
            this.tabPage3.Controls.Add(this.ckb_QueryStyle);
            this.tabPage3.Controls.Add(this.ckb_ForceRx);
            this.tabPage3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(666, 517);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "销售设置";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // ffPanel6
            // 
            this.ffPanel6.BorderColor = System.Drawing.Color.Gray;
            this.ffPanel6.Controls.Add(this.cmb_MaterialColumn);
            this.ffPanel6.Location = new System.Drawing.Point(150, 115);
            this.ffPanel6.Name = "ffPanel6";
            this.ffPanel6.Size = new System.Drawing.Size(213, 30);
            this.ffPanel6.TabIndex = 30;
            // 
            // cmb_MaterialColumn
            // 
            this.cmb_MaterialColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_MaterialColumn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmb_MaterialColumn.FormattingEnabled = true;
            this.cmb_MaterialColumn.Location = new System.Drawing.Point(1, 1);
            this.cmb_MaterialColumn.Margin = new System.Windows.Forms.Padding(0);
            this.cmb_MaterialColumn.Name = "cmb_MaterialColumn";
            this.cmb_MaterialColumn.Size = new System.Drawing.Size(211, 28);
            this.cmb_MaterialColumn.TabIndex = 22;
            // 
            // ffPanel5
            // 
            this.ffPanel5.BorderColor = System.Drawing.Color.Gray;
            this.ffPanel5.Controls.Add(this.cmb_SalesColumn);
            this.ffPanel5.Location = new System.Drawing.Point(150, 69);
            this.ffPanel5.Name = "ffPanel5";
            this.ffPanel5.Size = new System.Drawing.Size(213, 30);
            this.ffPanel5.TabIndex = 30;
            // 
            // cmb_SalesColumn
            // 
            this.cmb_SalesColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_SalesColumn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmb_SalesColumn.FormattingEnabled = true;
            this.cmb_SalesColumn.Location = new System.Drawing.Point(1, 1);
            this.cmb_SalesColumn.Margin = new System.Windows.Forms.Padding(0);
            this.cmb_SalesColumn.Name = "cmb_SalesColumn";
            this.cmb_SalesColumn.Size = new System.Drawing.Size(211, 28);
            this.cmb_SalesColumn.TabIndex = 21;
            // 
            // ffPanel4
            // 
            this.ffPanel4.BorderColor = System.Drawing.Color.Gray;
            this.ffPanel4.Controls.Add(this.cmb_ShowBatchNum);
            this.ffPanel4.Location = new System.Drawing.Point(150, 24);
            this.ffPanel4.Name = "ffPanel4";
            this.ffPanel4.Size = new System.Drawing.Size(213, 30);
            this.ffPanel4.TabIndex = 29;
            // 
            // cmb_ShowBatchNum
            // 
            this.cmb_ShowBatchNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ShowBatchNum.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmb_ShowBatchNum.FormattingEnabled = true;
            this.cmb_ShowBatchNum.Location = new System.Drawing.Point(1, 1);
            this.cmb_ShowBatchNum.Margin = new System.Windows.Forms.Padding(0);
            this.cmb_ShowBatchNum.Name = "cmb_ShowBatchNum";
            this.cmb_ShowBatchNum.Size = new System.Drawing.Size(211, 28);
            this.cmb_ShowBatchNum.TabIndex = 20;
            // 
            // cdb_VIP
            // 
            this.cdb_VIP.AutoSize = true;
            this.cdb_VIP.Location = new System.Drawing.Point(41, 200);
            this.cdb_VIP.Name = "cdb_VIP";
            this.cdb_VIP.Size = new System.Drawing.Size(140, 24);
            this.cdb_VIP.TabIndex = 25;
            this.cdb_VIP.Text = "使用默认药店会员";
            this.cdb_VIP.UseVisualStyleBackColor = true;
            this.cdb_VIP.CheckStateChanged += new System.EventHandler(this.cdb_VIP_CheckStateChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(37, 120);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(107, 20);
            this.label9.TabIndex = 27;
            this.label9.Text = "商品检索样式：";
            // 
            // ckb_Saler
            // 
            this.ckb_Saler.AutoSize = true;
            this.ckb_Saler.Location = new System.Drawing.Point(41, 169);
            this.ckb_Saler.Name = "ckb_Saler";
            this.ckb_Saler.Size = new System.Drawing.Size(126, 24);
            this.ckb_Saler.TabIndex = 23;
            this.ckb_Saler.Text = "自动记录营业员";
            this.ckb_Saler.UseVisualStyleBackColor = true;
            // 
            // tbVip
            // 
            this.tbVip.BackColor = System.Drawing.Color.White;
            this.tbVip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbVip.Location = new System.Drawing.Point(187, 199);
            this.tbVip.Name = "tbVip";
            this.tbVip.Size = new System.Drawing.Size(119, 26);
            this.tbVip.TabIndex = 26;
            this.tbVip.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tbVip_MouseClick);
            // 
            // ckb_ForceSaler
            // 
            this.ckb_ForceSaler.AutoSize = true;
            this.ckb_ForceSaler.Location = new System.Drawing.Point(346, 169);
            this.ckb_ForceSaler.Name = "ckb_ForceSaler";
            this.ckb_ForceSaler.Size = new System.Drawing.Size(126, 24);
            this.ckb_ForceSaler.TabIndex = 24;
            this.ckb_ForceSaler.Text = "强制选择营业员";
            this.ckb_ForceSaler.UseVisualStyleBackColor = true;
            // 
            // ckb_Promiscuous
            // 
            this.ckb_Promiscuous.AutoSize = true;
            this.ckb_Promiscuous.Location = new System.Drawing.Point(346, 200);
            this.ckb_Promiscuous.Name = "ckb_Promiscuous";
            this.ckb_Promiscuous.Size = new System.Drawing.Size(210, 24);
            this.ckb_Promiscuous.TabIndex = 27;
            this.ckb_Promiscuous.Text = "常规模式下允许销售中药饮片";
            this.ckb_Promiscuous.UseVisualStyleBackColor = true;
            // 
            // ckb_Forbiden
            // 
            this.ckb_Forbiden.AutoSize = true;
            this.ckb_Forbiden.Location = new System.Drawing.Point(41, 231);
            this.ckb_Forbiden.Name = "ckb_Forbiden";
            this.ckb_Forbiden.Size = new System.Drawing.Size(168, 24);
            this.ckb_Forbiden.TabIndex = 28;
            this.ckb_Forbiden.Text = "专管药品销售时需授权";
            this.ckb_Forbiden.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(37, 74);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(107, 20);
            this.label14.TabIndex = 23;
            this.label14.Text = "销售信息样式：";
            // 
            // ckb_ForcePrescription
            // 
            this.ckb_ForcePrescription.AutoSize = true;
            this.ckb_ForcePrescription.Location = new System.Drawing.Point(346, 262);
            this.ckb_ForcePrescription.Name = "ckb_ForcePrescription";
            this.ckb_ForcePrescription.Size = new System.Drawing.Size(252, 24);
            this.ckb_ForcePrescription.TabIndex = 31;
            this.ckb_ForcePrescription.Text = "专管药品销售时强制登记购药者信息";
            this.ckb_ForcePrescription.UseVisualStyleBackColor = true;
            // 
            // ckb_TipRx
            // 
            this.ckb_TipRx.AutoSize = true;
            this.ckb_TipRx.Location = new System.Drawing.Point(41, 262);
            this.ckb_TipRx.Name = "ckb_TipRx";
            this.ckb_TipRx.Size = new System.Drawing.Size(140, 24);
            this.ckb_TipRx.TabIndex = 30;
            this.ckb_TipRx.Text = "处方药销售时提示";
            this.ckb_TipRx.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(37, 29);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(107, 20);
            this.label13.TabIndex = 21;
            this.label13.Text = "商品选择方式：";
            // 
            // ckb_NeedRxAuth
            // 
            this.ckb_NeedRxAuth.AutoSize = true;
            this.ckb_NeedRxAuth.Location = new System.Drawing.Point(346, 293);
            this.ckb_NeedRxAuth.Name = "ckb_NeedRxAuth";
            this.ckb_NeedRxAuth.Size = new System.Drawing.Size(154, 24);
            this.ckb_NeedRxAuth.TabIndex = 33;
            this.ckb_NeedRxAuth.Text = "处方药销售时需授权";
            this.ckb_NeedRxAuth.UseVisualStyleBackColor = true;
            // 
            // ckb_QueryStyle
            // 
            this.ckb_QueryStyle.AutoSize = true;
            this.ckb_QueryStyle.Location = new System.Drawing.Point(346, 231);
            this.ckb_QueryStyle.Name = "ckb_QueryStyle";
            this.ckb_QueryStyle.Size = new System.Drawing.Size(224, 24);
            this.ckb_QueryStyle.TabIndex = 29;
            this.ckb_QueryStyle.Text = "检索商品时只显示有库存的商品";
            this.ckb_QueryStyle.UseVisualStyleBackColor = true;
            // 
            // ckb_ForceRx
            // 
            this.ckb_ForceRx.AutoSize = true;
            this.ckb_ForceRx.Location = new System.Drawing.Point(41, 293);
            this.ckb_ForceRx.Name = "ckb_ForceRx";
            this.ckb_ForceRx.Size = new System.Drawing.Size(196, 24);
            this.ckb_ForceRx.TabIndex = 32;
            this.ckb_ForceRx.Text = "处方药销售时强制登记处方";
            this.ckb_ForceRx.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.ckb_printValidate);
            this.tabPage5.Controls.Add(this.panel_TicketStyle);
            this.tabPage5.Controls.Add(this.ckb_PrintSaler);
            this.tabPage5.Controls.Add(this.label15);
            this.tabPage5.Controls.Add(this.ckb_PrintOff);
            this.tabPage5.Controls.Add(this.ckb_PrintMedicare);
            this.tabPage5.Controls.Add(this.ckb_PrintUserCode);
            this.tabPage5.Controls.Add(this.ckb_PrintPromStr);
            this.tabPage5.Controls.Add(this.ckb_PrintItemOff);
            this.tabPage5.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(666, 517);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "打印选项";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // ckb_printValidate
            // 
            this.ckb_printValidate.AutoSize = true;
            this.ckb_printValidate.Location = new System.Drawing.Point(64, 68);
            this.ckb_printValidate.Name = "ckb_printValidate";
            this.ckb_printValidate.Size = new System.Drawing.Size(140, 24);
            this.ckb_printValidate.TabIndex = 47;
            this.ckb_printValidate.Text = "打印“有效期至”";
            this.ckb_printValidate.UseVisualStyleBackColor = true;
            this.ckb_printValidate.Visible = false;
            // 
            // panel_TicketStyle
            // 
            this.panel_TicketStyle.BorderColor = System.Drawing.Color.Gray;
            this.panel_TicketStyle.Controls.Add(this.cmb_TicketStyle);
            this.panel_TicketStyle.Location = new System.Drawing.Point(154, 24);
            this.panel_TicketStyle.Name = "panel_TicketStyle";
            this.panel_TicketStyle.Size = new System.Drawing.Size(146, 30);
            this.panel_TicketStyle.TabIndex = 24;
            // 
            // cmb_TicketStyle
            // 
            this.cmb_TicketStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_TicketStyle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmb_TicketStyle.FormattingEnabled = true;
            this.cmb_TicketStyle.Location = new System.Drawing.Point(1, 1);
            this.cmb_TicketStyle.Name = "cmb_TicketStyle";
            this.cmb_TicketStyle.Size = new System.Drawing.Size(144, 28);
            this.cmb_TicketStyle.TabIndex = 39;
            this.cmb_TicketStyle.SelectedIndexChanged += new System.EventHandler(this.OnBillStyleSelChanged);
            // 
            // ckb_PrintSaler
            // 
            this.ckb_PrintSaler.AutoSize = true;
            this.ckb_PrintSaler.Location = new System.Drawing.Point(64, 185);
            this.ckb_PrintSaler.Name = "ckb_PrintSaler";
            this.ckb_PrintSaler.Size = new System.Drawing.Size(112, 24);
            this.ckb_PrintSaler.TabIndex = 43;
            this.ckb_PrintSaler.Text = "打印营业人员";
            this.ckb_PrintSaler.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(60, 27);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(79, 20);
            this.label15.TabIndex = 20;
            this.label15.Text = "小票样式：";
            // 
            // ckb_PrintOff
            // 
            this.ckb_PrintOff.AutoSize = true;
            this.ckb_PrintOff.Location = new System.Drawing.Point(64, 127);
            this.ckb_PrintOff.Name = "ckb_PrintOff";
            this.ckb_PrintOff.Size = new System.Drawing.Size(168, 24);
            this.ckb_PrintOff.TabIndex = 41;
            this.ckb_PrintOff.Text = "打印“整单优惠金额”";
            this.ckb_PrintOff.UseVisualStyleBackColor = true;
            // 
            // ckb_PrintMedicare
            // 
            this.ckb_PrintMedicare.AutoSize = true;
            this.ckb_PrintMedicare.Location = new System.Drawing.Point(64, 214);
            this.ckb_PrintMedicare.Name = "ckb_PrintMedicare";
            this.ckb_PrintMedicare.Size = new System.Drawing.Size(112, 24);
            this.ckb_PrintMedicare.TabIndex = 44;
            this.ckb_PrintMedicare.Text = "打印医保信息";
            this.ckb_PrintMedicare.UseVisualStyleBackColor = true;
            // 
            // ckb_PrintUserCode
            // 
            this.ckb_PrintUserCode.AutoSize = true;
            this.ckb_PrintUserCode.Location = new System.Drawing.Point(64, 243);
            this.ckb_PrintUserCode.Name = "ckb_PrintUserCode";
            this.ckb_PrintUserCode.Size = new System.Drawing.Size(168, 24);
            this.ckb_PrintUserCode.TabIndex = 45;
            this.ckb_PrintUserCode.Text = "打印员工编号替换姓名";
            this.ckb_PrintUserCode.UseVisualStyleBackColor = true;
            // 
            // ckb_PrintPromStr
            // 
            this.ckb_PrintPromStr.AutoSize = true;
            this.ckb_PrintPromStr.Location = new System.Drawing.Point(64, 98);
            this.ckb_PrintPromStr.Name = "ckb_PrintPromStr";
            this.ckb_PrintPromStr.Size = new System.Drawing.Size(140, 24);
            this.ckb_PrintPromStr.TabIndex = 40;
            this.ckb_PrintPromStr.Text = "打印商品优惠描述";
            this.ckb_PrintPromStr.UseVisualStyleBackColor = true;
            // 
            // ckb_PrintItemOff
            // 
            this.ckb_PrintItemOff.AutoSize = true;
            this.ckb_PrintItemOff.Location = new System.Drawing.Point(64, 156);
            this.ckb_PrintItemOff.Name = "ckb_PrintItemOff";
            this.ckb_PrintItemOff.Size = new System.Drawing.Size(168, 24);
            this.ckb_PrintItemOff.TabIndex = 42;
            this.ckb_PrintItemOff.Text = "打印“单品优惠金额”";
            this.ckb_PrintItemOff.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.White;
            this.tabPage4.Controls.Add(this.panel_Option);
            this.tabPage4.Controls.Add(this.ckb_AutoRound);
            this.tabPage4.Controls.Add(this.ckb_Voice);
            this.tabPage4.Controls.Add(this.ckb_AutoPrint);
            this.tabPage4.Controls.Add(this.ckb_AutoCash);
            this.tabPage4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(666, 517);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "收款选项";
            // 
            // panel_Option
            // 
            this.panel_Option.BorderColor = System.Drawing.Color.Gray;
            this.panel_Option.Controls.Add(this.cmb_Option);
            this.panel_Option.Location = new System.Drawing.Point(203, 21);
            this.panel_Option.Name = "panel_Option";
            this.panel_Option.Size = new System.Drawing.Size(136, 30);
            this.panel_Option.TabIndex = 26;
            this.panel_Option.Visible = false;
            // 
            // cmb_Option
            // 
            this.cmb_Option.BackColor = System.Drawing.Color.White;
            this.cmb_Option.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmb_Option.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Option.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmb_Option.FormattingEnabled = true;
            this.cmb_Option.Location = new System.Drawing.Point(1, 1);
            this.cmb_Option.Name = "cmb_Option";
            this.cmb_Option.Size = new System.Drawing.Size(134, 28);
            this.cmb_Option.TabIndex = 35;
            this.cmb_Option.Visible = false;
            // 
            // ckb_AutoRound
            // 
            this.ckb_AutoRound.AutoSize = true;
            this.ckb_AutoRound.Location = new System.Drawing.Point(46, 24);
            this.ckb_AutoRound.Name = "ckb_AutoRound";
            this.ckb_AutoRound.Size = new System.Drawing.Size(140, 24);
            this.ckb_AutoRound.TabIndex = 34;
            this.ckb_AutoRound.Text = "收款金额自动抹零";
            this.ckb_AutoRound.UseVisualStyleBackColor = true;
            this.ckb_AutoRound.CheckedChanged += new System.EventHandler(this.OnAutoRoundCheckedChanged);
            // 
            // ckb_Voice
            // 
            this.ckb_Voice.AutoSize = true;
            this.ckb_Voice.Location = new System.Drawing.Point(46, 117);
            this.ckb_Voice.Name = "ckb_Voice";
            this.ckb_Voice.Size = new System.Drawing.Size(140, 24);
            this.ckb_Voice.TabIndex = 38;
            this.ckb_Voice.Text = "开启语音播报功能";
            this.ckb_Voice.UseVisualStyleBackColor = true;
            // 
            // ckb_AutoPrint
            // 
            this.ckb_AutoPrint.AutoSize = true;
            this.ckb_AutoPrint.Location = new System.Drawing.Point(46, 55);
            this.ckb_AutoPrint.Name = "ckb_AutoPrint";
            this.ckb_AutoPrint.Size = new System.Drawing.Size(140, 24);
            this.ckb_AutoPrint.TabIndex = 36;
            this.ckb_AutoPrint.Text = "收款完成打印小票";
            this.ckb_AutoPrint.UseVisualStyleBackColor = true;
            // 
            // ckb_AutoCash
            // 
            this.ckb_AutoCash.AutoSize = true;
            this.ckb_AutoCash.Location = new System.Drawing.Point(46, 86);
            this.ckb_AutoCash.Name = "ckb_AutoCash";
            this.ckb_AutoCash.Size = new System.Drawing.Size(154, 24);
            this.ckb_AutoCash.TabIndex = 37;
            this.ckb_AutoCash.Text = "收款时自动打开钱箱";
            this.ckb_AutoCash.UseVisualStyleBackColor = true;
            // 
            // SystemSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(816, 566);
            this.Controls.Add(this.panel_tabBtns);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SystemSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统设置";
            this.panel_tabBtns.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ffPanel1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.ffPanel3.ResumeLayout(false);
            this.ffPanel2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ffPanel6.ResumeLayout(false);
            this.ffPanel5.ResumeLayout(false);
            this.ffPanel4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.panel_TicketStyle.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.panel_Option.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }

    #endregion
}
