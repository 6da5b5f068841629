/*
 * Holds display text for each synchronization step as string constants.
 */
namespace Cash.Core.Sync
{
    /// <summary>
    /// The values are const, so compilers copy them into every assembly that reads them, and
    /// changing one needs those assemblies rebuilt.
    /// </summary>
    public class SynchronousDataUpdaters
    {
        public const string PHARMACY = "同步药店信息";

        public const string BARGAIN = "同步特价商品信息";

        public const string BARGAIN_TYPE = "同步特价政策信息";

        public const string CARD_TYPE = "同步会员卡类型信息";

        public const string DEPARTMENT = "同步部门信息";

        public const string DRUGWARN = "同步慎用药信息";

        public const string FORBIDEN = "同步配伍禁忌信息";

        public const string MATERIALS = "同步商品信息";

        public const string MATERALS_PUSH = "同步荐品信息";

        public const string MEMBERS = "同步会员信息";

        public const string MEMBER_TYPE = "同步会员卡信息";

        public const string PAY_TYPE = "同步支付类型信息";

        public const string PIATS = "同步药品监管码信息";

        public const string PROMOTIONS = "同步促销信息";

        public const string SHELVES = "同步柜台/货架信息";

        public const string STORAGE = "同步库存信息";

        public const string UNITS = "同步计量单位";

        public const string USERROLE_CHAIN = "同步角色(连锁)信息";

        public const string USERROLES = "同步角色信息";

        public const string USERS = "同步员工信息";

        public const string VIPDAY = "同步会员日信息";
    }
}
