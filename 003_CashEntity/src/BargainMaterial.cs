using System;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace Cash.Entity
{
    /// <summary>
    /// 优惠活动范围表
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class BargainMaterial
    {
        /// <summary>
        /// 编号
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public Int32 Id { get; set; }

        /// <summary>
        /// 药店号
        /// </summary>
        [JsonProperty(PropertyName = "pharmacyId")]
        public Int32 PharmacyId { get; set; }

        /// <summary>
        /// 商品ID
        /// </summary>
        [JsonProperty(PropertyName = "matId")]
        public Int32 MatId { get; set; }

        /// <summary>
        /// 优惠活动ID
        /// </summary>
        [JsonProperty(PropertyName = "bargainId")]
        public Int32 BargainId { get; set; }

        /// <summary>
        /// 优惠活动描述（字段仅做展示）
        /// </summary>
        public string BargainDescripStr { get; set; }
    }
}
