/*
 * Static helpers: a culture-aware check that text converts to a numeric type, and adding or
 * removing a launcher entry in the current user's Windows Run key. Registry failures are logged as
 * warnings and not rethrown.
 */
using System;
using System.Globalization;
using System.IO;
using Microsoft.Win32;
using NLog;

namespace Cash.Forms.Utils
{
    public static class CommonTool
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        private const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";
        private const string RunName = "gsp_pos";

        /// <summary>
        /// 文本能否转换为 T 类型的数字（如 decimal、int）。
        /// </summary>
        public static bool CanConvertToNumber<T>(string value) where T : struct
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return false;
            }
            try
            {
                // Conversion uses the current culture and the target type's parsing rules. For
                // example, "12.5" converts to decimal, but for int it throws FormatException and
                // the method returns false.
                Convert.ChangeType(value.Trim(), typeof(T), CultureInfo.CurrentCulture);
                return true;
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is InvalidCastException)
            {
                return false;
            }
        }

        /// <summary>
        /// 开机随机启动：在当前用户的启动项中登记（或删除）启动器；收银程序须由启动器以 -s 1 打开。
        /// </summary>
        public static void SetAppAutoRun(bool autoRun)
        {
            try
            {
                // CreateSubKey opens the key, or creates it when it is absent.
                using (var key = Registry.CurrentUser.CreateSubKey(RunKey))
                {
                    if (autoRun)
                    {
                        // Stores the full path to Launcher.exe in the application's base
                        // directory, wrapped in quotes so paths containing spaces stay intact.
                        key.SetValue(RunName, $"\"{Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Launcher.exe")}\"");
                    }
                    else if (key.GetValue(RunName) != null)
                    {
                        // DeleteValue throws when the value does not exist, so the check above
                        // lets removal run when nothing is registered.
                        key.DeleteValue(RunName);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Warn(ex, "设置开机启动失败：{0}", ex.Message);
            }
        }
    }
}
