using System;
using Newtonsoft.Json;

namespace Cash.Entity
{
    /// <summary>
    /// 处方明细=》与 处方纲要 是一对多的关系=》   一个处方纲要可以有多个小的处方内容        常常情况  一行是一个药品
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class RegisterItem
    {
        /// <summary>
        /// Strings start empty and dates start at ServiceTime.Now, so a new line carries the
        /// current service time until the server or caller overwrites it.
        /// </summary>
        public RegisterItem()
        {
            Id = "";
            HeadId = "";
            BranchId = "";
            BranchName = "";
            PrescriptionCode = "";
            SalesCode = "";
            SalesDate = ServiceTime.Now;
            MatCode = "";
            Dosage = "";
            Spec = "";
            UnitName = "";
            ManufName = "";
            Amount = 0;
            Price = 0;
            PriceTotal = 0;
            UseMethod = "";
            MatName = "";
            // MatId is a string here while other records in this folder carry the drug id as an
            // int; conversion is left to the caller.
            MatId = "";
            //处方单默认设置
            FrequencyDay = 1;
            // These constructor assignments repeat the property initializers, which run first;
            // both must change together or the constructor value wins.
            DailyFrequency = 3;
            DosePerIntake = 1;
            // SalesItemId links this prescription line to a retail order line and starts empty
            // until a sale exists.
            SalesItemId = "";
            CreateDate = ServiceTime.Now;
            CreateUserId = "";
        }

        /// <summary>
        /// 处方明细ID
        /// </summary>
        [JsonProperty]
        public string Id { get; set; }

        /// <summary>
        /// 门店ID
        /// </summary>
        [JsonProperty]
        public int PharmacyId { get; set; }

        /// <summary>
        /// 销售ID
        /// </summary>
        [JsonProperty]
        public int SalesId { get; set; }

        /// <summary>
        /// 门店名称
        /// </summary>
        [JsonProperty]
        public string PharmacyName { get; set; }

        /// <summary>
        /// 处方ID
        /// </summary>
        [JsonProperty]
        public string HeadId { get; set; }

        /// <summary>
        /// 处方号
        /// </summary>
        [JsonProperty]
        public int PrescriptionId { get; set; }

        /// <summary>
        /// 处方号
        /// </summary>
        [JsonProperty]
        public string PrescriptionCode { get; set; }

        /// <summary>
        /// 零售编号
        /// </summary>
        [JsonProperty]
        public string SalesCode { get; set; }

        /// <summary>
        /// 零售日期
        /// </summary>
        [JsonProperty]
        public DateTime? SalesDate { get; set; }

        /// <summary>
        /// 药品编码
        /// </summary>
        [JsonProperty]
        public string MatCode { get; set; }

        /// <summary>
        /// 剂型
        /// </summary>
        [JsonProperty]
        public string Dosage { get; set; }

        /// <summary>
        /// 规格
        /// </summary>
        [JsonProperty]
        public string Spec { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        [JsonProperty]
        public string UnitName { get; set; }

        /// <summary>
        /// 生产厂商
        /// </summary>
        [JsonProperty]
        public string ManufName { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        [JsonProperty]
        public decimal? Amount { get; set; }

        /// <summary>
        /// 价格
        /// </summary>
        [JsonProperty]
        public decimal? Price { get; set; }

        /// <summary>
        /// 金额
        /// </summary>
        [JsonProperty]
        public decimal? PriceTotal { get; set; }

        /// <summary>
        /// 使用方法
        /// </summary>
        [JsonProperty]
        public string UseMethod { get; set; }

        /// <summary>
        /// 药品名称
        /// </summary>
        [JsonProperty]
        public string MatName { get; set; }

        /// <summary>
        /// 药品ID
        /// </summary>
        [JsonProperty]
        public string MatId { get; set; }
        /// <summary>
        /// 产地
        /// </summary>
        [JsonProperty]
        public string ProductArea { get; set; }
        /// <summary>
        /// 天数
        /// </summary>
        [JsonProperty(PropertyName = "frequencyDay")]
        public int? FrequencyDay
        {
            // A null from JSON or a caller is stored, but reads always return 1, so serialization
            // never emits null for the day count.
            get => _frequencyDay ?? 1;
            // FrequencyDay and FrequencyDays share one backing field, so whichever JSON name
            // arrives last during deserialization decides the value.
            set => _frequencyDay = value;
        }

        /// <summary>
        /// 天数
        /// </summary>
        [JsonProperty(PropertyName = "frequencyDays")]
        public int? FrequencyDays
        {
            // Same field as FrequencyDay; both names are written on output, each with the same
            // value, for example 5 and 5.
            get => _frequencyDay ?? 1;
            // Setting either property overwrites the other; do not give them separate fields or
            // they will diverge.
            set => _frequencyDay = value;
        }

        /// <summary>
        /// 每日次数
        /// </summary>
        [JsonProperty]
        public int? DailyFrequency { get; set; } = 3;

        /// <summary>
        /// 每次付药量
        /// </summary>
        [JsonProperty]
        public double? DosePerIntake { get; set; } = 1;

        /// <summary>
        /// 机构ID
        /// </summary>
        [JsonProperty]
        public string BranchId { get; set; }

        /// <summary>
        /// 机构名称
        /// </summary>
        [JsonProperty]
        public string BranchName { get; set; }

        /// <summary>
        /// 零售订单明细ID
        /// </summary>
        [JsonProperty]
        public string SalesItemId { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty]
        public DateTime? CreateDate { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        [JsonProperty]
        public string CreateUserId { get; set; }

        /// <summary>
        /// RduCode defaults to the string "0" rather than empty or null, so a new line always sends
        /// a value.
        /// </summary>
        [JsonProperty]
        public string RduCode { get; set; } = "0";

        /// <summary>
        /// Backing store for both day-count properties; kept nullable so a null assignment is
        /// accepted without error.
        /// </summary>
        private int? _frequencyDay;
    }
}
