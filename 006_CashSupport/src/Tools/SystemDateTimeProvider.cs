/*
 * Exposes the Windows kernel32 functions that read and set the local system time through a
 * SystemTime structure.
 */
using System.Runtime.InteropServices;

namespace Cash.Support.Tools
{
    public static class SystemDateTimeProvider
    {
        [DllImport("Kernel32.dll")]
        public static extern bool SetLocalTime(ref SystemTime sysTime);
        [DllImport("Kernel32.dll")]
        public static extern void GetLocalTime(ref SystemTime sysTime);
    }
}
