/*
 * Entity for a member record, plus derived date checks. MemberType is filled afterwards by
 * MemberExtension.GetMemberType from the loaded card types, and stays null if no type matches.
 * IsBirthday and IsMemday compare only month and day with ServiceTime.Now, and do so again on
 * every read. IsMemday accepts Memday either as a day-of-month number or as a full date.
 */
using System;
using Cash.Entity.Enum;

namespace Cash.Entity
{
    /// <summary>
    /// 会员（t_vip）
    /// </summary>
    public class Member
    {
        public int Id { get; set; }
        public int? CardType { get; set; }
        public string CardTypeName { get; set; }
        public int VipType { get; set; }
        public string VipTypeName { get; set; }
        public string CardCode { get; set; }
        public DateTime? ValidDate { get; set; }
        public DateTime? InvalidDate { get; set; }
        public DateTime? MakeDate { get; set; }
        public int? MakeUser { get; set; }
        public string MakeUserName { get; set; }
        public int? SendUser { get; set; }
        public string SendUserName { get; set; }
        public string Password { get; set; }
        public double? Value { get; set; }
        public double Credit { get; set; }
        public string FullName { get; set; }
        public Sex? Sex { get; set; }
        public string CertType { get; set; }
        public string CertNum { get; set; }
        public DateTime? Birthday { get; set; }
        public string Memday { get; set; }
        public string MemdayName { get; set; }
        public string Tel { get; set; }
        public string Mobile { get; set; }
        public string History { get; set; }
        public string CommonDrugs { get; set; }
        public string Remark { get; set; }
        public int? Status { get; set; }
        public bool? Send { get; set; }
        public string Address { get; set; }
        public string IxbenexCode { get; set; }
        public string Pinyin { get; set; }
        public bool IsEvip { get; set; }
        public bool IsMigrate { get; set; }
        public string VipUuid { get; set; }
        public string EvipId { get; set; }

        /// <summary>
        /// e会员卡号（仅本地）
        /// </summary>
        public string EvipCardCode { get; set; }

        /// <summary>
        /// 会员卡类型（按 VipType 取自 t_viptype）
        /// </summary>
        public MemberType MemberType { get; set; }

        /// <summary>
        /// 今天是否会员生日
        /// </summary>
        public bool IsBirthday => Birthday.HasValue && Birthday.Value.Month == ServiceTime.Now.Month && Birthday.Value.Day == ServiceTime.Now.Day;

        /// <summary>
        /// 今天是否会员纪念日（memday 为日期或每月的几号）
        /// </summary>
        public bool IsMemday
        {
            // Recomputed on every read, so its value changes as the date moves.
            get
            {
                // An empty or blank Memday never matches.
                if (string.IsNullOrWhiteSpace(Memday)) return false;
                var now = ServiceTime.Now;
                // A bare number is a day of the month: "15" matches the 15th of every month, while
                // "31" never matches in 30-day months.
                if (int.TryParse(Memday.Trim(), out var day)) return day == now.Day;
                // Anything else is parsed as a date, and only its month and day count, so the year
                // in a stored date is ignored.
                return DateTime.TryParse(Memday, out var date) && date.Month == now.Month && date.Day == now.Day;
            }
        }
    }
}
