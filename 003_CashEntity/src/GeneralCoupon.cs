/*
 * Plain data holder for a coupon issued to a member, linked by evipId and activityId. couponValue
 * is its only numeric field, and the start and end dates are strings. The pharmacy, status and
 * audit fields are typed object.
 */
namespace Cash.Entity
{
    public class GeneralCoupon
    {
        public string id { get; set; }

        public object pharmacyId { get; set; }

        public object pharmacyType { get; set; }

        public string activityId { get; set; }

        public decimal couponValue { get; set; }

        public string startDate { get; set; }

        public string endDate { get; set; }

        public object status { get; set; }

        public string evipId { get; set; }

        public object updateDate { get; set; }

        public object updateUserId { get; set; }

        public object createDate { get; set; }

        public object createUserId { get; set; }
    }
}
