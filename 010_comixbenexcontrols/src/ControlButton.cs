/*
 * Defines the small flat, right-docked button that TitleBar uses for its minimize, maximize and
 * close buttons. Its look comes only from its background image, because its text is always empty.
 */
using System.Drawing;

namespace com.ixbenex.controls
{
    /// <summary>
    /// ControlBox控制按钮
    /// </summary>
    internal class ControlButton : System.Windows.Forms.Button
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ControlButton()
        {
            this.Size = new Size(30, 30);
            this.Dock = System.Windows.Forms.DockStyle.Right;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            // Border, pressed and hover colors all share Constance.NoneColor, so these states
            // never switch the button to a different color.
            this.FlatAppearance.BorderColor = Constance.NoneColor;
            this.FlatAppearance.MouseDownBackColor = Constance.NoneColor;
            this.FlatAppearance.MouseOverBackColor = Constance.NoneColor;
            // None draws the image at its own size from the top-left corner, without scaling it.
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
        }

        /// <summary>
        /// The getter always returns "" and the setter stores "", so any assigned text is dropped
        /// and never drawn over the image.
        /// </summary>
        public override string Text {
            get {
                return "";
            }
            set {
                base.Text = "";
            }
        }
    }
}
