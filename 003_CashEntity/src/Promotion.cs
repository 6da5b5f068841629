/*
 * Entity for a promotion header with its items, plus an IsApply check of the current moment.
 * IsApply tests the date range and, when IsTime is set, a daily time window, all against one
 * reading of ServiceTime.Now. ProType exposes the PromotionType enum as its integer value.
 */
using System;
using System.Collections.Generic;
using Cash.Entity.Enum;

namespace Cash.Entity
{
    /// <summary>
    /// 促销单头（t_promotionHead）
    /// </summary>
    public class Promotion
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public PromotionType PromotionType { get; set; }
        public string Creator { get; set; }
        public string Review { get; set; }
        public DateTime? OrderDate { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        /// <summary>
        /// 1 所有顾客，2 仅会员，3 仅非会员
        /// </summary>
        public int Target { get; set; }
        public bool IsScore { get; set; }
        public bool IsDiscount { get; set; }
        public bool IsTime { get; set; }
        public bool IsCount { get; set; }
        public bool IsLimitedVip { get; set; }
        /// <summary>
        /// 每天的开始时间（HH:mm，IsTime 时有效）
        /// </summary>
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        public int? LimitedMethod { get; set; }
        public decimal? LimitedNum { get; set; }
        public string LimitedClass { get; set; }
        public int? DiscountMethod { get; set; }
        public decimal? ScoreMultiple { get; set; }
        public string SalesType { get; set; }
        public int State { get; set; }

        public List<PromotionItem> Items { get; set; } = new List<PromotionItem>();

        /// <summary>
        /// 促销优先级（按促销类型）
        /// </summary>
        public int ProType => (int)PromotionType;

        /// <summary>
        /// 当前时间是否在促销期内（IsTime 时还须在每天的时段内）
        /// </summary>
        public bool IsApply
        {
            get
            {
                // Read once so that every check below uses the same instant.
                var now = ServiceTime.Now;
                // A missing StartDate means no lower bound.
                if (StartDate.HasValue && now < StartDate.Value) return false;
                // EndDate includes its whole day: whatever time it holds, the cutoff is midnight
                // after that date.
                if (EndDate.HasValue && now >= EndDate.Value.Date.AddDays(1)) return false;
                // Without IsTime, StartTime and EndTime are ignored.
                if (!IsTime) return true;
                TimeSpan start, end;
                if (!TimeSpan.TryParse(StartTime ?? "", out start)) start = TimeSpan.Zero;
                // A missing or unparsable start becomes 00:00 and a missing end becomes one day,
                // which leaves that side open.
                if (!TimeSpan.TryParse(EndTime ?? "", out end)) end = TimeSpan.FromDays(1);
                // Both ends are inclusive: with "08:30" to "20:00", 20:00:00 applies and 20:00:01
                // does not.
                return now.TimeOfDay >= start && now.TimeOfDay <= end;
            }
        }

        public void AddItems(List<PromotionItem> items)
        {
            // Appends to the existing Items without removing earlier entries, so adding the same
            // list twice duplicates it.
            Items.AddRange(items);
        }
    }
}
