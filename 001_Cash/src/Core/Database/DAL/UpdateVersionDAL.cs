/*
 * Reads and writes the version-update record in update_version_info. Query maps the first row into
 * an UpdateVersionModel, and Update overwrites the update flag, the time and both version strings.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Text;
using Cash.Core.Extend;
using Cash.LogManager;
using Cash.Model.PCModel;

namespace Cash.Core.Database.DAL
{
    /// <summary>
    /// Has no fields; both methods go straight to SqLiteHelper.
    /// </summary>
    internal class UpdateVersionDAL
    {
        /// <summary>
        /// 查询终端版本更新记录
        /// </summary>
        /// <returns>查询终端版本更新记录</returns>
        public UpdateVersionModel Query()
        {
            // Query has no try/catch, so a SQL or conversion failure reaches the caller. An empty
            // table gives a model with default fields.
            string strSql = "select * from update_version_info";
            var obj = new UpdateVersionModel();
            DataTable dt = SqLiteHelper.ExecuteDataTable(strSql);
            if (dt != null && dt.Rows.Count > 0)
            {
                obj.id = ConvertExtend.ToInt(dt.Rows[0]["id"]);
                obj.is_update =ConvertExtend.ToBool(dt.Rows[0]["is_update"]);
                obj.update_time = dt.Rows[0]["update_time"]?.ToString();
                obj.update_source_version = dt.Rows[0]["update_source_version"]?.ToString();
                obj.update_destion_version = dt.Rows[0]["update_destion_version"]?.ToString();
            }
                   return obj;
        }

        /// <summary>
        /// 更新终端版本信息
        /// </summary>
        /// <param name="model">终端版本信息</param>
        /// <returns></returns>
        public bool Update(UpdateVersionModel model)
        {
            try
            {
                StringBuilder strSql = new StringBuilder();
                // There is no WHERE clause, so every row in update_version_info gets these values.
                // The result is true when at least one row exists.
                strSql.Append("update update_version_info set ");
                strSql.Append(" is_update=" + (model.is_update ? 1 : 0));
                strSql.Append(" ,update_time=@update_time");
                strSql.Append(" ,update_source_version=@update_source_version");
                strSql.Append(" ,update_destion_version=@update_destion_version");
                // Null strings are bound as empty strings, so later reads see "" rather than
                // DBNull.
                return SqLiteHelper.ExecuteNonQuery(strSql.ToString(),
                    new SQLiteParameter("@update_time", model.update_time ?? string.Empty),
                    new SQLiteParameter("@update_source_version", model.update_source_version ?? string.Empty),
                    new SQLiteParameter("@update_destion_version", model.update_destion_version ?? string.Empty)) > 0;
            }
            catch (Exception e)
            {
                Log4NetManager.ErrorLog("sql执行异常", e);
                return false;
            }
        }
    }
}
