/*
 * Button whose IsConfirm flag hides the focus rectangle. ShowFocusCues is true only when IsConfirm
 * is false and the base button would show cues.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Cash.Forms.UserControls
{
    /// <summary>
    /// 对话框按钮。IsConfirm 为 true 时按钮不显示焦点框，回车/Esc 由窗体的快捷键处理。
    /// </summary>
    public class CustomButton : Button
    {
        [Browsable(true)]
        [Description("确认类按钮（不显示焦点框）")]
        [Category("行为")]
        [DefaultValue(false)]
        public bool IsConfirm { get; set; }

        protected override bool ShowFocusCues => !IsConfirm && base.ShowFocusCues;
    }
}
