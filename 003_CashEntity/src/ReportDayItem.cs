using System;
using Newtonsoft.Json;

namespace Cash.Entity
{
    /// <summary>
    /// No JsonObject attribute, so Newtonsoft serializes every public property under its C# name,
    /// except MatOff which is mapped from "off".
    /// </summary>
    public class ReportDayItem
    {
        /// <summary>
        /// 零售流水账单号
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 交易类型：零售，退货
        /// </summary>
        public string SalesType { get; set; }
        /// <summary>
        /// 零售模式:零售模式，购物模式，会员折扣 
        /// </summary>
        public string SalesModel { get; set; }
        /// <summary>
        /// 交易时间
        /// </summary>
        public DateTime OrderDate { get; set; }
        /// <summary>
        /// 药品编码
        /// </summary>
        public string MatCode { get; set; }
        /// <summary>
        /// 药品名称
        /// </summary>
        public string MatName { get; set; }
        /// <summary>
        /// 通用名名称
        /// </summary>
        public string MatCommon { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        public string UnitName { get; set; }
        /// <summary>
        /// 规格
        /// </summary>
        public string Spec { get; set; }
        /// <summary>
        /// 生产厂商
        /// </summary>
        public string ManufName { get; set; }
        /// <summary>
        /// 批号
        /// </summary>
        public string BatchNum { get; set; }
        /// <summary>
        /// 序号
        /// </summary>
        public int? Repeat { get; set; }
        /// <summary>
        /// Nullable so a report row can arrive without a quantity; totals computed from these must
        /// treat null separately from zero.
        /// </summary>
        public decimal? Amount { get; set; }
        /// <summary>
        /// 单价
        /// </summary>
        public decimal? Price { get; set; }
        /// <summary>
        /// 金额
        /// </summary>
        public decimal? Total { get; set; }

        /// <summary>
        /// Nullable decimal; a missing field leaves null rather than zero.
        /// </summary>
        public decimal? IxbenexOff { get; set; }
        /// <summary>
        /// 购药赠积分
        /// </summary>
        public decimal? YunRebatePh { get; set; }

        /// <summary>
        /// Held as text, not a number, so it is passed through without parsing.
        /// </summary>
        public string IxbenexGift { get; set; }
        /// <summary>
        /// 营业员编号
        /// </summary>
        public int Saler { get; set; }
        /// <summary>
        /// 营业员姓名
        /// </summary>
        public string SalerName { get; set; }
        /// <summary>
        /// 整单折扣
        /// </summary>
        public decimal? OrderOff { get; set; }
        /// <summary>
        /// 单品折扣
        /// </summary>
        [JsonProperty(PropertyName = "off")]
        public decimal? MatOff { get; set; }

        /// <summary>
        /// Serialized under its own name Piats since there is no attribute.
        /// </summary>
        public string Piats { get; set; }
        /// <summary>
        /// 付款金额
        /// </summary>
        public decimal? Round { get; set; }
    }
}
