namespace Cash.MedIns.Core.Provider
{
    using Model;

    /// <summary>
    /// 医保Provider interface
    /// </summary>
    public interface IMedInsProvider
    {
        /// <summary>
        /// 读卡获取个人基本信息
        /// </summary>
        /// <returns></returns>
        Policyolder ReadMedInsCardInfo();

        /// <summary>
        /// 结算医保费用
        /// </summary>
        /// <returns></returns>
        bool Settlement();
    }
}
