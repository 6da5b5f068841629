/*
 * Holds process-wide session state: the logged-in user, the salesperson, the pharmacy, login and
 * shift start times, and the complement and Evip flags. These are plain static properties with no
 * locking, and Clear resets them for the next session.
 */
using System;
using Cash.Entity;
using System.Configuration;
using Cash.Extension;
using Cash.Support.Data;
using System.Data.Common;

namespace Cash.Configuration
{
    public static class GlobalState
    {
        public const string LOGINUSERKEY = "LoginUser";

        public static User CurrentUser { get; set; }
        public static User CurrentSaler { get; set; }

        public const decimal MAX_MONEY = 1000000M;

        public static Pharmacy CurrentPharmacy { get; set; }

        public static DateTime UserLoginTime { get; set; }
        public static DateTime UserShiftWorkStart { get; set; }

        /// <summary>
        /// False when nobody is logged in; otherwise the answer comes from the user's IsDa check.
        /// </summary>
        public static bool IsDa {
            get
            {
                var user = CurrentUser;
                if (user == null)
                {
                    return false;
                }

                return user.IsDa();
            }
        }

        public static bool IsComplement {
            get;
            set;
        }

        public static string LauncherVersion {
            get;
            set;
        }

        public static DateTime? ComplementDate
        {
            get;
            set;
        }

        public static bool IsEvip { get; set; }

        public static void Clear()
        {
            CurrentPharmacy = null;
            CurrentUser = null;
            CurrentSaler = null;
            // Times are reset to DateTime's default value (year 1), not to a null.
            UserShiftWorkStart = new DateTime();
            UserLoginTime = new DateTime();
            IsComplement = false;
            // Although ComplementDate is nullable, it is reset to a default DateTime here rather
            // than to null.
            ComplementDate = new DateTime();
            IsEvip = false;
        }
    }
}
