/*
 * Shows grey placeholder (cue banner) text inside TextBox and ComboBox controls by sending the
 * Win32 EM_SETCUEBANNER message to each control's edit window. As a designer extender it attaches
 * a Cue property to supported controls. SetCue registers a CueInfo in a per-control dictionary,
 * links the CueInfo back to the control and to this component, and applies it at once. The message
 * needs a window handle, so a cue set before the handle exists is applied later from the
 * HandleCreated event, and the entry is dropped when the control is disposed. Changing Enabled
 * reapplies every registered cue and blanks the text when turned off.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;
using System.ComponentModel;

namespace Cash.Forms.UserControls
{
    /// <summary>
    /// Lets the Windows Forms designer show a Cue property on each control that CanExtend accepts;
    /// the property is read and written through GetCue and SetCue.
    /// </summary>
    [ProvideProperty("Cue", typeof(Control))]
    public class Cuer : Component, IExtenderProvider
    {
        /// <summary>
        /// 获取或设置一个值，指示文本框是否显示占位符
        /// </summary>
        private bool _enabled = true;
        /// <summary>
        /// Only a real change does any work. Turning it off sends empty text to every registered
        /// control, and turning it back on resends each stored Text. In design mode the text stays
        /// visible either way, as ApplyCue shows.
        /// </summary>
        [DefaultValue(true)]
        [Description("Enable or disable cue function.")]
        [Category("Behavior")]
        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                if (_enabled != value)
                {
                    _enabled = value;
                    // The loop iterates under the same lock that AddCue and RemoveCue take, so
                    // entries are not added or removed while it runs.
                    lock (_dict)
                    {
                        foreach (CueInfo cue in _dict.Values)
                        {
                            this.ApplyCue(cue);
                        }

                    }
                }
            }

        }
        #region AddCue
        /// <summary>
        /// 添加占位符。
        /// </summary>
        /// <param name="control">待加控件。</param>
        /// <param name="cue">占位符提示文字。</param>
        public void SetCue(Control control, CueInfo cue)
        {
            // Throws NotSupportedException for a control that is not a TextBox or ComboBox, before
            // any state is touched.
            ValidateControl(control);

            // Any earlier entry is removed first. Calling SetCue twice for the same control
            // therefore replaces the cue instead of making Dictionary.Add throw on a duplicate
            // key, and passing null just leaves the control with no registered cue.
            this.RemoveCue(control);

            if (cue != null)
            {
                this.AddCue(control, cue);

                // If the handle doesn't exist yet, ApplyCue returns false here, and the
                // HandleCreated subscription applies the cue later.
                ApplyCue(cue);
            }
        }

        /// <summary>
        /// 移除占位符。
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        bool RemoveCue(Control control)
        {
            CueInfo cueInfo;
            lock (_dict)
            {
                if (_dict.TryGetValue(control, out cueInfo))
                {
                    _dict.Remove(control);

                    // Clears the back-references so the detached CueInfo no longer points to this
                    // component or to the control.
                    cueInfo.Manager = null;
                    cueInfo.Control = null;

                    // Removing a newly created delegate works because delegates compare equal by
                    // target and method; this undoes the subscriptions made in AddCue.
                    control.HandleCreated -= new EventHandler(control_HandleCreated);
                    control.Disposed -= new EventHandler(control_Disposed);

                    // Returns true only when an entry existed; false means the control had no cue.
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 检测当前控件是否支持。
        /// </summary>
        /// <param name="control"></param>
        static void ValidateControl(Control control)
        {
            if (!Cuer.IsSupported(control))
            {
                throw new NotSupportedException(
                    "Control type " + control.GetType() + " is not supported yet.");
            }
        }


        /// <summary>
        /// Maps each extended control to its cue. AddCue and RemoveCue change it only while holding
        /// a lock on this dictionary.
        /// </summary>
        private Dictionary<Control, CueInfo> _dict = new Dictionary<Control, CueInfo>();

        /// <summary>
        /// 获取占位符。
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public CueInfo GetCue(Control control)
        {
            CueInfo Result;
            // Returns null when the control has no registered cue.
            if (_dict.TryGetValue(control, out Result))
            {
                return Result;
            }

            return null;
        }
        #endregion

        /// <summary>
        /// 方法 AddCue
        /// </summary>
        /// <param name="control">控件</param>
        /// <param name="cue">占位符信息</param>
        private void AddCue(Control control, CueInfo cue)
        {
            ValidateControl(control);

            lock (_dict)
            {
                // SetCue is the only caller and always runs RemoveCue first, so a control never
                // holds two subscriptions to these handlers.
                control.HandleCreated += new EventHandler(control_HandleCreated);
                control.Disposed += new EventHandler(control_Disposed);

                cue.Control = control;
                cue.Manager = this;

                _dict.Add(control, cue);
            }
        }

        void control_Disposed(object sender, EventArgs e)
        {
            // Unregisters the control when it is disposed so the dictionary does not keep holding
            // it.
            this.RemoveCue((System.Windows.Forms.Control)sender);
        }

        void control_HandleCreated(object sender, EventArgs e)
        {
            // A control can get a new handle more than once, so the banner is reapplied each time
            // a handle is created.
            CueInfo cue = this.GetCue((Control)sender);

            if (cue != null)
            {
                this.ApplyCue(cue);
            }
        }

        #region Control Support

        /// <summary>
        /// 执行一个命令用来判断控件能否被支持
        /// </summary>
        /// <param name="control">控件</param>
        /// <returns></returns>
        public static bool IsSupported(Control control)
        {
            if (control != null)
            {
                // Only these two types are accepted; null and every other control return false.
                if (control is TextBox || control is ComboBox)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 执行一个命令用来实现占位符功能
        /// </summary>
        /// <param name="cueInfo">占位符实体类 CueInfo</param>
        /// <returns></returns>
        internal bool ApplyCue(CueInfo cueInfo)
        {
            // Zero means there is no handle yet, the platform is not Windows NT, or a ComboBox has
            // no child window of class EDIT.
            IntPtr controlHandle = GetHandle(cueInfo.Control);

            if (controlHandle != IntPtr.Zero)
            {
                string text;
                // With wParam 1 the banner stays visible while the control has focus; with 0 it
                // disappears when focus arrives, which matches HideOnFocus.
                IntPtr wparam = (IntPtr)(cueInfo.HideOnFocus ? 0 : 1);

                // When disabled outside the designer, sending an empty string clears a banner that
                // is already shown.
                if (_enabled || this.DesignMode)
                {
                    text = cueInfo.Text;
                }
                else
                {
                    text = string.Empty;
                }

                // SendMessage returns nonzero when the control accepted the banner, so the result
                // is true only on success.
                return SendMessage(controlHandle, EM_SETCUEBANNER, wparam, text) != IntPtr.Zero;
            }
            return false;
        }

        /// <summary>
        /// 方法 GetHandle
        /// </summary>
        /// <param name="control">控件</param>
        /// <returns></returns>
        static IntPtr GetHandle(Control control)
        {
            if (!control.IsHandleCreated || Environment.OSVersion.Platform != PlatformID.Win32NT) // cue banners are user32 (Windows) edit controls
            {
                return IntPtr.Zero;
            }

            //
            // EnumChildWindows is needed for ComboBox as it's a collection of controls.
            // TextBox doesn't need to be enumerated.
            //
            if (control is TextBox)
            {
                // A TextBox handle is itself the edit window, so it receives the message directly.
                return control.Handle;
            }
            else if (control is ComboBox)
            {
                IntPtr childHandle;
                childHandle = IntPtr.Zero;

                // The callback writes the first child whose class is EDIT into childHandle through
                // the ref parameter and stops enumerating; if no child matches, zero is returned.
                EnumChildWindows(control.Handle, new EnumChildProc(GetChildCallback), ref childHandle);
                return childHandle;
            }

            // AddCue validates every registered control, so only a TextBox or ComboBox should
            // reach this method.
            throw new InvalidOperationException("It's impossible to get here.");
        }

        /// <summary>
        /// 调用获取子控件句柄的回调函数。
        /// </summary>
        /// <param name="hWnd">控件句柄。</param>
        /// <param name="lParam">子控件句柄。</param>
        /// <returns>继续枚举则返回 true，否则返回 false。</returns>
        static bool GetChildCallback(IntPtr hWnd, ref IntPtr lParam)
        {
            //
            // Warning: it's possible for a name to be truncated per MSDN (http://msdn.microsoft.com/en-us/library/ms633493.aspx).
            //
            StringBuilder sb = new StringBuilder(1024);
            // Fills sb with the window class name, cut off at the builder's capacity.
            Cuer.GetClassName(hWnd, sb, sb.Capacity);

            // The comparison ignores case. Returning false stops EnumChildWindows after the first
            // match, and returning true keeps it enumerating.
            if (string.Compare(sb.ToString(), "EDIT", true) == 0)
            {
                lParam = hWnd;
                return false;
            }
            return true;
        }
        #endregion

        #region PInvoke

        /// <summary>
        /// 委托 EnumChildProc，调用获取子控件句柄的回调函数。
        /// </summary>
        /// <param name="hWnd">句柄</param>
        /// <param name="lParam">子控件句柄</param>
        /// <returns></returns>
        delegate bool EnumChildProc(IntPtr hWnd, ref IntPtr lParam);

        /// <summary>
        /// 方法 EnumChildWindows
        /// </summary>
        /// <param name="hWnd">句柄</param>
        /// <param name="callback">委托 EnumChildProc</param>
        /// <param name="lParam">子控件句柄</param>
        /// <returns></returns>
        [DllImport("user32.dll")]
        static extern bool EnumChildWindows(IntPtr hWnd, EnumChildProc callback, ref IntPtr lParam);

        /// <summary>
        /// 方法 SendMessage
        /// </summary>
        /// <param name="hWnd">句柄</param>
        /// <param name="msg">消息</param>
        /// <param name="wParam">参数</param>
        /// <param name="lParam">参数</param>
        /// <returns></returns>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, [MarshalAs(UnmanagedType.LPWStr)]string lParam);

        /// <summary>
        /// 方法 GetClassName
        /// </summary>
        /// <param name="hWnd">句柄</param>
        /// <param name="className">类名</param>
        /// <param name="maxCount">最大长度</param>
        /// <returns></returns>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern int GetClassName(IntPtr hWnd, StringBuilder className, int maxCount);
        /// <summary>
        /// EM_SETCUEBANNER is defined as an offset from ECM_FIRST, the base of the edit control
        /// message range.
        /// </summary>
        const int ECM_FIRST = 0x1500;
        const int EM_SETCUEBANNER = ECM_FIRST + 1;

        #endregion

        #region IExtenderProvider 成员

        /// <summary>
        /// 判断当前控件能否被扩展。内部调用 IsSupported
        /// </summary>
        /// <param name="extendee"></param>
        /// <returns></returns>
        bool IExtenderProvider.CanExtend(object extendee)
        {
            // The as cast yields null for an object that is not a Control, and IsSupported rejects
            // null.
            return IsSupported(extendee as Control);
        }

        #endregion
    }
}
