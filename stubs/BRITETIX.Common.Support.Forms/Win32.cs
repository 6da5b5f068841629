// Stands in for BRITETIX.Common.Support.Forms (in-house library, no source): the Win32 calls 009's FormBase uses to
// drag a borderless window (ReleaseCapture, then WM_SYSCOMMAND SC_MOVE|HTCAPTION).
using System;
using System.Runtime.InteropServices;

namespace BRITETIX.Common.Support.Forms
{
    public static class Win32
    {
        // user32 exists only on Windows; elsewhere (Mono on Linux) the window is simply not dragged.
        private static readonly bool IsWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;

        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        private static extern bool NativeReleaseCapture();

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr NativeSendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        public static bool ReleaseCapture()
        {
            return IsWindows && NativeReleaseCapture();
        }

        public static int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam)
        {
            return IsWindows ? NativeSendMessage(hWnd, msg, (IntPtr)wParam, (IntPtr)lParam).ToInt32() : 0;
        }
    }
}
