using System.ComponentModel;

namespace Cash.Entity.Enum
{
    /// <summary>
    /// 优惠类型
    /// </summary>
    public enum PromotionType
    {
        /// <summary>
        /// 特价销售
        /// </summary>
        [Description("特价促销")]
        PriceOrVipPrice,
        /// <summary>
        /// 折扣销售
        /// </summary>
        [Description("折扣促销")]
        Off,
        /// <summary>
        /// 立减销售
        /// </summary>
        [Description("立减销售")]
        Less,
        /// <summary>
        /// 买增销售
        /// </summary> 
        [Description("买增促销")]
        Gift,
        /// <summary>
        /// 会员日
        /// </summary>
        [Description("会员日")]
        VipDay,
        /// <summary>
        /// 会员
        /// </summary>
        [Description("会  员")]
        Vip,
        /// <summary>
        /// 买赠（赠送其他商品，同 Gift）
        /// </summary>
        Baoyi = Gift
    }
}
