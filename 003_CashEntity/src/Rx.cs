using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Cash.Entity
{
    /// <summary>
    /// 处方单  ====》  处方纲要          一个处方单可以有多种药品
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class Rx
    {
        /// <summary>
        /// Every member gets a non-null start value so a new prescription serializes fully; dates
        /// take ServiceTime.Now at construction time.
        /// </summary>
        public Rx()
        {
            Id = "";
            PharmacyId = "";
            PharmacyName = "";
            BranchId = "";
            BranchCode = "";
            BranchName = "";
            // Status, PrescriptionType, PayType and AuditResult start at 0; what 0 means is
            // defined by the server.
            Status = 0; //状态
            PrescriptionType = 0; //处方类型
            MedicalType = ""; //医保类型
            PayType = 0; //付费类型
            OutPatient = "";
            Department = "";
            PrescriptionCode = ""; //处方号
            // All the workflow dates below start at the same construction moment, so an unaudited
            // or undispensed prescription still carries a date.
            PrescriptionDate = ServiceTime.Now; //开方日期
            Clinical = "";
            Advice = "";
            PatientName = ""; //客户姓名
            Sex = 0; //客户性别
            Age = 0; //客户年龄
            CardCode = ""; //客户身份证
            Phone = ""; //客户电话
            Address = ""; //客户住址
            Money = 0d;
            Doctor = ""; //处方医生
            AuditUserId = ""; //审方人  ID
            AuditUserName = ""; //审方人 名称
            // AuditDate is filled even before any audit happens; do not use a non-null value here
            // to tell whether the prescription was audited.
            AuditDate = ServiceTime.Now; //审方日期
            AuditOpinion = ""; //审方意见
            AuditResult = 0; //审方结果
            DeploymentUserId = ""; //配药人 ID
            DeploymentUserName = ""; //配药人 名称
            DeploymentDate = ServiceTime.Now; //配药日期
            RecheckUserId = ""; //复核人      
            RecheckUserName = ""; //复核人 名称
            RecheckDate = ServiceTime.Now; //复核日期
            GrantUserId = ""; //发药人
            GrantUserName = ""; //发药人 名称
            GrantDate = ServiceTime.Now; //发药日期
            // Repeat starts at 1, not 0.
            Repeat = 1; //复诊
            AgentName = "";
            AgentCard = "";
            // Nature uses 0 for no and 1 for yes, per the field documentation, so 0 is the no
            // default.
            Nature = 0;
            VipCode = "";
            PregnancyDay = 0;
            Liver = 0;
            Renal = 0;
            CreateDate = ServiceTime.Now;
            CreateUserId = "";
            UpdateDate = ServiceTime.Now;
            UpdateUserId = "";
            // SalesId starts at 0 while still nullable; 0 is sent rather than null until a sale is
            // linked.
            SalesId = 0;
            SalesCode = "";
            SalesDate = ServiceTime.Now;
            // Finish starts true, so a new prescription reads as completed until set otherwise.
            Finish = true;
            // PreId starts as the string "0" rather than empty, matching the text type of the
            // field.
            PreId = "0";
            // RegisterItems is created empty so callers can add lines without a null check; JSON
            // may still replace it with null.
            RegisterItems = new List<RegisterItem>();
        }

        /// <summary>
        /// 处方ID
        /// </summary>
        [JsonProperty]
        public string Id { get; set; }

        /// <summary>
        /// 门店ID
        /// </summary>
        [JsonProperty]
        public string PharmacyId { get; set; }

        /// <summary>
        /// 零售ID
        /// </summary>
        [JsonProperty]
        public int? SalesId { get; set; }

        /// <summary>
        /// 门店名称
        /// </summary>
        [JsonProperty]
        public string PharmacyName { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        [JsonProperty]
        public int? Status { get; set; }

        /// <summary>
        /// 处方类型
        /// </summary>
        [JsonProperty]
        public int? PrescriptionType { get; set; }

        /// <summary>
        /// 医保类型
        /// </summary>
        [JsonProperty]
        public string MedicalType { get; set; }

        /// <summary>
        /// 付费类型
        /// </summary>
        [JsonProperty]
        public int? PayType { get; set; }

        /// <summary>
        /// 患者ID
        /// </summary>
        [JsonProperty]
        public string OutPatient { get; set; }

        /// <summary>
        /// 科室
        /// </summary>
        [JsonProperty]
        public string Department { get; set; }

        /// <summary>
        /// 处方号
        /// </summary>
        [JsonProperty]
        public string PrescriptionCode { get; set; }

        /// <summary>
        /// 开方人ID
        /// </summary>
        public string PrescriptionUserId { get; set; }

        /// <summary>
        /// 开方人姓名
        /// </summary>
        public string PrescriptionUserName { get; set; }

        /// <summary>
        /// 开方日期
        /// </summary>
        [JsonProperty]
        public DateTime? PrescriptionDate { get; set; }

        /// <summary>
        /// 临床审方
        /// </summary>
        [JsonProperty]
        public string Clinical { get; set; }

        /// <summary>
        /// 审方意见
        /// </summary>
        [JsonProperty]
        public string Advice { get; set; }

        /// <summary>
        /// 客户姓名
        /// </summary>
        [JsonProperty]
        public string PatientName { get; set; }

        /// <summary>
        /// 客户姓别
        /// </summary>
        [JsonProperty]
        public int? Sex { get; set; }

        /// <summary>
        /// 客户年龄
        /// </summary>
        [JsonProperty]
        public int? Age { get; set; }

        /// <summary>
        /// 客户身份证
        /// </summary>
        [JsonProperty]
        public string CardCode { get; set; }

        /// <summary>
        /// 客户电话
        /// </summary>
        [JsonProperty]
        public string Phone { get; set; }

        /// <summary>
        /// 客户住址
        /// </summary>
        [JsonProperty]
        public string Address { get; set; }

        /// <summary>
        /// 处方总金额
        /// </summary>
        [JsonProperty]
        public double? Money { get; set; }

        /// <summary>
        /// 处方医生
        /// </summary>
        [JsonProperty]
        public string Doctor { get; set; }

        /// <summary>
        /// 药剂师/审方人
        /// </summary>
        [JsonProperty]
        public string Checker { get; set; }

        /// <summary>
        /// 审方人ID
        /// </summary>
        [JsonProperty]
        public string AuditUserId { get; set; }

        /// <summary>
        /// 审方人名称
        /// </summary>
        [JsonProperty]
        public string AuditUserName { get; set; }

        /// <summary>
        /// 审方日期
        /// </summary>
        [JsonProperty]
        public DateTime? AuditDate { get; set; }

        /// <summary>
        /// 审方意见
        /// </summary>
        [JsonProperty]
        public string AuditOpinion { get; set; }

        /// <summary>
        /// 审方结果
        /// </summary>
        [JsonProperty]
        public int? AuditResult { get; set; }

        /// <summary>
        /// 配药人
        /// </summary>
        [JsonProperty]
        public string Deployment { get; set; }

        /// <summary>
        /// 配药人ID
        /// </summary>
        [JsonProperty]
        public string DeploymentUserId { get; set; }

        /// <summary>
        /// 配药人名称
        /// </summary>
        [JsonProperty]
        public string DeploymentUserName { get; set; }

        /// <summary>
        /// 配药日期
        /// </summary>
        [JsonProperty]
        public DateTime? DeploymentDate { get; set; }

        /// <summary>
        /// 复核人
        /// </summary>
        [JsonProperty]
        public string Rechecker { get; set; }

        /// <summary>
        /// 复核人ID
        /// </summary>
        [JsonProperty]
        public string RecheckUserId { get; set; }

        /// <summary>
        /// 复核人名称
        /// </summary>
        [JsonProperty]
        public string RecheckUserName { get; set; }

        /// <summary>
        /// 复核日期
        /// </summary>
        [JsonProperty]
        public DateTime? RecheckDate { get; set; }

        /// <summary>
        /// 发药人
        /// </summary>
        [JsonProperty]
        public string Grant { get; set; }

        /// <summary>
        /// 发药人ID
        /// </summary>
        [JsonProperty]
        public string GrantUserId { get; set; }

        /// <summary>
        /// 发药人名称
        /// </summary>
        [JsonProperty]
        public string GrantUserName { get; set; }

        /// <summary>
        /// 发药日期
        /// </summary>
        [JsonProperty]
        public DateTime? GrantDate { get; set; }

        /// <summary>
        /// 复诊
        /// </summary>
        [JsonProperty]
        public int? Repeat { get; set; }

        /// <summary>
        /// 代办人姓名
        /// </summary>
        [JsonProperty]
        public string AgentName { get; set; }

        /// <summary>
        /// 代办人身份证
        /// </summary>
        [JsonProperty]
        public string AgentCard { get; set; }

        /// <summary>
        /// 外配病历性质
        /// 外配标志 number  0-否 1-是外配病历
        /// </summary>
        [JsonProperty]
        public int? Nature { get; set; }

        /// <summary>
        /// 会员卡号(取零售客户编码)
        /// </summary>
        [JsonProperty]
        public string VipCode { get; set; }

        /// <summary>
        /// 孕妇是否停药
        /// 孕龄
        /// </summary>
        [JsonProperty]
        public int? PregnancyDay { get; set; }

        /// <summary>
        /// 肝功能
        /// </summary>
        [JsonProperty]
        public int? Liver { get; set; }

        /// <summary>
        /// 肾功能
        /// </summary>
        [JsonProperty]
        public int? Renal { get; set; }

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
        /// 修改时间
        /// </summary>
        [JsonProperty]
        public DateTime? UpdateDate { get; set; }

        /// <summary>
        /// 修改人
        /// </summary>
        [JsonProperty]
        public string UpdateUserId { get; set; }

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
        /// 完成零售
        /// </summary>
        [JsonProperty]
        public bool? Finish { get; set; }

        /// <summary>
        /// 复方ID
        /// </summary>
        [JsonProperty]
        public string PreId { get; set; }

        /// <summary>
        /// 机构ID
        /// </summary>
        [JsonProperty]
        public string BranchId { get; set; }

        /// <summary>
        /// 机构编码
        /// </summary>
        [JsonProperty]
        public string BranchCode { get; set; }

        /// <summary>
        /// 机构名称
        /// </summary>
        [JsonProperty]
        public string BranchName { get; set; }

        /// <summary>
        /// 药品集合
        /// </summary>
        [JsonProperty(PropertyName = "registerItems")]
        public List<RegisterItem> RegisterItems { get; set; }

        /// <summary>
        /// 当前处方单价格
        /// </summary>
        [JsonProperty(PropertyName = "totalPrice")]
        public decimal TotalPrice { get; set; }
    }
}
