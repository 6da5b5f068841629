/*
 * Entity for a per-material warning that links MatId to a WarnType and a maximum quantity per
 * sale.
 */
using Cash.Entity.Enum;

namespace Cash.Entity
{
    /// <summary>
    /// 慎用药/限量设置（t_mat_warn）
    /// </summary>
    public class MatWarn
    {
        public int Id { get; set; }
        public int MatId { get; set; }
        /// <summary>
        /// 最大销售数量
        /// </summary>
        public decimal MaxUnit { get; set; }
        public WarnType WarnType { get; set; }
    }
}
