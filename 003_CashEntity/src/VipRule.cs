/*
 * Holds a member registration rule with lowercase property names. offType is a nullable int, and
 * offValue, value and mark are decimal, while isInt is an int rather than a bool. The parent,
 * remark, credit requirement, serial number and old rule id are typed object, as are all audit
 * fields except the string createUserId.
 */
namespace Cash.Entity
{
    /// <summary>
    /// 注册规则
    /// </summary>
    public class VipRule
    {
        public string id { get; set; }

        public object parentId { get; set; }

        public int pharmacyId { get; set; }

        public int pharmacyType { get; set; }

        public string name { get; set; }

        public int? offType { get; set; }

        public decimal offValue { get; set; }

        public object remark { get; set; }

        public decimal value { get; set; }

        public decimal mark { get; set; }

        public int isInt { get; set; }

        public object requireCredit { get; set; }
        
        public object serialNum { get; set; }

        public object oldRuleId { get; set; }

        public string createUserId { get; set; }

        public object createDate { get; set; }

        public object updateUserId { get; set; }

        public object updateDate { get; set; }
    }
}
