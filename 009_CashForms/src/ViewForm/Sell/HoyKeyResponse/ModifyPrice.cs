/*
 * Dialog that edits a unit price, starting from the price passed to the constructor. Submit, by
 * button or Enter, hands the box text to SetPrice. When SetPrice returns null, Price has been
 * replaced and DialogResult becomes OK. Otherwise the message is shown and focus returns to the
 * box.
 */
using System;
using System.Windows.Forms;
using Cash.Forms.Common;

namespace Cash.Forms.ViewForm.Sell.HoyKeyResponse
{
    /// <summary>
    /// 修改单价（Alt+G）：显示行单价，确定后新单价在 Price 中。
    /// </summary>
    public partial class ModifyPrice : BlackBackForm
    {
        public decimal Price { get; private set; }

        public ModifyPrice(decimal price)
        {
            InitializeComponent();
            Price = price;
            // Shows two to six decimals, so 12.5 appears as 12.50.
            tbPrice.Text = price.ToString("0.00####");
        }

        /// <summary>
        /// Returns the message that refuses the text, or null when the text became Price.
        /// </summary>
        internal string SetPrice(string text)
        {
            decimal price;
            if (!decimal.TryParse(text.Trim(), out price))
            {
                // Empty or blank text also fails the parse and lands here.
                return "价格信息错误，请重新输入！";
            }
            // Zero is accepted; only negative prices are refused.
            if (price < 0M)
            {
                return "价格信息错误，药品价格不可以小于0请重新输入！";
            }
            Price = price;
            return null;
        }

        private void OnSubmitClick(object sender, EventArgs e)
        {
            string message = SetPrice(tbPrice.Text);
            if (message != null)
            {
                MessageBox.Show(message, "提示信息");
                // Price keeps its previous value, so the user can correct the text and submit
                // again.
                tbPrice.Focus();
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
