using System;
using Newtonsoft.Json;

namespace Cash.Entity
{
    /// <summary>
    /// 相克药品表
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class Forbiden
    {
        /// <summary>
        /// 药店号
        /// </summary>
        [JsonProperty(PropertyName = "pharmacyId")]
        public Int32 PharmacyId { get; set; }

        /// <summary>
        /// 商品ID1
        /// </summary>
        [JsonProperty(PropertyName = "matId1")]
        public Int32 MatId1 { get; set; }

        /// <summary>
        /// 商品ID2
        /// </summary>
        [JsonProperty(PropertyName = "matId2")]
        public Int32 MatId2 { get; set; }
    }
}
