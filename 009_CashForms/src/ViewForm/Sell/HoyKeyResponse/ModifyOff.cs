/*
 * Dialog that edits one discount rate, either for a sales line or for the whole order, as the
 * constructor flag chooses. The flag sets the title and label and picks the range that SetOff
 * enforces. Submit, by button or Enter, passes the box text to SetOff. Only a null result replaces
 * Off and sets DialogResult to OK, so a caller that reads Off after OK gets a checked value. A
 * refusal or Cancel leaves Off as it was.
 */
using System;
using System.Windows.Forms;
using Cash.Forms.Common;

namespace Cash.Forms.ViewForm.Sell.HoyKeyResponse
{
    /// <summary>
    /// 修改行折扣（Alt+Q，isLine）或整单折扣（Alt+D）：确定后新折扣在 Off 中。
    /// </summary>
    public partial class ModifyOff : BlackBackForm
    {
        /// <summary>
        /// Fixed at construction; it decides both the captions and which range SetOff applies.
        /// </summary>
        private readonly bool _isLine;

        public decimal Off { get; private set; }

        public ModifyOff(bool isLine, decimal off)
        {
            InitializeComponent();
            _isLine = isLine;
            Off = off;
            formHead1.Title = isLine ? "    修改行折扣" : "    修改整单折扣";
            label1.Text = isLine ? "行折扣：" : "整单折扣：";
            // Shows two to four decimals, so 0.9 appears as 0.90 and 0.8765 stays 0.8765.
            tbOff.Text = off.ToString("0.00##");
        }

        /// <summary>
        /// The same ranges as the sales screen: a line discount in (0, 1], an order discount in
        /// (0.1, 1]. Returns the refusal, or null when the text became Off.
        /// </summary>
        internal string SetOff(string text)
        {
            decimal off;
            if (!decimal.TryParse(text.Trim(), out off))
            {
                return _isLine ? "行折扣输入有误，请重新输入！" : "整单折扣输入有误，请重新输入！";
            }
            if (_isLine && (off <= 0M || off > 1M))
            {
                return "行折扣率必须大于0小于等于1!";
            }
            // The order range is stricter at the bottom: 0.1 is refused while 0.15 passes, and
            // both ranges accept exactly 1.
            if (!_isLine && (off <= 0.1M || off > 1M))
            {
                return "整单折扣值只能为大于0.1且小于等于1的数！";
            }
            // Off changes only after the parse and the range check have both passed.
            Off = off;
            return null;
        }

        private void OnSubmitClick(object sender, EventArgs e)
        {
            string message = SetOff(tbOff.Text);
            if (message != null)
            {
                MessageBox.Show(message, "提示信息");
                tbOff.Focus();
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
            // Enter and Escape go through the same handlers as the buttons; the handlers ignore
            // the null sender and args.
            RegisterHotKey(Keys.None, Keys.Return, () => { OnSubmitClick(null, null); return true; });
            RegisterHotKey(Keys.None, Keys.Escape, () => { OnEscClick(null, null); return true; });
        }
    }
}
