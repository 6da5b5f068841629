namespace Cash.MedIns.Core.Provider
{
    using Model;

    /// <summary>
    /// 医保抽象类
    /// </summary>
    public abstract class AbstractMedInsProvider : IMedInsProvider
    {
        /// <summary>
        /// 读卡获取个人基本信息
        /// </summary>
        /// <returns></returns>
        public virtual Policyolder ReadMedInsCardInfo()
        {
            // Default for providers that do not read cards: returns null, so callers must handle a
            // null member.
            return null;
        }

        /// <summary>
        /// 结算医保费用
        /// </summary>
        /// <returns></returns>
        public virtual bool Settlement()
        {
            // Default settlement reports failure unless a derived provider overrides it.
            return false;
        }
    }
}
