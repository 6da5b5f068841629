/*
 * Paging toolbar that shows record totals and lets the user ask for another page. The owner pushes
 * state through RefreshState, which fills the info label and the page box and stores each
 * navigation button's target page in its Tag. Button clicks and Enter in the page box raise
 * PageNumChanged with the requested page but change no state. The owner must call RefreshState
 * again to show the new page.
 */
using System;
using System.Windows.Forms;

namespace Cash.Forms.UserControls
{
    /// <summary>
    /// 通用分页导航工具条
    /// </summary>
    public partial class PagingTools : UserControl
    {
        private int _pageCount;
        private int _pageSize;
        private int _pageNum;
        private int _count;

        public int PageCount => _pageCount;

        public int Count => _count;

        public int PageSize => _pageSize;

        public int PageNum => _pageNum;

        public PagingTools()
        {
            InitializeComponent();
        }

        public event Action<int> PageNumChanged;

        /// <summary>
        /// 刷新状态信息
        /// </summary>
        public void RefreshState(int pageCount, int count, int pageSize, int pageNum)
        {
            this._pageCount = pageCount;
            this._pageSize = pageSize;
            this._count = count;
            this._pageNum = pageNum;
            // The label's Tag holds the format pattern, which is filled with count, page size and
            // page count in that order.
            lbl_Info.Text = string.Format(lbl_Info.Tag.ToString(), Count, PageSize, PageCount);
            txt_PageNum.Text = string.Format("{0}", PageNum);
            btn_HeadPage.Enabled = btn_PreviousPage.Enabled = btn_NextPage.Enabled = btn_TailPage.Enabled = true;
            // On page 1 or below, first and previous are disabled. On the last page, next and last
            // are disabled. With a single page, all four buttons are off.
            if (PageNum <= 1)
            {
                btn_HeadPage.Enabled = btn_PreviousPage.Enabled = false;
            }
            if (PageNum == PageCount)
            {
                btn_NextPage.Enabled = btn_TailPage.Enabled = false;
            }
            this.btn_HeadPage.Tag = 1;
            // Target pages are clamped. On page 1, previous stays 1, and on page 5 of 5, next
            // stays 5.
            this.btn_PreviousPage.Tag = PageNum <= 1 ? 1 : PageNum - 1;
            this.btn_TailPage.Tag = PageCount;
            this.btn_NextPage.Tag = pageNum == PageCount ? PageCount : PageNum + 1;
        }

        protected virtual void OnPageNumChanged(int obj)
        {
            PageNumChanged?.Invoke(obj);
        }

        private void OnPageNumKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                var pageNum = (int)txt_PageNum.Value;
                // Non-positive page numbers are ignored. Numbers above PageCount are passed on
                // unchanged.
                if (pageNum <= 0)
                {
                    return;
                }
                OnPageNumChanged(pageNum);
            }
        }

        private void OnNavigationClick(object sender, EventArgs e)
        {
            // The sender's Tag is the target page stored by RefreshState.
            var pageNum = Convert.ToInt32((sender as Control).Tag);
            OnPageNumChanged(pageNum);
        }
    }
}
