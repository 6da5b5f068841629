/*
 * Builds, on first request and under a lock, a map from each region enum value to its description
 * attribute read by reflection. Later calls return the stored map.
 */
using System.Collections.Generic;
using System.Linq;

namespace Cash.MedIns.Utils
{
    using Attribute;
    using Enum;

    public class MedInsUtils
    {
        #region Field

        private static Dictionary<MedInsRegion, RegionDescriptionAttribute> _regionDesDic = new Dictionary<MedInsRegion, RegionDescriptionAttribute>();

        private static readonly object LockObj = new object();

        #endregion

        #region Method

        public static Dictionary<MedInsRegion, RegionDescriptionAttribute> GetMedInsRegions()
        {

            lock (LockObj)
            {
                // A non-empty map means the build already ran.
                if (_regionDesDic.Count != 0)
                    return _regionDesDic;

                var regionType = typeof (MedInsRegion);

                System.Array.ForEach(System.Enum.GetValues(regionType) as MedInsRegion[], x =>
                {
                    // Looks up the enum field by its name to read the attributes declared on it.
                    var medInsArr = regionType.GetField(x.ToString()).GetCustomAttributes(typeof (RegionDescriptionAttribute), false);

                    // Values without the attribute get no entry.
                    if (medInsArr.Length <= 0) return;

                    _regionDesDic.Add(x, medInsArr.First() as RegionDescriptionAttribute);
                });

                // Sorts by Order, then Province, then City. BeiJing with Order 1 comes first, then
                // the two Shandong entries, both at int.MaxValue, ordered by city.
                _regionDesDic = _regionDesDic.OrderBy(x => x.Value.Order).ThenBy(x => x.Value.Province).ThenBy(x => x.Value.City).ToDictionary(k => k.Key, v => v.Value);

                return _regionDesDic;
            }
        }

        #endregion
    }
}
