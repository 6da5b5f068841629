/*
 * Win32 SYSTEMTIME layout for interop: eight sequential 16-bit fields. Their order must stay as it
 * is, or native calls read the wrong values.
 */
using System.Runtime.InteropServices;

namespace Cash.Support.Tools
{
    /// <summary>
    /// Win32 SYSTEMTIME 结构
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SystemTime
    {
        public ushort wYear;
        public ushort wMonth;
        public ushort wDayOfWeek;
        public ushort wDay;
        public ushort wHour;
        public ushort wMinute;
        public ushort wSecond;
        public ushort wMilliseconds;
    }
}
