/*
 * Gives the flat Button a fixed grey palette. The constructor copies its colors from the static
 * Constance class, whose read-only properties hold Color values built once when the type loads.
 * Because Constance is internal, only code in this assembly can read those colors.
 */
using System.Drawing;

namespace com.ixbenex.controls {
    public class Button : System.Windows.Forms.Button {
        /// <summary>
        /// 构造函数
        /// </summary>
        public Button() {
            this.BackColor = Constance.BackColor;
            this.ForeColor = Constance.ForeColor;
            // The FlatAppearance border and pressed colors set below only show with the Flat style
            // set here.
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FlatAppearance.BorderColor = Constance.BorderColor;
            this.FlatAppearance.MouseDownBackColor = Constance.MouseDownBackColor;
        }

        /// <summary>
        /// Only calls the base, so control creation works exactly as in the inherited button.
        /// </summary>
        protected override void OnCreateControl() {
            base.OnCreateControl();
        }
    }

    /// <summary>
    /// Fields are set once at type load, and the properties have only getters, so callers can read
    /// the shared colors but never replace them.
    /// </summary>
    internal static class Constance {
        private static Color _backColor = Color.FromArgb(188, 188, 188);
        public static Color BackColor {
            get { return _backColor; }
        }

        private static Color _foreColor = Color.FromArgb(102, 102, 102);
        public static Color ForeColor {
            get { return _foreColor; }
        }

        private static Color _borderColor = Color.FromArgb(172, 172, 172);
        public static Color BorderColor {
            get { return _borderColor; }
        }

        private static Color _mouseDownBackColor = Color.FromArgb(170, 170, 170);
        public static Color MouseDownBackColor {
            get { return _mouseDownBackColor; }
        }

        private static Color _noneColor = Color.FromName("0");
        public static Color NoneColor {
            get { return _noneColor; }
        }
    }
}
