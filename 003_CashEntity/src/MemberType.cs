namespace Cash.Entity
{
    /// <summary>
    /// 会员卡类型（t_viptype）
    /// </summary>
    public class MemberType
    {
        public int Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// 优惠方式：2 按会员价，其他按零售价
        /// </summary>
        public int OffType { get; set; }
        /// <summary>
        /// 折扣
        /// </summary>
        public decimal OffValue { get; set; }
        public string Remark { get; set; }
        /// <summary>
        /// 消费金额（每 Value 元积 Mark 分）
        /// </summary>
        public decimal Value { get; set; }
        public decimal Mark { get; set; }
        /// <summary>
        /// 积分是否保留小数（false 时取整）
        /// </summary>
        public bool IsInt { get; set; }

        /// <summary>
        /// 积分比例：每元积分
        /// </summary>
        public decimal CreditRate => Value == 0 ? 0 : Mark / Value;
    }
}
