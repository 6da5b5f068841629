/*
 * Entity for a pricing slip: an id, the dose count kept as text, and its sales lines.
 */
using System.Collections.Generic;

namespace Cash.Entity
{
    /// <summary>
    /// 划价单（中药配方）
    /// </summary>
    public class Pricing
    {
        public int Id { get; set; }
        /// <summary>
        /// 剂数
        /// </summary>
        public string Pnum { get; set; }
        public List<SalesItem> Items { get; set; } = new List<SalesItem>();
    }
}
