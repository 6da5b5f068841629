namespace Cash.Entity.Enum
{
    /// <summary>
    /// 销售行的促销状态（SalesItem.PromState 为 int，取值同 PromStr 的分支）
    /// </summary>
    public static class PromState
    {
        /// <summary>
        /// 买赠（带赠品的主商品）
        /// </summary>
        public const int FirstIn = 16;

        /// <summary>
        /// 赠品（同 PromotionState.Free）
        /// </summary>
        public const int Gift = (int)PromotionState.Free;
    }
}
