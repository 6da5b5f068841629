using System;

namespace Cash.Entity.Enum
{
    /// <summary>
    /// 药店总分店连锁类型
    /// </summary>
    public enum PharmacyChainType
    {
        /// <summary>
        /// 总部
        /// </summary>
        Head = 0,
        /// <summary>
        /// 自营药店
        /// </summary>
        Oneself = 1,
        /// <summary>
        /// 单体药店
        /// </summary>
        Single = 2,
        /// <summary>
        /// 加盟药店
        /// </summary>
        JoinIn = 3
    }
}
