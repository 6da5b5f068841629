/*
 * Extension helpers that turn loosely typed values into bool, int or two-decimal text and fall
 * back to fixed defaults instead of throwing. One more helper logs every exception of a faulted
 * task through this class's NLog logger.
 */
using NLog;
using System;
using System.Threading.Tasks;

namespace Cash.Core.Extend
{
    public static class ConvertExtend
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Only text equal to "1" gives true. "true", "0", empty text and null all give false.
        /// </summary>
        public static bool ToBool(this object obj)
        {
            if (obj == null)
                return false;
            return "1".Equals(obj.ToString());
        }

        /// <summary>
        /// Null, empty or unparsable text gives 0, so 0 cannot be told apart from a real parsed
        /// zero.
        /// </summary>
        public static int ToInt(this object obj)
        {
            if (obj == null || string.IsNullOrEmpty(obj.ToString()))
                return 0;
            int result;
            if (int.TryParse(obj.ToString(), out result))
                return result;
            return 0;
        }

        /// <summary>
        /// Same parse as ToInt, but the fallback is -1. For example "abc" gives -1 while "0" gives
        /// 0.
        /// </summary>
        public static int LocationToInt(this object obj)
        {
            if (obj == null || string.IsNullOrEmpty(obj.ToString()))
                return -1;
            int result;
            if (int.TryParse(obj.ToString(), out result))
                return result;
            return -1;
        }

        /// <summary>
        /// Accepts a sign, a decimal point and group separators of the current culture, and returns
        /// two fixed decimals. For example "-1,234.5" becomes "-1234.50". Empty or unparsable input
        /// yields zero formatted the same way.
        /// </summary>
        public static string ThousandToString(this string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return 0.ToString($"F{2}");
            }
            try
            {
                str = double.Parse(str, System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowThousands).ToString($"F{2}");
            }
            catch (Exception)
            {
                str = 0.ToString($"F{2}");
            }
            return str;
        }


        /// <summary>
        /// Goes the other way: "1234.5" becomes "1,234.50" through the N format. Null or empty
        /// input is returned unchanged, and unparsable text gives "0.00".
        /// </summary>
        public static string StringToThousand(this string str)
        {
            if (string.IsNullOrEmpty(str))
                return str;
            try
            {
                return string.Format("{0:N}", double.Parse(str));
            }
            catch(Exception)
            {
                return "0.00";
            }
        }

        public static void LogExceptions(this Task task)
        {
            // The OnlyOnFaulted option makes t.Exception non-null here. Flatten unwraps nested
            // AggregateExceptions so each inner error is logged once. The continuation is not
            // returned to the caller.
            task.ContinueWith(t =>
            {
                var aggException = t.Exception.Flatten();
                foreach (var exception in aggException.InnerExceptions)
                    Logger.Error(exception, "Task异常");
            },
            TaskContinuationOptions.OnlyOnFaulted);
        }
    }
}
