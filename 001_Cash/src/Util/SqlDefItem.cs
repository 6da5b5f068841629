/*
 * Holds one resolved SQL entry: its dictionary key, the chain type it was built for, and the SQL
 * text.
 */
using Cash.Entity.Enum;

namespace Cash.Util
{
    /// <summary>
    /// SQL 字典中的一条查询（? 为参数占位）
    /// </summary>
    public class SqlDefItem
    {
        public string Key { get; set; }

        public PharmacyChainType ChainType { get; set; }

        public string SqlText { get; set; }
    }
}
