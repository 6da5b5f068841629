/*
 * Defines a member's first-order rule as five optional parts, each a small class with its own type
 * string. Every value, even the credit amount and the discount, is held as a string, so callers
 * must parse it before doing arithmetic.
 */
namespace Cash.Entity
{
    public class Gift
    {
        public string giftsName { get; set; }
        public string type { get; set; }
    }

    public class Credit
    {
        public string creditValue { get; set; }
        public string type { get; set; }
    }

    /// <summary>
    /// Distinct from Coupon: it carries only a coupon id and a type.
    /// </summary>
    public class Coupon2
    {
        public string couponId { get; set; }
        public string type { get; set; }
    }

    public class Discount
    {
        public string discount { get; set; }
        public string discountMaxPrice { get; set; }
        public string typeName { get; set; }
        public string type { get; set; }
    }

    public class Custom
    {
        public string customPreferences { get; set; }
        public string type { get; set; }
    }

    /// <summary>
    /// 会员首单规则
    /// </summary>
    public class FirstOrderRule
    {
        public Gift gift { get; set; }
        public Credit credit { get; set; }
        public Coupon2 coupon { get; set; }
        public Discount discount { get; set; }
        public Custom custom { get; set; }
    }
}
