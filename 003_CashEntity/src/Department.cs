using System;
using Newtonsoft.Json;

namespace Cash.Entity
{
    /// <summary>
    /// 科室实体，提供其他模块共用科室实体
    /// 后续其他科室增加属性可在此类完成
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class Department
    {
        /// <summary>
        /// 科室ID（自动增加长）
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public Int32 Id { get; set; }

        /// <summary>
        /// 科室名称
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public String Name { get; set; }

        /// <summary>
        /// 机构ID
        /// </summary>
        [JsonProperty(PropertyName = "pharmacyId")]
        public Int32 PharmacyId { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty(PropertyName = "remark")]
        public String Remark { get; set; }
    }

}
