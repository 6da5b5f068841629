/*
 * Lets the cashier choose between the regular and Chinese-medicine sales models and toggle
 * complement entry with a date. The constructor fills the controls from SalesService and
 * GlobalState. Submitting sends them through ChangeMode, which closes the dialog with OK only when
 * the date check passes.
 */
using System;
using System.Windows.Forms;
using Cash.Configuration;
using Cash.Core.Sales;
using Cash.Entity;
using Cash.Forms.Common;

namespace Cash.Forms.ViewForm
{
    /// <summary>
    /// 销售模式（Alt+V）：常规 / 中药，以及补单（按所选日期补录销售）。
    /// </summary>
    public partial class ModeChange : BlackBackForm
    {
        public ModeChange()
        {
            InitializeComponent();
            rbChinese.Checked = SalesService.SalesModel.StartsWith("中药");
            rbNormal.Checked = !rbChinese.Checked;
            ckComplement.Checked = GlobalState.IsComplement;
            // When complement is off or ComplementDate is null, the picker falls back to today's
            // service date.
            dtComplement.Value = (GlobalState.IsComplement ? GlobalState.ComplementDate : null) ?? ServiceTime.Now.Date;
        }

        /// <summary>
        /// Sets the complement state and then the sales model ("常规模式", "常规补单", "中药模式",
        /// "中药补单"). Returns the refusal, or null when the mode was changed.
        /// </summary>
        internal string ChangeMode(bool isChinese, bool isComplement, DateTime complementDate)
        {
            // Only date parts are compared, so any time today passes. A future date is refused
            // only when complement is on.
            if (isComplement && complementDate.Date > ServiceTime.Now.Date)
            {
                return "补单日期不能大于当前日期！";
            }
            SalesService.SetComplement(complementDate.Date, isComplement);
            // For example, isChinese true and isComplement false gives "中药模式".
            SalesService.SalesModel = (isChinese ? "中药" : "常规") + (isComplement ? "补单" : "模式");
            return null;
        }

        private void OnSubmitClick(object sender, EventArgs e)
        {
            string message = ChangeMode(rbChinese.Checked, ckComplement.Checked, dtComplement.Value);
            if (message != null)
            {
                // On refusal DialogResult stays unset, so the dialog remains open.
                MessageBox.Show(message, "提示信息");
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void OnEscClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        protected override void InitHotKeys()
        {
            base.InitHotKeys();
            // Enter and Escape reuse the button handlers, which ignore their null arguments.
            RegisterHotKey(Keys.None, Keys.Return, () => { OnSubmitClick(null, null); return true; });
            RegisterHotKey(Keys.None, Keys.Escape, () => { OnEscClick(null, null); return true; });
        }
    }
}
