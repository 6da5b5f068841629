/*
 * Draws a panel with a solid border of configurable color and thickness on all four edges of its
 * client area, painted over the panel's normal painting.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Cash.Forms.UserControls
{
    public class FFPanel : Panel
    {
        private Color _borderColor = Color.Gray;
        private int _borderThickness = 1;

        public FFPanel()
        {
            // Without ResizeRedraw, resizing repaints only newly exposed areas and leaves old
            // border lines inside the panel.
            ResizeRedraw = true;
        }

        public BorderStyle BorderStyle { get; set; }

        [Browsable(true)]
        [Description("获取或设置边框的颜色")]
        [Category("显示")]
        public Color BorderColor
        {
            get => _borderColor;
            set
            {
                _borderColor = value;
                // Refresh repaints immediately so the new color shows without waiting for another
                // invalidation.
                Refresh();
            }
        }

        [Browsable(true)]
        [Description("获取或设置边框的粗细")]
        [Category("显示")]
        [DefaultValue(1)]
        public int BorderThickness
        {
            get => _borderThickness;
            set
            {
                _borderThickness = value;
                Refresh();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Uses the same color, thickness and solid style for the left, top, right and bottom
            // edges, all drawn inside ClientRectangle.
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, BorderColor,
                BorderThickness, ButtonBorderStyle.Solid, BorderColor,
                BorderThickness, ButtonBorderStyle.Solid, BorderColor, BorderThickness, ButtonBorderStyle.Solid,
                BorderColor, BorderThickness, ButtonBorderStyle.Solid);
        }
    }
}
