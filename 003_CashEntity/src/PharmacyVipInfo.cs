/*
 * Plain data holder for a member card record kept at the pharmacy, with lowercase property names
 * and no serializer attributes. The int members are id, pharmacyId, cardType, vipType, status,
 * svrId and pharmacyType. value and credit are double, send is bool and changeDate is long. The
 * string members are the card code and old card code, the names, the password, the certificate
 * number, vipuuid and evipId. Every other member is typed object, so callers must check the
 * runtime type before using it.
 */
namespace Cash.Entity
{
    /// <summary>
    /// 药店端会员信息
    /// </summary>
    public class PharmacyVipInfo
    {
        public int id { get; set; }

        public int pharmacyId { get; set; }

        /// <summary>
        /// 实体卡：1，电子卡：2，身份证：3
        /// </summary>
        public int cardType { get; set; }

        /// <summary>
        /// Set independently of cardType; nothing here keeps the code and its name in step.
        /// </summary>
        public string cardTypeName { get; set; }

        public int vipType { get; set; }

        public object vipTypeName { get; set; }

        public string cardCode { get; set; }

        public object validDate { get; set; }

        public object invalidDate { get; set; }

        public object makeDate { get; set; }

        public object makeUser { get; set; }

        public object makeUsername { get; set; }

        public object sendUser { get; set; }

        public object sendUsername { get; set; }

        public string password { get; set; }

        public double value { get; set; }

        public string fullName { get; set; }

        public object sex { get; set; }

        public object certType { get; set; }

        public string certNum { get; set; }

        public object birthday { get; set; }

        public object memday { get; set; }

        public object memdayName { get; set; }

        public object tel { get; set; }

        public object mobile { get; set; }

        public object history { get; set; }

        public object commonDrugs { get; set; }

        public object remark { get; set; }

        /// <summary>
        /// An int here, whereas the status fields of EvipInfo, RuleInfo and GeneralCoupon are typed
        /// object, so their values need conversion before being assigned.
        /// </summary>
        public int status { get; set; }

        public bool send { get; set; }

        public double credit { get; set; }

        public object address { get; set; }

        public object birthdayNum { get; set; }

        public object memdayNum { get; set; }

        public long changeDate { get; set; }

        public string oldCardCode { get; set; }

        public int svrId { get; set; }

        public object liver { get; set; }

        public object renal { get; set; }

        public object sendDate { get; set; }

        public object sendPharmacyName { get; set; }

        public object sendPharmacyId { get; set; }

        public object weChat { get; set; }

        public object tencentQQ { get; set; }

        public object pinyin { get; set; }

        public object codeType { get; set; }

        public object email { get; set; }

        public object postalcode { get; set; }

        public object createDate { get; set; }

        public object lastUpdateDate { get; set; }

        public object cumulativeCredit { get; set; }

        public object cumulativeValue { get; set; }

        public object parentId { get; set; }

        public object isEvip { get; set; }

        public object isMigrate { get; set; }

        /// <summary>
        /// vipuuid and evipId are strings held separately from the integer id.
        /// </summary>
        public string vipuuid { get; set; }

        /// <summary>
        /// evipId
        /// </summary>
        public string evipId { get; set; }

        public object createUserId { get; set; }

        public object updateDate { get; set; }

        public object updateUserId { get; set; }

        /// <summary>
        /// An int, as in RuleInfo and VipRule, while GeneralCoupon holds pharmacyType as object.
        /// </summary>
        public int pharmacyType { get; set; }
    }
}
