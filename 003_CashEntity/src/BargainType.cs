/*
 * Describes one discount activity setting for a pharmacy, bound to JSON by the named properties.
 * Its pricing-method codes are available both as the raw comma-separated SellByType string and as
 * the SellType array, which is parsed from that string on first read. The parsed array is cached
 * in _sellType, so SellType shows SellByType as it was at the first successful parse. ListMaterial
 * starts as an empty list rather than null.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace Cash.Entity
{
    /// <summary>
    /// 优惠活动设置表
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class BargainType
    {
        /// <summary>
        /// Filled by the SellType getter and never cleared, so assigning SellByType after a
        /// successful parse does not change SellType.
        /// </summary>
        private String[] _sellType;

        public BargainType()
        {

        }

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
        /// 代号
        /// </summary>
        [JsonProperty(PropertyName = "code")]
        public String Code { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public String Name { get; set; }

        /// <summary>
        /// 计价方式 1 异价买 2 买几送几 3 捆绑销售 4 让价 5 满几减 6 优惠价 7 赠品
        /// </summary>
        [JsonProperty(PropertyName = "sellbytype")]
        public String SellByType { get; set; }

        public String[] SellType
        {
            get
            {
                if (_sellType != null)
                    return _sellType;

                // A null or empty SellByType leaves the cache null, so null is returned and the
                // next read tries to parse again.
                if (!String.IsNullOrEmpty(SellByType))
                {
                    // Trailing commas are trimmed first, so "1,4," splits into {"1","4"}, while
                    // "1,,4" still yields an empty middle entry.
                    var s = SellByType.TrimEnd(',');
                    _sellType = s.Split(',');
                }

                return _sellType;
            }
        }

        /// <summary>
        /// 限制数量
        /// </summary>
        [JsonProperty(PropertyName = "limitnum")]
        public Int32? LimitNum { get; set; }

        /// <summary>
        /// 限制开始时间
        /// </summary>
        [JsonProperty(PropertyName = "limitstartdate")]
        public DateTime? LimitStartDate { get; set; }

        /// <summary>
        /// 限制结束时间
        /// </summary>
        [JsonProperty(PropertyName = "limitenddate")]
        public DateTime? LimitEndDate { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty(PropertyName = "remark")]
        public String Remark { get; set; }

        /// <summary>
        /// 优惠活动范围
        /// </summary>
        public List<BargainMaterial> ListMaterial { get; set; } = new List<BargainMaterial>();
    }
}
