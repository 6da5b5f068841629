/*
 * Reads a whole table, chosen by name, through SqLiteHelper.Query2_0DataTable.
 */
using Cash.LogManager;
using System;
using System.Data.SQLite;

namespace Cash.Core.Database.DAL
{
    class Pc2_0DAl
    {
        /// <summary>
        /// 查询2.0数据
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <returns></returns>
        public System.Data.DataTable QueryData(string tableName)
        {
            if (string.IsNullOrEmpty(tableName))
            {
                return null;
            }

            try
            {
                // The name is wrapped in double quotes with any embedded quote doubled, so SQLite
                // reads it as one identifier; an empty name or a failed query gives null.
                string sql = "select * from \"" + tableName.Replace("\"", "\"\"") + "\"";
                System.Data.DataTable dt = SqLiteHelper.Query2_0DataTable(sql);
                return dt;
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("查询2.0数据失败", ex);
            }
            return null;

        }
    }
}
