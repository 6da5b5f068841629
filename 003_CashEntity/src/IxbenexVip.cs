/*
 * Groups what is held about one member binding: the profile, coupons, rules, first-order rule and
 * pharmacy card record, plus a binding status code. EvipBindingInfos wraps a list of these
 * bindings.
 */
using System.Collections.Generic;

namespace Cash.Entity
{
    public class IxbenexVip
    {
        public bool bindingTip { get; set; }

        public RuleInfo ruleInfo { get; set; }

        public List<Coupon> coupons { get; set; }

        public EvipInfo evipInfo { get; set; }

        /// <summary>
        /// 绑定状态 2已绑定 -1待设置外部卡 -2已绑定 -3未绑定未发卡 -4已绑定已发卡
        /// </summary>
        public int bindingStatus { get; set; }

        public VipRule vipRule { get; set; }

        public List<GeneralCoupon> generalCouponList { get; set; }

        public FirstOrderRule firstOrderRule { get; set; }

        public PharmacyVipInfo pharmacyVipInfo { get; set; }
    }

    public class EvipBindingInfos
    {
        public List<IxbenexVip> evipBindingInfos { get; set; }
    }
}
