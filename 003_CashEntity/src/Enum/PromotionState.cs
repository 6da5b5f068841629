using System;

namespace Cash.Entity.Enum
{
    /// <summary>
    /// Values combine bitwise, e.g. PromOff | PromCut = 0x60.
    /// </summary>
    [Flags]
    public enum PromotionState
    {
        None = 0x00,
        MembersDay = 0x00000001,

        /// <summary>
        /// 自己创建的特价促销
        /// </summary>
        PromRebate = 0x00000010,
        /// <summary>
        /// 自己创建的折扣促销
        /// </summary>
        PromOff = 0x00000020,
        /// <summary>
        /// 自己创建的立减销售
        /// </summary>
        PromCut = 0x00000040,
        /// <summary>
        /// 自己创建的买赠促销
        /// </summary>
        PromGive = 0x00000080,

        /// <summary>
        /// Free occupies bits 16 to 23, which overlaps none of the other flags.
        /// </summary>
        Free = 0x00FF0000
    };

}
