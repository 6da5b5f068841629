/*
 * Sets the local clock through the Win32 SetLocalTime call, copying a DateTime field by field into
 * a private SYSTEMTIME layout. It returns false when the call fails or when the native function
 * cannot be loaded.
 */
using System;
using System.Runtime.InteropServices;
using NLog;

namespace Cash.Forms.Logic.Sys
{
    /// <summary>
    /// 本机时间
    /// </summary>
    public static class SystemDateTimeService
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        [StructLayout(LayoutKind.Sequential)]
        private struct SystemTime
        {
            public ushort Year, Month, DayOfWeek, Day, Hour, Minute, Second, Milliseconds;
        }

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool SetLocalTime(ref SystemTime time);

        /// <summary>
        /// 把本机时间设为 time；没有权限或系统不支持时返回 false。
        /// </summary>
        public static bool SetSysTime(DateTime time)
        {
            // Each field is cast to ushort. DayOfWeek numbers Sunday as 0, as SYSTEMTIME does.
            var st = new SystemTime
            {
                Year = (ushort)time.Year, Month = (ushort)time.Month, DayOfWeek = (ushort)time.DayOfWeek, Day = (ushort)time.Day,
                Hour = (ushort)time.Hour, Minute = (ushort)time.Minute, Second = (ushort)time.Second, Milliseconds = (ushort)time.Millisecond
            };
            try
            {
                return SetLocalTime(ref st);
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                Logger.Warn("本系统不能设置本机时间：{0}", ex.Message);
                return false;
            }
        }
    }
}
