using System;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace Cash.Entity
{
    /// <summary>
    /// 卡类型表
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class CardType
    {
        /// <summary>
        /// 编号
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public Int32 Id { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public String Name { get; set; }

        /// <summary>
        /// 可参与促销活动
        /// </summary>
        [JsonProperty(PropertyName = "canOff")]
        public Boolean CanOff { get; set; }

        /// <summary>
        /// 可透支
        /// </summary>
        [JsonProperty(PropertyName = "canCredit")]
        public Boolean CanCredit { get; set; }

        /// <summary>
        /// 可储值
        /// </summary>
        [JsonProperty(PropertyName = "canStoreValue")]
        public Boolean CanStoreValue { get; set; }
    }
}
