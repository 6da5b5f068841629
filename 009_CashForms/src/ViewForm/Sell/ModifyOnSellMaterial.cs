using System;
using System.Windows.Forms;
using Cash.Core.Sales;
using Cash.Entity;
using Cash.Forms.Common;

namespace Cash.Forms.ViewForm.Sell
{
    /// <summary>
    /// 修改商品（双击行 / Alt+C）：改所选行的数量，确定后重算单据。
    /// </summary>
    public partial class ModifyOnSellMaterial : BlackBackForm
    {
        private readonly SalesItem _item;

        public ModifyOnSellMaterial(SalesItem item)
        {
            InitializeComponent();
            _item = item;
            lInfo.Text = string.Format("{0}  {1}\r\n批号：{2}  单价：{3}", item.MatName, item.Spec, item.BatchNum, item.Price.ToString("0.00##"));
            tbAmount.Text = item.Amount.ToString("0.####");
        }

        /// <summary>
        /// The amount rules of the sales screen, then the batch stock test over the whole order.
        /// A refused amount leaves the line as it was. Returns the refusal, or null when the line
        /// was changed and the order recalculated.
        /// </summary>
        internal string SetAmount(string text)
        {
            decimal amount;
            if (string.IsNullOrEmpty(text.Trim()))
            {
                return "药品数量不能为空！";
            }
            if (!decimal.TryParse(text.Trim(), out amount))
            {
                return "药品数据输入不正确！";
            }
            if (amount <= 0M)
            {
                return "药品数量必须大于0！";
            }
            decimal old = _item.Amount;
            _item.Amount = amount;
            // TestSalesItemAmount shows its own message when the batch stock is short.
            if (!SalesService.TestSalesItemAmount(_item))
            {
                _item.Amount = old;
                return "";
            }
            SalesService.SaveChanges(true);
            return null;
        }

        private void OnSubmitClick(object sender, EventArgs e)
        {
            string message = SetAmount(tbAmount.Text);
            if (message != null)
            {
                if (message.Length > 0)
                {
                    MessageBox.Show(message, "提示信息");
                }
                tbAmount.Focus();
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
