/*
 * Keeps a window from being activated when clicked by adding WS_EX_NOACTIVATE to its extended
 * style. WindowStyle reads the current extended style, ORs in the flag and writes the result back,
 * so other extended bits are kept. The GetWindowLong and SetWindowLong wrappers pick the 32-bit or
 * pointer-sized user32 export to match the process bitness.
 */
using System;

namespace Cash.Core.Tool
{
    /// <summary>
    /// 窗体禁用激活
    /// </summary>
    public class UnActivationWin
    {
        /// <summary>
        /// 窗体禁用激活
        /// </summary>
        /// <param name="handle"></param>
        public static void WindowStyle(IntPtr handle)
        {
            IntPtr ret = UnActivationWin.GetWindowLong(handle, UnActivationWin.GWL_EXSTYLE);

            // The style is replaced as a whole, so the flag is ORed onto the value just read;
            // writing the flag alone would clear every other extended style.
            _ = UnActivationWin.SetWindowLong(handle, UnActivationWin.GWL_EXSTYLE, new IntPtr((int)ret | UnActivationWin.WS_EX_NOACTIVATE));
        }

        //SetWindowLong 32/64 位GetWindowLong调用
        public static IntPtr SetWindowLong(IntPtr hWnd, int nIndex, IntPtr dwNewLong)
        {
            // The Ptr exports exist only in 64-bit user32, so 32-bit processes must call the plain
            // entry points.
            if (!Environment.Is64BitProcess)
            {
                return UnActivationWin.SetWindowLong32(hWnd, nIndex, dwNewLong);
            }

            return UnActivationWin.SetWindowLong64(hWnd, nIndex, dwNewLong);
        }

        public static IntPtr GetWindowLong(IntPtr hWnd, int nIndex)
        {
            if (!Environment.Is64BitProcess)
            {
                return UnActivationWin.GetWindowLong32(hWnd, nIndex);
            }

            return UnActivationWin.GetWindowLong64(hWnd, nIndex);
        }

        //声明 SetWindowLong32 GetWindowLong64等
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetWindowLong")]
        private static extern IntPtr GetWindowLong32(IntPtr hWnd, int nIndex);

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetWindowLongPtr")]
        private static extern IntPtr GetWindowLong64(IntPtr hWnd, int nIndex);

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        private static extern IntPtr SetWindowLong32(IntPtr hWnd, int nIndex, IntPtr dwNewLong);

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetWindowLongPtr")]
        private static extern IntPtr SetWindowLong64(IntPtr hWnd, int nIndex, IntPtr dwNewLong);

        public const int GWL_STYLE = -16;
        /// <summary>
        /// Index -20 selects the extended window style, while -16 selects the normal style.
        /// </summary>
        public const int GWL_EXSTYLE = -20;
        public const int WS_EX_NOACTIVATE = 0x8000000;
    }
}
