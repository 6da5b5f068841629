/*
 * Member picker with two sources. If the constructor receives a list of e-members, Query converts
 * each one with EvipService.EVip2Member and ignores the typed text. If the list is null, Query
 * asks VipService for the first page of members matching the trimmed text. The chosen row becomes
 * SelMember through OnSubmitClick, reached from the confirm button, a double-click on a data row,
 * or Enter outside the code box. Enter inside the box re-runs Query and moves focus to the grid,
 * and Escape or the cancel button returns Cancel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Cash.Core.Sales;
using Cash.Core.Vip;
using Cash.Entity;
using Cash.Forms.Common;
using Cash.Support.Tools;

namespace Cash.Forms.ViewForm
{
    /// <summary>
    /// 选择会员：传入e会员列表时从中选（e会员转成会员显示），否则按卡号、姓名或手机号查本店会员。
    /// 确定后所选会员在 SelMember 中。
    /// </summary>
    public partial class VipSelect : BlackBackForm
    {
        /// <summary>
        /// Null selects the local search; any non-null list, even an empty one, is shown in its
        /// place.
        /// </summary>
        private readonly List<IxbenexVip> _evips;

        public Member SelMember { get; private set; }

        public VipSelect(string input, List<IxbenexVip> evips)
        {
            InitializeComponent();
            _evips = evips;
            tbCode.Text = input;
            Query();
        }

        internal List<Member> Query()
        {
            List<Member> members = _evips != null
                ? _evips.Select(EvipService.EVip2Member).ToList()
                : Singleton<VipService>.GetInstance().GetMemberForPaging(tbCode.Text.Trim(), 200, 1).Data;
            dataView.DataSource = members;
            return members;
        }

        private void OnSubmitClick(object sender, EventArgs e)
        {
            // A null CurrentRow, or a row not bound to a Member, shows the prompt and keeps the
            // dialog open.
            Member member = dataView.CurrentRow?.DataBoundItem as Member;
            if (member == null)
            {
                MessageBox.Show("请选择会员！", "提示信息");
                return;
            }
            SelMember = member;
            DialogResult = DialogResult.OK;
        }

        private void OnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 on the header row, which must not confirm.
            if (e.RowIndex >= 0)
            {
                OnSubmitClick(null, null);
            }
        }

        private void OnEscClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        protected override void InitHotKeys()
        {
            base.InitHotKeys();
            RegisterHotKey(Keys.None, Keys.Return, () =>
            {
                if (tbCode.Focused)
                {
                    Query();
                    dataView.Focus();
                }
                else
                {
                    OnSubmitClick(null, null);
                }
                return true;
            });
            RegisterHotKey(Keys.None, Keys.Escape, () => { OnEscClick(null, null); return true; });
        }
    }
}
