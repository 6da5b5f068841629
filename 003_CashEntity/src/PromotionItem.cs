/*
 * Holds one promotion item row. ClassMapProvider fills each property from the column of the same
 * name, except Baseline, which reads the baseLine column.
 */
using Cash.Entity.Enum;
using Cash.Support.ORM;

namespace Cash.Entity
{
    /// <summary>
    /// 促销商品（t_promotionItem）
    /// </summary>
    public class PromotionItem
    {
        public int Id { get; set; }
        public int PromId { get; set; }
        /// <summary>
        /// Read from an integer column and converted with Enum.ToObject, so a number with no named
        /// member still loads as an unnamed enum value.
        /// </summary>
        public PromotionType PromotionType { get; set; }
        public int MatId { get; set; }
        public string MatCode { get; set; }
        public string MatName { get; set; }
        /// <summary>
        /// 满额/满量起点
        /// </summary>
        [Column(Name = "baseLine")]
        public decimal Baseline { get; set; }
        public decimal RetailPrice { get; set; }
        public decimal PromotionPrice { get; set; }
        public decimal PromotionVipPrice { get; set; }
        /// <summary>
        /// Nullable, so a NULL column leaves LimitedCount and LimitedNum null instead of zero.
        /// </summary>
        public decimal? LimitedCount { get; set; }
        public decimal? LimitedNum { get; set; }
        public decimal DiscountRadix { get; set; }
        public decimal LessenAmount { get; set; }
        public decimal GiveNum { get; set; }
        public int GiveLimited { get; set; }
        public decimal DifferencePrice { get; set; }
        public int GiveMatId { get; set; }
        public string Remark { get; set; }
        public int State { get; set; }
    }
}
