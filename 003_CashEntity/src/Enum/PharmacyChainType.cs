using System;

namespace Cash.Entity.Enum
{
    /// <summary>
    /// 药店总分店连锁类型
    /// </summary>
    public enum PharmacyChainType
    {
        /// <summary>
        /// 总部
        /// </summary>
        Head = 0,
        /// <summary>
        /// 自营药店
        /// </summary>
        Oneself = 1,
        /// <summary>
        /// 单体药店
        /// </summary>
        Single = 2,
        /// <summary>
        /// 加盟药店
        /// </summary>
        JoinIn = 3,
        /// <summary>
        /// 直营连锁店（同 Oneself）
        /// </summary>
        Chainstores = Oneself,
        /// <summary>
        /// 孤岛（单体药店，同 Single）
        /// </summary>
        Island = Single,
        /// <summary>
        /// 联盟/连锁加盟（同 JoinIn）
        /// </summary>
        LM = JoinIn,
        Chains = JoinIn,
        /// <summary>
        /// 关联药店（同 Oneself，处方与直营连锁店同表保存、上传）
        /// </summary>
        Relation = Oneself,
        /// <summary>
        /// 固定支付方式的药店
        /// </summary>
        MellaVan = 5,
        /// <summary>
        /// 无连锁信息
        /// </summary>
        None = -1
    }
}
