using System;
using Newtonsoft.Json;

namespace Cash.Entity
{
    /// <summary>
    /// 辅助销售单信息实体类
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class SalesOrderVice
    {

        /// <summary>
        /// 销售单ID
        /// </summary>
        [JsonProperty]
        public int id { get; set; }
        /// <summary>
        /// 药店ID
        /// </summary>
        [JsonProperty]
        public int pharmacyId { get; set; }
        /// <summary>
        /// 零售金额
        /// </summary>
        [JsonProperty]
        public decimal retailTotal { get; set; }
        /// <summary>
        /// 零售优惠
        /// </summary>
        [JsonProperty]
        public decimal retailDiscount { get; set; }

        /// <summary>
        /// 应收
        /// </summary>
        [JsonProperty]
        public decimal receivableTotal { get; set; }
        /// <summary>
        /// 优惠
        /// </summary>
        [JsonProperty]
        public decimal receivableDiscount { get; set; }
        /// <summary>
        /// 成本价金额
        /// </summary>
        [JsonProperty]
        public decimal costTotal { get; set; }
        /// <summary>
        /// 毛利
        /// </summary>
        [JsonProperty]
        public decimal profitTotal { get; set; }

        /// <summary>
        /// 毛利率
        /// </summary>
        [JsonProperty]
        public decimal profitRate { get; set; }


        /// <summary>
        /// 金额
        /// </summary>
        [JsonProperty]
        public decimal amountTotal { get; set; }

        /// <summary>
        /// 折扣
        /// </summary>
        [JsonProperty]
        public int typeTotal { get; set; }

        /// <summary>
        /// 销售日期
        /// </summary>
        [JsonProperty]
        public DateTime createDate { get; set; }
    }
}
