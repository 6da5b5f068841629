/*
 * Entity for a pharmacy. Its ChainType is passed into the role checks, and SqlDictionary picks a
 * different role table when it is LM.
 */
using Cash.Entity.Enum;

namespace Cash.Entity
{
    /// <summary>
    /// 药店（t_pharmacy）
    /// </summary>
    public class Pharmacy
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string RegistAddress { get; set; }
        public string Phone { get; set; }
        public PharmacyStatus Status { get; set; }
        public PharmacyChainType ChainType { get; set; }
        /// <summary>
        /// 价格单，变化时清空本地商品
        /// </summary>
        public int? PriceOrderId { get; set; }
    }
}
