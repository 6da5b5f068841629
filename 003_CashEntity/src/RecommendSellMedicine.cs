using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Cash.Entity
{
    /// <summary>
    /// 推荐用药   也就是 3+1模式   三药一方     先卖3个药   后面开处方时  显示这个处方药  相当于实体类
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class RecommendSellMedicine
    {
        /// <summary>
        /// ID
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>
        /// 推荐用药描述
        /// </summary>
        [JsonProperty(PropertyName = "describe")]
        public string Describe { get; set; }

        /// <summary>
        /// 推荐用药理由
        /// </summary>
        [JsonProperty(PropertyName = "recommendReason")]
        public string RecommendReason { get; set; }

        /// <summary>
        /// 推荐人
        /// </summary>
        [JsonProperty(PropertyName = "recommender")]
        public string Recommender { get; set; }

        /// <summary>
        /// 推荐日期
        /// </summary>
        [JsonProperty(PropertyName = "recommendDate")]
        public DateTime RecommendDate { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        [JsonProperty(PropertyName = "createUserId")]
        public string CreateUserId { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty(PropertyName = "createDate")]
        public DateTime CreateDate { get; set; }

        /// <summary>
        /// 修改人
        /// </summary>
        [JsonProperty(PropertyName = "updateUserId")]
        public string UpdateUserId { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        [JsonProperty(PropertyName = "updateDate")]
        public DateTime UpdateDate { get; set; }
        /// <summary>
        /// Under OptOut, properties without an attribute are still serialized using their C# names,
        /// unlike the OptIn classes in this folder.
        /// </summary>
        [JsonProperty(PropertyName = "pharmacyId")]
        public int PharmacyId { get; set; }
        /// <summary>
        /// Only the JSON name is pinned here; PharmacyName has no default and stays null when the
        /// server omits it.
        /// </summary>
        [JsonProperty(PropertyName = "pharmacyName")]
        public string PharmacyName { get; set; }
        /// <summary>
        /// 订单号
        /// </summary>
        [JsonProperty(PropertyName = "orderNum")]
        public string OrderNum { get; set; }

        /// <summary>
        /// 药品集合
        /// </summary>   
        [JsonProperty(PropertyName = "medicines")]
        public List<RecommendMedicine> Medicines { get; set; }
        /// <summary>
        /// 零售销售集合
        /// </summary>
        public List<SalesItem> SalesItems { get; set; } = new List<SalesItem>();
    }
}
