/*
 * Looks up members by the typed card number, name or phone through VipService's paged member query
 * and binds the result to the grid for display only. A protected constructor flag rebinds the
 * fourth column to the stored-value balance for the derived query form. When the current order
 * already has a member, that member's card code is filled in and queried as soon as the form
 * opens. Enter runs the query again and Escape cancels the dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cash.Core.Sales;
using Cash.Core.Vip;
using Cash.Entity;
using Cash.Forms.Common;
using Cash.Support.Tools;

namespace Cash.Forms.ViewForm.Sell.HoyKeyResponse
{
    /// <summary>
    /// 会员积分查询（F2）：按卡号、姓名或手机号查出会员及其积分，只做显示。
    /// </summary>
    public partial class VipCreditSelect : BlackBackForm
    {
        /// <summary>
        /// Builds the points view: the fourth column keeps its designer binding.
        /// </summary>
        public VipCreditSelect()
            : this(false)
        {
        }

        /// <summary>
        /// The stored-value query (VipValueSlect) is this form with the balance column.
        /// </summary>
        protected VipCreditSelect(bool isValue)
        {
            InitializeComponent();
            // The column is relabelled before the query below runs, so an opening query already
            // shows the balance.
            if (isValue)
            {
                Text = "会员储值查询";
                formHead1.Title = "    会员储值查询";
                Column4.DataPropertyName = "Value";
                Column4.HeaderText = "储值余额";
            }
            // The order's member, when there is one, is shown at once.
            if (SalesService.CurrentOrder.Member != null)
            {
                tbCode.Text = SalesService.CurrentOrder.Member.CardCode;
                Query();
            }
        }

        /// <summary>
        /// Returns null without querying when the box is empty. Otherwise it returns the list
        /// found, which may be empty. The paging arguments are fixed, so only one page of results
        /// is fetched.
        /// </summary>
        internal List<Member> Query()
        {
            // Text made only of spaces counts as empty.
            if (string.IsNullOrEmpty(tbCode.Text.Trim()))
            {
                MessageBox.Show("请输入会员卡号、姓名或手机号！", "提示信息");
                return null;
            }
            List<Member> members = Singleton<VipService>.GetInstance().GetMemberForPaging(tbCode.Text.Trim(), 200, 1).Data;
            // The grid is rebound even to an empty list, so earlier results are cleared before the
            // notice appears.
            dataView.DataSource = members;
            if (members.Count == 0)
            {
                MessageBox.Show("没有找到会员！", "提示信息");
            }
            return members;
        }

        private void OnSubmitClick(object sender, EventArgs e)
        {
            Query();
        }

        private void OnEscClick(object sender, EventArgs e)
        {
            // Setting DialogResult closes the dialog when it is shown modally.
            DialogResult = DialogResult.Cancel;
        }

        protected override void InitHotKeys()
        {
            base.InitHotKeys();
            // Enter runs the query again rather than closing the form.
            RegisterHotKey(Keys.None, Keys.Return, () => { Query(); return true; });
            RegisterHotKey(Keys.None, Keys.Escape, () => { OnEscClick(null, null); return true; });
        }
    }
}
