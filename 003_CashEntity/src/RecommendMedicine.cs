/*
 * Describes one medicine in a recommendation: the store, the product's ids, codes and names,
 * dosage form, spec, unit, maker, origin and licence number. OptOut serialization writes every
 * public property, and the JsonProperty attributes only set the camelCase key names.
 * RecommendSellMedicine holds these entries in its Medicines list, and HeadId carries the string
 * id of that parent record. There is no constructor, so string members stay null and ints stay 0
 * until they are assigned.
 */
using Newtonsoft.Json;

namespace Cash.Entity
{
    /// <summary>
    /// 推荐用药  ===》    药品对象
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class RecommendMedicine
    {
        /// <summary>
        /// ID
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>
        /// The store id is an int here, while Id and HeadId are strings, so each must be mapped
        /// with its own type when reading or writing JSON.
        /// </summary>
        [JsonProperty(PropertyName = "pharmacyId")]
        public int PharmacyId { get; set; }
        /// <summary>
        /// Display name of the store, sent next to PharmacyId under the key pharmacyName.
        /// </summary>
        [JsonProperty(PropertyName = "pharmacyName")]
        public string PharmacyName { get; set; }
        /// <summary>
        /// 药品ID
        /// </summary>
        [JsonProperty(PropertyName = "matId")]
        public int MatId { get; set; }

        /// <summary>
        /// 药品编码
        /// </summary>
        [JsonProperty(PropertyName = "matCode")]
        public string MatCode { get; set; }

        /// <summary>
        /// 条码
        /// </summary>
        [JsonProperty(PropertyName = "barCode")]
        public string BarCode { get; set; }

        /// <summary>
        /// 药品名称
        /// </summary>
        [JsonProperty(PropertyName = "matName")]
        public string MatName { get; set; }

        /// <summary>
        /// 通用名
        /// </summary>
        [JsonProperty(PropertyName = "commonName")]
        public string CommonName { get; set; }

        /// <summary>
        /// 剂型
        /// </summary>
        [JsonProperty(PropertyName = "dosage")]
        public string Dosage { get; set; }

        /// <summary>
        /// 规格
        /// </summary>
        [JsonProperty(PropertyName = "spec")]
        public string Spec { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        [JsonProperty(PropertyName = "unitId")]
        public int UnitId { get; set; }

        /// <summary>
        /// 生产厂家
        /// </summary>
        [JsonProperty(PropertyName = "manufName")]
        public string ManufName { get; set; }

        /// <summary>
        /// 产地
        /// </summary>
        [JsonProperty(PropertyName = "productArea")]
        public string ProductArea { get; set; }

        /// <summary>
        /// 药品注册证
        /// </summary>
        [JsonProperty(PropertyName = "licenseNum")]
        public string LicenseNum { get; set; }

        /// <summary>
        /// 【推荐用药】ID
        /// </summary>
        [JsonProperty(PropertyName = "headId")]
        public string HeadId { get; set; }

    }
}
