using System;
using Newtonsoft.Json;

namespace Cash.Entity
{
    /// <summary>
    /// 辅助销售药品实体类
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class SalesItemVice
    {
        /// <summary>
        /// 药品明细ID
        /// </summary>
        [JsonProperty]
        public int id { get; set; }
        /// <summary>
        /// 门店ID
        /// </summary>
        [JsonProperty]
        public int pharmacyId { get; set; }
        /// <summary>
        /// 销售ID
        /// </summary>
        [JsonProperty]
        public int salesId { get; set; }
        /// <summary>
        /// 销售时间
        /// </summary>
        [JsonProperty]
        public DateTime orderDate { get; set; }
        /// <summary>
        /// 整单优惠
        /// </summary>
        [JsonProperty]
        public decimal orderOff { get; set; }
        /// <summary>
        /// 营业员
        /// </summary>
        [JsonProperty]
        public string salerName { get; set; }
        /// <summary>
        /// 单天销售记录的行号
        /// </summary>
        [JsonProperty]
        public int repeat { get; set; }
        /// <summary>
        /// 总参考价
        /// </summary>
        [JsonProperty]
        public decimal totalAmount { get; set; }
        /// <summary>
        /// 零售价
        /// </summary>
        [JsonProperty]
        public decimal retail { get; set; }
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
        /// 取整
        /// </summary>
        [JsonProperty]
        public decimal round { get; set; }
        /// <summary>
        /// 进价
        /// </summary>
        [JsonProperty]
        public decimal realPrice { get; set; }
        /// <summary>
        /// 进价金额
        /// </summary>
        [JsonProperty]
        public decimal realTotal { get; set; }
        /// <summary>
        /// 成本价(原进价)
        /// </summary>
        [JsonProperty]
        public decimal costPrice { get; set; }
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
        /// 全折比
        /// </summary>
        [JsonProperty]
        public decimal fullCut { get; set; }
        /// <summary>
        /// 销售日期
        /// </summary>
        [JsonProperty]
        public DateTime createDate { get; set; }
        /// <summary>
        /// 活单
        /// </summary>
        [JsonProperty]
        public string spec { get; set; }
        /// <summary>
        /// With OptIn serialization only members marked JsonProperty are read or written, so
        /// removing the attribute here silently drops matid from the JSON exchanged with the
        /// server.
        /// </summary>
        [JsonProperty]
        public int matid { get; set; }
        /// <summary>
        /// JSON name is taken verbatim from the property name, so renaming matName changes the wire
        /// field and the server value will no longer bind.
        /// </summary>
        [JsonProperty]
        public string matName { get; set; }
        /// <summary>
        /// saler holds a numeric identifier while salerName above carries the display name; both
        /// are sent independently and nothing here keeps them consistent.
        /// </summary>
        [JsonProperty]
        public int saler { get; set; }
    }
}
