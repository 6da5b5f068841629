/*
 * Dialog that edits the rounding-off amount of the order held in SalesService.CurrentOrder, which
 * the constructor reads for its starting value. Submit, by button or Enter, passes the box text to
 * SetRound. Only a null result replaces Round and sets DialogResult to OK. The order itself is not
 * changed here.
 */
using System;
using System.Windows.Forms;
using Cash.Core.Sales;
using Cash.Forms.Common;

namespace Cash.Forms.ViewForm.Sell.HoyKeyResponse
{
    /// <summary>
    /// 修改抹零（Alt+E）：显示当前单据的抹零，确定后新抹零在 Round 中（是否超过合计由销售界面判断）。
    /// </summary>
    public partial class ModifyRound : BlackBackForm
    {
        public decimal Round { get; private set; }

        public ModifyRound()
        {
            InitializeComponent();
            Round = SalesService.CurrentOrder.Round;
            // Round keeps the full value while the box shows two decimals, so a stored 1.234
            // appears as 1.23, and submitting it unchanged makes Round 1.23.
            tbRound.Text = Round.ToString("0.00");
        }

        /// <summary>
        /// Returns the refusal, or null when the text became Round. Empty text means no round.
        /// </summary>
        internal string SetRound(string text)
        {
            decimal round = 0M;
            // Blank text skips the parse and leaves round at 0, so clearing the box removes the
            // rounding.
            if (!string.IsNullOrEmpty(text.Trim()) && !decimal.TryParse(text.Trim(), out round))
            {
                return "抹零金额输入有误";
            }
            // Zero is allowed, and a negative amount gets the same message as unparseable text.
            if (round < 0M)
            {
                return "抹零金额输入有误";
            }
            Round = round;
            return null;
        }

        private void OnSubmitClick(object sender, EventArgs e)
        {
            string message = SetRound(tbRound.Text);
            if (message != null)
            {
                MessageBox.Show(message, "提示信息");
                tbRound.Focus();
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
            RegisterHotKey(Keys.None, Keys.Return, () => { OnSubmitClick(null, null); return true; });
            RegisterHotKey(Keys.None, Keys.Escape, () => { OnEscClick(null, null); return true; });
        }
    }
}
