using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Cash.Entity
{
    /// <summary>
    /// This is the wrapper under the "prescriptions" key. The list is null when the key is missing.
    /// </summary>
    public class Data
    {
        [JsonProperty("prescriptions")]
        public List<Prescription> Prescriptions { get; set; }
    }

    /// <summary>
    /// 处方实体类
    /// </summary>
    public class Prescription
    {

        /// <summary>
        /// HIS主键ID
        /// </summary>
        [JsonProperty("id")]
        public int Id { get; set; }

        /// <summary>
        /// 机构id
        /// </summary>
        [JsonProperty("pharmacyId")]
        public int PharmacyId { get; set; }

        /// <summary>
        /// 处方类型
        /// </summary>
        [JsonProperty("prescriptionType")]
        public Nullable<Int32> PrescriptionType { get; set; }

        /// <summary>
        /// 医疗类型
        /// </summary>
        [JsonProperty("medicalType")]
        public object MedicalType { get; set; }

        /// <summary>
        /// 支付类型
        /// </summary>
        [JsonProperty("payType")]
        public int PayType { get; set; }

        /// <summary>
        /// 门诊号
        /// </summary>
        [JsonProperty("outPatient")]
        public String OutPatient { get; set; }

        /// <summary>
        /// 门诊科室
        /// </summary>
        [JsonProperty("department")]
        public object Department { get; set; }

        /// <summary>
        /// 处方号
        /// </summary>
        [JsonProperty("prescriptionCode")]
        public String PrescriptionCode { get; set; }

        /// <summary>
        /// 处方日期
        /// </summary>
        [JsonProperty("prescriptionDate")]
        public Int64 PrescriptionDate { get; set; }

        /// <summary>
        /// 诊断
        /// </summary>
        [JsonProperty("clinical")]
        public object Clinical { get; set; }

        /// <summary>
        /// 医嘱
        /// </summary>
        [JsonProperty("advice")]
        public object Advice { get; set; }

        /// <summary>
        /// 病人姓名
        /// </summary>
        [JsonProperty("patientName")]
        public String PatientName { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        [JsonProperty("sex")]
        public String Sex { get; set; }

        /// <summary>
        /// 年龄
        /// </summary>
        [JsonProperty("age")]
        public Int32 Age { get; set; }

        /// <summary>
        /// 身份证号
        /// </summary>
        [JsonProperty("cardCode")]
        public String CardCode { get; set; }

        /// <summary>
        /// 手机号码
        /// </summary>
        [JsonProperty("phone")]
        public String Phone { get; set; }

        /// <summary>
        /// 地址
        /// </summary>
        [JsonProperty("address")]
        public String Address { get; set; }

        /// <summary>
        /// 金额
        /// </summary>
        [JsonProperty("money")]
        public object Money { get; set; }

        /// <summary>
        /// 医师
        /// </summary>
        [JsonProperty("doctor")]
        public String Doctor { get; set; }

        /// <summary>
        /// 审核医师
        /// </summary>
        [JsonProperty("checker")]
        public object Checker { get; set; }

        /// <summary>
        /// 配药医师
        /// </summary>
        [JsonProperty("deployment")]
        public object Deployment { get; set; }

        /// <summary>
        /// 复核医师
        /// </summary>
        [JsonProperty("rechecker")]
        public object Rechecker { get; set; }

        /// <summary>
        /// 核发人
        /// </summary>
        [JsonProperty("grant")]
        public object Grant { get; set; }

        /// <summary>
        /// 续方
        /// </summary>
        [JsonProperty("repeat")]
        public object Repeat { get; set; }

        /// <summary>
        /// 代办人姓名
        /// </summary>
        [JsonProperty("agentName")]
        public object AgentName { get; set; }

        /// <summary>
        /// 代办人身份证
        /// </summary>
        [JsonProperty("agentCard")]
        public object AgentCard { get; set; }

        /// <summary>
        /// 医疗保险性质，暂无
        /// </summary>
        [JsonProperty("nature")]
        public object Nature { get; set; }

        /// <summary>
        /// 医保卡号，暂无
        /// </summary>
        [JsonProperty("vipCode")]
        public object VipCode { get; set; }

        /// <summary>
        /// 创建日期
        /// </summary>
        [JsonProperty("createDate")]
        public Int64 CreateDate { get; set; }

        /// <summary>
        /// 孕期天数
        /// </summary>
        [JsonProperty("pregnancyDay")]
        public object PregnancyDay { get; set; }

        /// <summary>
        /// 肝功能因素
        /// </summary>
        [JsonProperty("liver")]
        public object Liver { get; set; }

        /// <summary>
        /// 肾功能因素
        /// </summary>
        [JsonProperty("renal")]
        public object Renal { get; set; }

        /// <summary>
        /// 是否已完成,0否1是
        /// </summary>
        [JsonProperty("isFinish")]
        public Boolean IsFinish { get; set; }

        /// <summary>
        /// 医保处方笺号，暂无
        /// </summary>
        [JsonProperty("medicalCardCode")]
        public object MedicalCardCode { get; set; }

        /// <summary>
        /// 自编处方号，暂无
        /// </summary>
        [JsonProperty("medicalBookCode")]
        public string MedicalBookCode { get; set; }

        /// <summary>
        /// 更新日期
        /// </summary>
        [JsonProperty("updateDate")]
        public object UpdateDate { get; set; }

        /// <summary>
        /// 处方表统一唯一ID
        /// </summary>
        [JsonProperty("headuuid")]
        public String Headuuid { get; set; }

        /// <summary>
        /// 处方明细集合
        /// </summary>
        [JsonProperty("preItems")]
        public List<PreItem> PreItems { get; set; }

        /// <summary>
        /// 处方表连接类
        /// </summary>
        [JsonProperty("preAttachInfo")]
        public PreAttachInfo PreAttachInfo { get; set; }
    }


    /// <summary>
    /// 处方明细表
    /// </summary>
    public class PreItemAttachInfo
    {
        /// <summary>
        /// uuid主键
        /// </summary>
        [JsonProperty("id")]
        public String Id { get; set; }

        /// <summary>
        /// 处方明细表ID
        /// </summary>
        [JsonProperty("prescriptionItemId")]
        public Int32 PrescriptionItemId { get; set; }

        /// <summary>
        /// 相关诊断
        /// </summary>
        [JsonProperty("diagnosisId")]
        public String DiagnosisId { get; set; }

        /// <summary>
        /// 门店中心id
        /// </summary>
        [JsonProperty("ffId")]
        public Int32 FfId { get; set; }

        /// <summary>
        /// HIS处方证号
        /// </summary>
        [JsonProperty("hisPrescriptionCode")]
        public String HisPrescriptionCode { get; set; }

        /// <summary>
        /// 医疗机构
        /// </summary>
        [JsonProperty("communityId")]
        public Int32 CommunityId { get; set; }

        /// <summary>
        /// 是否有效(0无效，1有效)
        /// </summary>
        [JsonProperty("valid")]
        public Int32 Valid { get; set; }

        /// <summary>
        /// 医保编码
        /// </summary>
        [JsonProperty("belongCode")]
        public String BelongCode { get; set; }

        /// <summary>
        /// 收费时间
        /// </summary>
        [JsonProperty("chargeTime")]
        public object ChargeTime { get; set; }

        /// <summary>
        /// 收费人姓名
        /// </summary>
        [JsonProperty("chargeName")]
        public String ChargeName { get; set; }

        /// <summary>
        /// 是否药店取药(0医院取药，1药店取药)
        /// </summary>
        [JsonProperty("isPharmacyGet")]
        public Int32 IsPharmacyGet { get; set; }

        /// <summary>
        /// 退费时间
        /// </summary>
        [JsonProperty("returnTime")]
        public object ReturnTime { get; set; }

        /// <summary>
        /// 退费员工姓名
        /// </summary>
        [JsonProperty("returnName")]
        public object ReturnName { get; set; }

        /// <summary>
        /// 创建日期
        /// </summary>
        [JsonProperty("createDate")]
        public Int64 CreateDate { get; set; }

        /// <summary>
        /// 更新日期
        /// </summary>
        [JsonProperty("updateDate")]
        public object UpdateDate { get; set; }
    }

    /// <summary>
    /// 处方明细类
    /// </summary>
    public class PreItem
    {
        /// <summary>
        /// his主键ID
        /// </summary>
        [JsonProperty("id")]
        public Int32 Id { get; set; }

        /// <summary>
        /// 机构号
        /// </summary>
        [JsonProperty("pharmacyId")]
        public Int32 PharmacyId { get; set; }

        /// <summary>
        /// 处方号
        /// </summary>
        [JsonProperty("prescriptionCode")]
        public String PrescriptionCode { get; set; }

        /// <summary>
        /// 销售单号
        /// </summary>
        [JsonProperty("salesCode")]
        public object SalesCode { get; set; }

        /// <summary>
        /// 销售日期
        /// </summary>
        [JsonProperty("salesDate")]
        public object SalesDate { get; set; }

        /// <summary>
        /// 商品编码
        /// </summary>
        [JsonProperty("matCode")]
        public object MatCode { get; set; }

        /// <summary>
        /// 剂型
        /// </summary>
        [JsonProperty("dosage")]
        public object Dosage { get; set; }

        /// <summary>
        /// 规格
        /// </summary>
        [JsonProperty("spec")]
        public String Spec { get; set; }

        /// <summary>
        /// 计价单位
        /// </summary>
        [JsonProperty("unitName")]
        public String UnitName { get; set; }

        /// <summary>
        /// 生产企业
        /// </summary>
        [JsonProperty("manufName")]
        public object ManufName { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        [JsonProperty("amount")]
        public Decimal Amount { get; set; }

        /// <summary>
        /// 单价
        /// </summary>
        [JsonProperty("price")]
        public Decimal Price { get; set; }

        /// <summary>
        /// 总价
        /// </summary>
        [JsonProperty("priceTotal")]
        public Decimal PriceTotal { get; set; }

        /// <summary>
        /// 用法
        /// </summary>
        [JsonProperty("useMethod")]
        public String UseMethod { get; set; }

        /// <summary>
        /// 药品名称
        /// </summary>
        [JsonProperty("matName")]
        public String MatName { get; set; }

        /// <summary>
        /// 频率天数
        /// </summary>
        [JsonProperty("frequencyDays")]
        public Int32 FrequencyDays { get; set; }

        /// <summary>
        /// 每日频数
        /// </summary>
        [JsonProperty("dailyFrequency")]
        public object DailyFrequency { get; set; }

        /// <summary>
        /// 单次计量
        /// </summary>
        [JsonProperty("dosePerIntake")]
        public Decimal DosePerIntake { get; set; }

        /// <summary>
        /// RDU类型
        /// </summary>
        [JsonProperty("rduCode")]
        public object RduCode { get; set; }

        /// <summary>
        /// 销售单明细ID
        /// </summary>
        [JsonProperty("salesItemId")]
        public object SalesItemId { get; set; }

        /// <summary>
        /// 购买单位
        /// </summary>
        [JsonProperty("purUnitName")]
        public String PurUnitName { get; set; }

        /// <summary>
        /// 创建日期
        /// </summary>
        [JsonProperty("createDate")]
        public Int64 CreateDate { get; set; }

        /// <summary>
        /// 更新日期
        /// </summary>
        [JsonProperty("updateDate")]
        public object UpdateDate { get; set; }

        /// <summary>
        /// 处方(明细信息)开发者本地唯一uuid
        /// </summary>
        [JsonProperty("itemuuid")]
        public String Itemuuid { get; set; }

        /// <summary>
        /// 处方明细关联表
        /// </summary>
        [JsonProperty("preItemAttachInfo")]
        public PreItemAttachInfo PreItemAttachInfo { get; set; }
    }


    /// <summary>
    /// 处方扩展表
    /// </summary>
    public class PreAttachInfo
    {
        /// <summary>
        /// 唯一主键ID
        /// </summary>
        [JsonProperty("id")]
        public String Id { get; set; }

        /// <summary>
        /// 处方表ID
        /// </summary>
        [JsonProperty("prescriptionId")]
        public Int32 PrescriptionId { get; set; }

        /// <summary>
        /// 相关诊断
        /// </summary>
        [JsonProperty("diagnosisId")]
        public String DiagnosisId { get; set; }

        /// <summary>
        /// 医疗机构编号
        /// </summary>
        [JsonProperty("communityId")]
        public Int32 CommunityId { get; set; }

        /// <summary>
        /// 就诊科室编码
        /// </summary>
        [JsonProperty("departCode")]
        public String DepartCode { get; set; }

        /// <summary>
        /// 就诊科室名称
        /// </summary>
        [JsonProperty("departName")]
        public String DepartName { get; set; }

        /// <summary>
        /// 上级科室编码
        /// </summary>
        [JsonProperty("upDepartCode")]
        public String UpDepartCode { get; set; }

        /// <summary>
        /// 上级科室名称
        /// </summary>
        [JsonProperty("upDepartName")]
        public String UpDepartName { get; set; }

        /// <summary>
        /// 处方分组
        /// </summary>
        [JsonProperty("prescriptionGroup")]
        public String PrescriptionGroup { get; set; }

        /// <summary>
        /// 是否草药类型(00==中药,01==成药,02==草药,03==中药饮片成药,04==中药饮片血清,05==中药提取物,06==辅助用药)
        /// </summary>
        [JsonProperty("materialType")]
        public object MaterialType { get; set; }

        /// <summary>
        /// 处方是否有效（0无效1有效）
        /// </summary>
        [JsonProperty("valid")]
        public Int32 Valid { get; set; }

        /// <summary>
        /// 处方去向类型（0当前药店1其他药店2系统处方）
        /// </summary>
        [JsonProperty("getMode")]
        public Int32 GetMode { get; set; }

        /// <summary>
        /// 处方药店ID
        /// </summary>
        [JsonProperty("pharmacyId")]
        public Int32 PharmacyId { get; set; }

        /// <summary>
        /// 处方药店名称
        /// </summary>
        [JsonProperty("pharmacyName")]
        public object PharmacyName { get; set; }

        /// <summary>
        /// 处方是否已取药,0：否，1：是
        /// </summary>
        [JsonProperty("isGet")]
        public object IsGet { get; set; }

        /// <summary>
        /// 关联销售单号
        /// </summary>
        [JsonProperty("salesCode")]
        public object SalesCode { get; set; }

        /// <summary>
        /// 销售时间
        /// </summary>
        [JsonProperty("salesTime")]
        public object SalesTime { get; set; }

        /// <summary>
        /// 销售处方金额
        /// </summary>
        [JsonProperty("salesMoney")]
        public object SalesMoney { get; set; }

        /// <summary>
        /// 收银员姓名
        /// </summary>
        [JsonProperty("cashierName")]
        public object CashierName { get; set; }

        /// <summary>
        /// 退货单号
        /// </summary>
        [JsonProperty("returnCode")]
        public object ReturnCode { get; set; }

        /// <summary>
        /// 退货时间
        /// </summary>
        [JsonProperty("returnTime")]
        public object ReturnTime { get; set; }

        /// <summary>
        /// 退货金额
        /// </summary>
        [JsonProperty("returnMoney")]
        public object ReturnMoney { get; set; }

        /// <summary>
        /// 退货收款员姓名
        /// </summary>
        [JsonProperty("returnCashName")]
        public object ReturnCashName { get; set; }

        /// <summary>
        /// HIS处方证号
        /// </summary>
        [JsonProperty("hisPrescriptionCode")]
        public String HisPrescriptionCode { get; set; }

        /// <summary>
        /// 创建日期
        /// </summary>
        [JsonProperty("createDate")]
        public Int64 CreateDate { get; set; }

        /// <summary>
        /// 更新日期
        /// </summary>
        [JsonProperty("updateDate")]
        public object UpdateDate { get; set; }
    }
}
