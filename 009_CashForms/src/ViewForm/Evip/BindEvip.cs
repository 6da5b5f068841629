/*
 * Links a store member to an e-member, in a direction set by BindType. With BindType 1 the user
 * searches e-members by card code or phone and sees the unbound ones converted to Member rows.
 * With BindType 2 the user pages through local members that have no e-member id. The record-taking
 * constructors fill the grid at once through Init, and Load then turns on message boxes. Every way
 * of choosing a row ends in SelectRow, which confirms, binds remotely and then locally, and closes
 * the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Cash.Core.Sales;
using Cash.Core.Vip;
using Cash.Entity;
using Cash.Forms.Common;
using Cash.Forms.UserControls;
using Cash.Support.Tools;

namespace Cash.Forms.ViewForm.Evip
{
    public partial class BindEvip : FormBase
    {
        /// <summary>
        /// EvipList keeps the raw results of the last e-member search; MemberList is what the grid
        /// shows in both modes.
        /// </summary>
        public List<IxbenexVip> EvipList;
        public List<Member> MemberList;
        /// <summary>
        /// One of these two ids is fixed by the constructor and the other is taken from the chosen
        /// row in SelectRow.
        /// </summary>
        private string _memberId;
        private string _evipId;
        /// <summary>
        /// Stays false until Load, so searches run from a constructor show no message boxes before
        /// the form is visible.
        /// </summary>
        private bool _isShow;
        public string Message { get; set; }

        public BindEvip()
        {
            InitializeComponent();

            dataView.AutoGenerateColumns = false;
            BindType = 1;
            _isShow = false;
            // Restores the column layout saved under "BindEvip"; it is saved again on closing.
            SetColumnStyle("BindEvip", dataView);
        }

        public BindEvip(int bindType)
            : this()
        {
            // Only sets the mode: no first search runs and no paging handler is attached.
            BindType = bindType;
        }

        /// <summary>
        /// The e-member is fixed and the user picks a local member.
        /// </summary>
        public BindEvip(IxbenexVip evip, string code = "")
            : this()
        {
            BindedEvip = evip;
            BindType = 2;
            tbCode.Text = code;
            _evipId = evip.evipInfo.id;
            Init();
        }

        /// <summary>
        /// The member is fixed and the user picks an e-member.
        /// </summary>
        public BindEvip(Member member, string code = "")
            : this()
        {
            BindType = 1;
            tbCode.Text = code;
            _memberId = member.Id.ToString();
            Init();
        }

        public string Input { get; set; }

        public int BindType { get; set; }

        public IxbenexVip BindedEvip { get; set; }

        private void Init()
        {
            if (BindType == 2)
            {
                OnFirstBindMemberData(1);
            }
            else
            {
                OnBindEvipData(1);
            }
            // Page changes after the first fill go through OnBindData.
            pagingTools1.PageNumChanged += OnBindData;
        }

        /// <summary>
        /// Only the first fill uses the phone lookup; later pages and searches use
        /// GetMemberForPaging. Rows that already have an EvipId are dropped after paging, so a page
        /// can hold fewer than 200 rows while the pager still shows the server counts.
        /// </summary>
        private void OnFirstBindMemberData(int pageNum)
        {
            string whereSql = " and isEvip=0 ";

            var pageMember = Singleton<VipService>.GetInstance().GetMemberByPhoneForPaging(tbCode.Text, 200, pageNum, whereSql);

            MemberList = pageMember.Data.Where(i => string.IsNullOrEmpty(i.EvipId)).ToList();

            pagingTools1.RefreshState(pageMember.PageCount, pageMember.DataCount, pageMember.PageSize, pageMember.PageIndex);

            dataView.DataSource = MemberList;
        }

        private void OnBindMemberData(int pageNum)
        {
            string whereSql = " and isEvip=0 ";

            var pageMember = Singleton<VipService>.GetInstance().GetMemberForPaging(tbCode.Text, 200, pageNum, whereSql);

            MemberList = pageMember.Data.Where(i => string.IsNullOrEmpty(i.EvipId)).ToList();

            pagingTools1.RefreshState(pageMember.PageCount, pageMember.DataCount, pageMember.PageSize, pageMember.PageIndex);

            dataView.DataSource = MemberList;
        }

        /// <summary>
        /// pageNum is unused, because all matches go on one page; for example, 3 matches give
        /// RefreshState(1, 3, 200, 1). E-members with bindingStatus 1 are left out.
        /// </summary>
        private void OnBindEvipData(int pageNum)
        {
            if (!string.IsNullOrEmpty(tbCode.Text.Trim()))
            {
                string msg;
                EvipList = EvipService.GetEvip(tbCode.Text, out msg).Where(i => i.bindingStatus != 1).ToList();
                MemberList = EvipList.Select(EvipService.EVip2Member).ToList();
                if (_isShow && !MemberList.Any())
                {
                    MessageBox.Show("没有找到e会员，请输入本店e会员卡号或者手机号查找!");
                }
            }
            else
            {
                EvipList = new List<IxbenexVip>();
                MemberList = new List<Member>();
                if (_isShow)
                {
                    MessageBox.Show("请输入本店e会员卡号或者手机号查找!");
                }
            }
            pagingTools1.RefreshState(1, MemberList.Count, 200, 1);

            dataView.DataSource = MemberList;
        }

        private void OnBindData(int pageNum)
        {
            if (BindType == 2)
            {
                OnBindMemberData(pageNum);
            }
            else
            {
                OnBindEvipData(pageNum);
            }
            // Puts focus on the grid so that Enter submits the selection.
            dataView.Focus();
        }

        private void OnCellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Submits the selected row, not the clicked cell, so a double-click on a header also
            // submits.
            OnSubmitClick(null, null);
        }

        private void OnEscClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void OnSubmitClick(object sender, EventArgs e)
        {
            if (dataView.SelectedRows.Count == 1)
            {
                var member = dataView.SelectedRows[0].DataBoundItem as Member;
                SelectRow(member);
            }
        }

        private void SelectRow(Member member)
        {
            if (member == null)
            {
                return;
            }

            // Nothing changes unless the user confirms.
            if (DialogResult.OK != MessageBox.Show("确定绑定此会员?", "提示", MessageBoxButtons.OKCancel))
            {
                return;
            }

            // Fills in the side of the pair that the constructor left open.
            if (BindType == 1)
            {
                _evipId = member.EvipId;
            }
            else
            {
                _memberId = member.Id.ToString();
            }

            string msg;
            // The local record is bound only after the remote bind succeeds. BindedEvip is then
            // reloaded and keeps its old value if the lookup returns nothing.
            if (EvipService.BindVip(_evipId, _memberId, out msg))
            {
                Singleton<VipService>.GetInstance().BindEvip(int.Parse(_memberId), _evipId, "");
                BindedEvip = EvipService.GetEvip(_evipId, out msg).FirstOrDefault() ?? BindedEvip;
                DialogResult = DialogResult.OK;
                Close();
                return;
            }

            // On failure the service message is shown and the dialog closes with Cancel, with no
            // retry.
            MessageBox.Show(msg, "绑定E会员错误");
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void OnSelClick(object sender, EventArgs e)
        {
            OnBindData(1);
        }

        private void OnRowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Numbers the rows from 1 in the row headers.
            e.Row.HeaderCell.Value = (e.Row.Index + 1).ToString();
        }

        protected override void InitHotKeys()
        {
            base.InitHotKeys();
            // Enter searches if the search button has focus and submits if the grid has focus;
            // otherwise it returns false.
            RegisterHotKey(Keys.None, Keys.Return, () =>
            {
                if (btSelect.Focused)
                {
                    OnSelClick(null, null);
                    return true;
                }
                if (dataView.Focused)
                {
                    OnSubmitClick(null, null);
                    return true;
                }
                return false;
            });
            RegisterHotKey(Keys.None, Keys.Escape, () =>
            {
                OnEscClick(null, null);
                return true;
            });
        }

        private void OnCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Reacts only to the button column, index 0, and ignores the header row, index -1.
            if (e.ColumnIndex != 0 || e.RowIndex < 0)
            {
                return;
            }
            var member = dataView.Rows[e.RowIndex].DataBoundItem as Member;
            SelectRow(member);
        }

        private void BindEvip_Load(object sender, EventArgs e)
        {
            _isShow = true;
            formHead1.Title = BindType == 1 ? "e会员卡绑定" : "会员卡绑定";
            // A caller-set Message replaces the title in the label.
            lMessage.Text = Message ?? formHead1.Title;
            // An empty member list causes one more search with a blank code.
            if (BindType == 2 && !MemberList.Any())
            {
                tbCode.Text = "";

                OnBindData(1);
            }
        }


        private void OnColumnChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Records that the user moved or resized a column.
            ColumnChanged = true;
        }

        private void BindEvip_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveColumnStyle("BindEvip", dataView);
        }
    }
}
