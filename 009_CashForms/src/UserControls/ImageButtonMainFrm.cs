/*
 * Custom-drawn tile button with an optional icon, a caption below it and a small hot-key hint in
 * the top-right corner. Mouse enter and leave set _hover and invalidate. OnPaint reads _hover to
 * colour both the border and the caption. Most appearance setters also invalidate, so a change
 * shows on the next paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Cash.Forms.UserControls
{
    /// <summary>
    /// 主界面功能按钮：上方图标，下方名称，右上角快捷键。鼠标滑过时名称变为 MouseHoverToolColor。
    /// </summary>
    public class ImageButtonMainFrm : UserControl
    {
        private string _content = "";
        private string _hotKey = "";
        private Image _iconImage;
        private Color _mouseLeaveTextColor = Color.Empty;
        private bool _hover;

        public ImageButtonMainFrm()
        {
            // ResizeRedraw is needed because every position in OnPaint is computed from Width and
            // Height.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            Cursor = Cursors.Hand;
        }

        [Browsable(true)]
        [Description("按钮文字")]
        [Category("外观")]
        [DefaultValue("")]
        public string Content
        {
            get => _content;
            // Null is stored as empty, so OnPaint never receives a null caption.
            set { _content = value ?? ""; Invalidate(); }
        }

        [Browsable(true)]
        [Description("快捷键提示")]
        [Category("外观")]
        [DefaultValue("")]
        public string HotKey
        {
            get => _hotKey;
            // Null becomes empty, so the HotKey.Length check in OnPaint cannot fail.
            set { _hotKey = value ?? ""; Invalidate(); }
        }

        [Browsable(true)]
        [Description("图标")]
        [Category("外观")]
        [DefaultValue(null)]
        public Image IconImage
        {
            get => _iconImage;
            set { _iconImage = value; Invalidate(); }
        }

        [Browsable(true)]
        [Description("文本字体")]
        [Category("外观")]
        public Font IconFont
        {
            // IconFont is another name for Font: setting either changes the caption font and the
            // family used for the hot-key hint.
            get => Font;
            set => Font = value;
        }

        /// <summary>
        /// Read only while painting; setting it does not invalidate, so a new colour appears on the
        /// next repaint.
        /// </summary>
        [Browsable(true)]
        [Description("鼠标滑过字体颜色")]
        [Category("外观")]
        public Color MouseHoverToolColor { get; set; } = Color.FromArgb(238, 83, 78);

        /// <summary>
        /// 鼠标离开字体颜色；Empty 时用 ForeColor。
        /// </summary>
        [Browsable(true)]
        [Description("鼠标离开字体颜色")]
        [Category("外观")]
        public Color MouseLeaveTextColor
        {
            get => _mouseLeaveTextColor;
            set { _mouseLeaveTextColor = value; Invalidate(); }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            _hover = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _hover = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            // Caption colour is chosen in order: the hover colour, then MouseLeaveTextColor, then
            // ForeColor when MouseLeaveTextColor is Empty.
            var textColor = _hover ? MouseHoverToolColor : (MouseLeaveTextColor.IsEmpty ? ForeColor : MouseLeaveTextColor);
            using (var pen = new Pen(_hover ? MouseHoverToolColor : Color.FromArgb(229, 229, 229)))
            {
                // Width - 1 and Height - 1 keep the 1-pixel border inside the client area.
                g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
            var textTop = 0;
            if (IconImage != null)
            {
                // The icon is drawn square, with its side capped at half the control height and
                // its width ignored. A 32-pixel-high image in an 80-pixel button draws at 32x32;
                // in a 50-pixel button it shrinks to 25x25.
                var size = Math.Min(IconImage.Height, Height / 2);
                g.DrawImage(IconImage, new Rectangle((Width - size) / 2, 8, size, size));
                // The caption area starts 8 pixels below the icon's top edge plus its size. With a
                // 32-pixel icon, the caption is centred in the space from y=40 to the bottom.
                textTop = 8 + size;
            }
            TextRenderer.DrawText(g, Content, Font, new Rectangle(0, textTop, Width, Height - textTop), textColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            if (HotKey.Length > 0)
            {
                // The hint uses a 10-pixel font in the caption's family. The font is created and
                // disposed on each paint.
                using (var hotKeyFont = new Font(Font.FontFamily, 10F, GraphicsUnit.Pixel))
                {
                    TextRenderer.DrawText(g, HotKey, hotKeyFont, new Rectangle(0, 2, Width - 4, 14), Color.Gray,
                        TextFormatFlags.Right | TextFormatFlags.Top);
                }
            }
        }
    }
}
