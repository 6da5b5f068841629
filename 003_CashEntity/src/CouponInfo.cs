/*
 * Holds one coupon attached to a sale as public fields, with defaults set in the constructor. The
 * date 9999-01-01 marks a coupon that has no real expiry.
 */
using System;

namespace Cash.Entity
{
    /// <summary>
    /// 销售单关联优惠券信息
    /// </summary>
    [Serializable]
    public class CouponInfo
    {
        /// <summary>
        /// Defaults to type 1, condition "sum&gt;0", baseline 0, not selected, and the 9999-01-01
        /// marker. EvipId and ActivityId stay null.
        /// </summary>
        public CouponInfo(decimal value = 0)
        {
            this.Index = 0;
            this.Id = "";
            this.Value = value;
            this.Conditions = "sum>0";
            this.BaseLine = 0;
            this.select = false;
            this.Validate = new DateTime(9999, 1, 1);
            this.CouponType = 1;
        }

        public int Index;
        //优惠券代码
        public string Id;
        //evipID
        public string EvipId;
        //金额
        public decimal Value;
        // 优惠券类型（1：代金券，2：折扣券）
        public int CouponType;
        //有效期
        public DateTime Validate;
        //优惠活动ID
        public string ActivityId;
        //使用限制
        public string Conditions;
        //起用金额
        public decimal BaseLine;
        //是否已选
        public bool select;

        /// <summary>
        /// False only while Validate still equals the marker; for example, new CouponInfo(5) with
        /// no date set gives false.
        /// </summary>
        public bool IsHasVali
        {
            get { return this.Validate != new DateTime(9999, 1, 1); }
        }
    }

}
