/*
 * Holds one control's placeholder settings for a Cuer and shows them as an expandable object in
 * the property grid. Setting Text reapplies the cue at once through Manager.ApplyCue, but only
 * after both Manager and Control are assigned; before that, the text is only stored.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Cash.Forms.UserControls
{
    /// <summary>
    /// Cuer 为一个控件登记的占位符。
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class CueInfo
    {
        private string _text;

        /// <summary>
        /// 占位符文字，改动后立即重新应用。
        /// </summary>
        [DefaultValue(null)]
        public string Text
        {
            get => _text;
            set
            {
                _text = value;
                if (Manager != null && Control != null)
                {
                    Manager.ApplyCue(this);
                }
            }
        }

        /// <summary>
        /// 获得焦点时隐藏占位符。
        /// </summary>
        [DefaultValue(false)]
        public bool HideOnFocus { get; set; }

        [Browsable(false)]
        public Control Control { get; set; }

        [Browsable(false)]
        public Cuer Manager { get; set; }
    }
}
