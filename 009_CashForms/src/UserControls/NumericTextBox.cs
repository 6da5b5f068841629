/*
 * Filters typed characters so the text stays a number within the configured lengths. Value parses
 * the text with invariant culture and returns 0 when it is empty or cannot be parsed.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Cash.Forms.UserControls
{
    /// <summary>
    /// 只能输入数字的文本框：IsDecimal 时允许一个小数点，整数部分最多 IntLength 位，小数最多 DecimalDigits 位。
    /// </summary>
    public class NumericTextBox : TextBox
    {
        [DefaultValue(true)]
        public bool IsDecimal { get; set; } = true;

        [DefaultValue(2)]
        public int DecimalDigits { get; set; } = 2;

        [DefaultValue(9)]
        public int IntLength { get; set; } = 9;

        /// <summary>
        /// 当前数值，空或无法解析时为 0。
        /// </summary>
        [Browsable(false)]
        public decimal Value => decimal.TryParse(Text, NumberStyles.Number, CultureInfo.InvariantCulture, out var v) ? v : 0m;

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // Control characters such as Backspace pass through unchecked, as does any key a
            // handler has already taken.
            if (e.Handled || char.IsControl(e.KeyChar))
            {
                return;
            }
            if (!char.IsDigit(e.KeyChar) && !(IsDecimal && e.KeyChar == '.'))
            {
                e.Handled = true;
                return;
            }
            // Tests the text as it would read after the keystroke replaces the selection. With
            // "12.3" and the caret at the end, typing 4 tests "12.34", which passes with
            // DecimalDigits 2; typing 5 next tests "12.345" and is rejected.
            var text = Text.Remove(SelectionStart, SelectionLength).Insert(SelectionStart, e.KeyChar.ToString());
            e.Handled = !IsValid(text);
        }

        private bool IsValid(string text)
        {
            var parts = text.Split('.');
            // A second dot or an integer part longer than IntLength is rejected. A leading dot
            // leaves an empty integer part, which passes.
            if (parts.Length > 2 || parts[0].Length > IntLength)
            {
                return false;
            }
            return parts.Length == 1 || (IsDecimal && parts[1].Length <= DecimalDigits);
        }
    }
}
