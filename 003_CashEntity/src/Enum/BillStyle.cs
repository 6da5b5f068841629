using System.ComponentModel;

namespace Cash.Entity.Enum
{
    /// <summary>
    /// 小票打印机样式
    /// </summary>
    public enum BillStyle
    {
        /// <summary>
        /// 常规
        /// </summary>
        [Description("常规")]
        Normal        = 0x00,
        /// <summary>
        /// 标准
        /// </summary>
        [Description("标准")]
        Standard      = 0x01,
        /// <summary>
        /// 精简
        /// </summary>
        [Description("精简")]
        Simple        = 0x02,
        /// <summary>
        /// 纯金额
        /// </summary>
        [Description("纯金额")]
        NoItem        = 0x04
    }
}
