/*
 * Gives callers one static call that turns a region into its provider, leaving caching and
 * assembly loading to the per-region loader.
 */
namespace Cash.MedIns.Core.Provider
{
    using Utils;
    using Enum;

    public class MedInsProviderFactory
    {
        #region method

        /// <summary>
        /// 获得医保静态工厂模式方法
        /// </summary>
        /// <param name="region"></param>
        /// <returns></returns>
        public static IMedInsProvider GetMedInsProvider(MedInsRegion region)
        {
            return MedInsProviderLoder.GetMedInsProviderLoder(region).GetProvider();
        }

        #endregion
    }
}
