using System;

namespace Cash.Entity.Enum
{
    /// <summary>
    /// 库存预警类型
    /// </summary>
    public enum WarnType
    {
        /// <summary>
        /// There are no Description attributes, so only these member names come back from the
        /// helpers.
        /// </summary>
        SYYP = 0,
        TSGLYP = 1,
        /// <summary>
        /// 禁止销售（超过最大剂量不允许销售）
        /// </summary>
        Forbid = 2,
        禁止销售 = Forbid
    }
}
