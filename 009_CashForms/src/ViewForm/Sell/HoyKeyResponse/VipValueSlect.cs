/*
 * Reuses the member query form, passing true to show stored-value balances.
 */
namespace Cash.Forms.ViewForm.Sell.HoyKeyResponse
{
    /// <summary>
    /// 会员储值查询（F3）：与积分查询相同，显示储值余额。
    /// </summary>
    public class VipValueSlect : VipCreditSelect
    {
        public VipValueSlect()
            : base(true)
        {
        }
    }
}
