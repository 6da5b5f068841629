/*
 * Loads the provider assembly that a region's description attribute names from the application
 * base directory, then creates and caches one provider instance from it. A static map keeps one
 * loader per region. Each loader's own map holds at most one entry, keyed by the interface type.
 * GetProvider loads on its first call under a shared lock and returns the cached instance after
 * that.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;

namespace Cash.MedIns.Core.Provider
{
    using Utils;
    using Enum;

    public class MedInsProviderLoder
    {
        #region filed

        private readonly MedInsRegion _medInsRegion;

        private static readonly object LockObj = new object();

        private readonly Dictionary<Type, object> _dicMedInsProviders = new Dictionary<Type, object>();

        private static readonly Dictionary<MedInsRegion, MedInsProviderLoder> DicMedInsProviderLoders = new Dictionary<MedInsRegion, MedInsProviderLoder>();

        #endregion

        #region constractor

        private MedInsProviderLoder(MedInsRegion region)
        {
            _medInsRegion = region;
        }

        #endregion

        #region method

        /// <summary>
        /// 加载医保地区dll
        /// </summary>
        private void LoderDll()
        {
            // A region with no description attribute has no key here, so the indexer throws.
            var medInsRegionDescAtt = MedInsUtils.GetMedInsRegions()[_medInsRegion];

            var dllFilePath = AppDomain.CurrentDomain.BaseDirectory + medInsRegionDescAtt.GetDllName();

            if (!File.Exists(dllFilePath))
                throw new DllNotFoundException(string.Format("{0}{1}医保Provider缺失，请更新程序并重新设置医保地区后重新尝试。", medInsRegionDescAtt.Province, medInsRegionDescAtt.City?.Trim() ?? ""));

            var assembly = Assembly.LoadFrom(dllFilePath);

            // The first implementing type that GetTypes returns wins, and the break stops the
            // search there.
            foreach (var t in assembly.GetTypes())
            {
                if (typeof (IMedInsProvider).IsAssignableFrom(t))
                {
                    lock (LockObj)
                        _dicMedInsProviders[typeof (IMedInsProvider)] = assembly.CreateInstance(t.FullName);

                    break;
                }
            }
        }

        /// <summary>
        /// 获得医保Provider加载对象
        /// </summary>
        /// <returns></returns>
        public static MedInsProviderLoder GetMedInsProviderLoder(MedInsRegion region)
        {
            // Loaders stay in this map for the process lifetime, so each region's provider is
            // built at most once per loader.
            if (!DicMedInsProviderLoders.ContainsKey(region))
                DicMedInsProviderLoders[region] = new MedInsProviderLoder(region);

            return DicMedInsProviderLoders[region];
        }

        public IMedInsProvider GetProvider()
        {
            lock (LockObj)
            {
                if (_dicMedInsProviders.Count == 0)
                {
                    LoderDll();
                }

                // If the assembly had no implementing type, the map stays empty and this lookup
                // throws KeyNotFoundException, so the next call tries the load again.
                return (IMedInsProvider)_dicMedInsProviders[typeof(IMedInsProvider)];
            }
        }

        #endregion
    }
}
