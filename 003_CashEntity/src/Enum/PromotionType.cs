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
        SpecialOffer,
        /// <summary>
        /// 折扣销售
        /// </summary>
        [Description("折扣促销")]
        Discount,
        /// <summary>
        /// 立减销售
        /// </summary>
        [Description("立减销售")]
        ImdtPreferential,
        /// <summary>
        /// 买增销售
        /// </summary> 
        [Description("买增促销")]
        BuyGivingOffer,
        /// <summary>
        /// 会员日
        /// </summary>
        [Description("会员日")]
        VipDay,
        /// <summary>
        /// 会员
        /// </summary>
        [Description("会  员")]
        Vip
    }
}
