/*
 * Draws one coupon card and reports clicks through SelectEvent using the coupon's Index. The
 * control never changes the select flag itself; the owner updates CouponInfo.select and calls
 * Refresh, which invalidates and repaints so the border switches between a 2-pixel red frame and a
 * 1-pixel grey one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Cash.Entity;

namespace Cash.Forms.UserControls
{
    /// <summary>
    /// 一张电子优惠券；点击时以券的 Index 引发 SelectEvent，选中的券以红框显示。
    /// </summary>
    public class CouponControl : UserControl
    {
        private readonly CouponInfo _coupon;

        public event Action<int> SelectEvent;

        public CouponControl(CouponInfo coupon)
        {
            _coupon = coupon;
            // With UserPaint and double buffering, OnPaint does all of the drawing without
            // flicker.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
            Size = new Size(160, 80);
            Margin = new Padding(6);
            BackColor = Color.White;
            Font = new Font("微软雅黑", 12F, GraphicsUnit.Pixel);
            Cursor = Cursors.Hand;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Passes the Index rather than the control, so a listener can match the click back to
            // its coupon data.
            SelectEvent?.Invoke(_coupon.Index);
        }

        public override void Refresh()
        {
            Invalidate();
            base.Refresh();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            var red = Color.FromArgb(239, 83, 78);
            using (var pen = new Pen(_coupon.select ? red : Color.Gainsboro, _coupon.select ? 2 : 1))
            {
                // Starting at (1,1) with Width - 3 and Height - 3 keeps the frame inside the
                // client area, leaving room for the 2-pixel pen.
                g.DrawRectangle(pen, 1, 1, Width - 3, Height - 3);
            }
            // CouponType 2 is shown as a discount rate, so Value 8.5 prints "8.5折"; any other type
            // prints an amount, for example "￥10".
            var value = _coupon.CouponType == 2 ? $"{_coupon.Value:0.##}折" : $"￥{_coupon.Value:0.##}";
            using (var big = new Font(Font.FontFamily, 22F, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                TextRenderer.DrawText(g, value, big, new Rectangle(0, 6, Width, 32), red, TextFormatFlags.HorizontalCenter);
            }
            // A BaseLine of 0 or less means there is no spending threshold.
            var line1 = _coupon.BaseLine > 0 ? $"满{_coupon.BaseLine:0.##}元可用" : "无门槛";
            var line2 = _coupon.IsHasVali ? $"有效期至{_coupon.Validate:yyyy-MM-dd}" : "长期有效";
            TextRenderer.DrawText(g, line1, Font, new Rectangle(0, 40, Width, 16), Color.FromArgb(51, 51, 51), TextFormatFlags.HorizontalCenter);
            TextRenderer.DrawText(g, line2, Font, new Rectangle(0, 58, Width, 16), Color.Gray, TextFormatFlags.HorizontalCenter);
        }
    }
}
