/*
 * Holds the settings attached to one region enum field: a file-name prefix, province, city and
 * sort order. The prefix yields the name of that region's provider assembly.
 */
using System;

namespace Cash.MedIns.Attribute
{
    [AttributeUsage(AttributeTargets.Field)]
    public class RegionDescriptionAttribute : System.Attribute
    {
        #region Property

        private string _prefix;

        public string Prefix { get { return _prefix; } }

        public string Province { get; set; }

        public string City { get; set; }

        /// <summary>
        /// Fields that set no Order sort after any field that does.
        /// </summary>
        public int Order { get; set; } = int.MaxValue;

        #endregion

        #region Constructor
        public RegionDescriptionAttribute(string prefix)
        {
            _prefix = prefix;
        }

        #endregion

        #region Method

        public string GetDllName()
        {
            // Prefix "ZiBo" gives "ZiBoMedIns.dll", a bare file name that the loader joins to the
            // application base directory.
            return string.Format("{0}MedIns.dll", Prefix);
        }

        #endregion
    }
}
