/*
 * Shows a scrollable list of coupon entries, with one CouponControl per item of DataSource, and
 * tracks a single selected entry. On load and on RePaint, each entry's Index is set to its list
 * position, the child controls are rebuilt, and each child's SelectEvent is wired to Select.
 * Select clears the previous entry's select flag, marks the new one, refreshes the children and
 * scrolls the chosen control into view. DoNext and DoPrev wrap around at either end of the list.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Cash.Forms.UserControls
{
    public partial class ListCouponControl : UserControl
    {
        public ListCouponControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The list of coupon entries the control renders. It must be assigned before the control
        /// loads, because the load handler reads it once to build the children.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public System.Collections.Generic.List<Entity.CouponInfo> DataSource { get; set; }

        public Entity.CouponInfo SelectedCoupon { get; set; }

        public CouponControl[] Items { get; set; }

        /// <summary>
        /// In design mode a one-item sample list replaces DataSource so the designer has a coupon
        /// to show.
        /// </summary>
        private void UserControl2_Load(object sender, EventArgs e)
        {
            Dock = DockStyle.None;
            SuspendLayout();
            if (DesignMode)
            {
                DataSource = new System.Collections.Generic.List<Entity.CouponInfo>()
                {
                    new Entity.CouponInfo(30)
                };
            }
            if (DataSource == null || DataSource.Count == 0) { return; }
            // Numbering entries by position lets Select, SelectIndex and Items share the same
            // index.
            for (int i = 0; i < DataSource.Count; i++)
            {
                DataSource[i].Index = i;
            }
            // If no entry is flagged, the first one is flagged, so First below finds a match and
            // SelectedCoupon is set.
            if (!DataSource.Any(i => i.select))
            {
                DataSource[0].select = true;
            }
            SelectedCoupon = DataSource.First(i => i.select);
            Items = DataSource.Select(i => new CouponControl(i)).ToArray();
            foreach (var item in Items)
            {
                // Removing before adding keeps Select from being attached twice to the same child.
                item.SelectEvent -= Select;
                item.SelectEvent += Select;
            }
            this.flowCoupons.Controls.Clear();
            this.flowCoupons.Controls.AddRange(Items);
            ResumeLayout(false);
        }

        /// <summary>
        /// 重绘
        /// </summary>
        public void RePaint()
        {
            SuspendLayout();
            for (int i = 0; i < DataSource.Count; i++)
            {
                DataSource[i].Index = i;
            }
            // The previous child controls are disposed before the new set is built. Unlike load,
            // this path leaves the select flags and SelectedCoupon as they were, and it needs a
            // non-null DataSource.
            if (Items != null)
            {
                foreach (var old in Items)
                {
                    old.Dispose();
                }
            }
            Items = DataSource.Select(i => new CouponControl(i)).ToArray();
            foreach (var item in Items)
            {
                item.SelectEvent -= Select;
                item.SelectEvent += Select;
            }
            this.flowCoupons.Controls.Clear();
            this.flowCoupons.Controls.AddRange(Items);
            ResumeLayout(false);
        }

        public override void Refresh()
        {
            // Each CouponControl child is refreshed before the control itself.
            foreach (var item in this.flowCoupons.Controls.Cast<Control>().Where(i => i is CouponControl))
            {
                (item as CouponControl).Refresh();
            }
            base.Refresh();
        }

        /// <summary>
        /// 当前索引
        /// </summary>
        public int SelectIndex()
        {
            // Gives the selected entry's Index, or 0 when nothing is selected.
            return SelectedCoupon?.Index ?? 0;
        }

        /// <summary>
        /// 设置选中
        /// </summary>
        public void Select(int index)
        {
            // Asking for the index that is already selected does nothing. With no selection, index
            // 0 counts as already selected.
            if (SelectIndex() == index)
            {
                return;
            }
            if (SelectedCoupon != null)
            {
                SelectedCoupon.select = false;
            }
            // The index has to be valid for both DataSource and Items, which have the same length
            // after load or RePaint.
            DataSource[index].select = true;
            this.SelectedCoupon = DataSource[index];
            Refresh();
            flowCoupons.ScrollControlIntoView(Items[index]);
        }

        /// <summary>
        /// 选中最后一个
        /// </summary>
        public void SelectLast()
        {
            this.Select(this.DataSource.Count - 1);
        }

        /// <summary>
        /// 选中下一个
        /// </summary>
        public void DoNext()
        {
            var index = SelectIndex();
            // With 3 entries at index 2, the sum 2+1 >= 3, so the selection wraps to 0.
            if (index + 1 >= this.DataSource.Count)
            {
                this.Select(0);
                return;
            }
            this.Select(index + 1);
        }

        /// <summary>
        /// 选中上一个
        /// </summary>
        public void DoPrev()
        {
            var index = SelectIndex();
            // From index 0 with 3 entries, the selection wraps to index 2.
            if (index <= 0)
            {
                this.Select(this.DataSource.Count - 1);
                return;
            }
            this.Select(index - 1);
        }

        private void ListCouponControl_Click(object sender, EventArgs e)
        {
        }
    }
}
