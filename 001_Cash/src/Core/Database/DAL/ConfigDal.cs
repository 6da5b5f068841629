/*
 * Updates merchant settings in merchant_config with one UPDATE that always assigns a fresh Guid to
 * id and then adds restart, ticket_style and auto_clear_platform only when the model supplies a
 * non-empty value, each bound as a parameter.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Text;
using Cash.Core.Extend;
using Cash.LogManager;
using Cash.Model.PCModel;

namespace Cash.Core.Database.DAL
{
    internal class ConfigDAL
    {
        /// <summary>
        /// 更新商户配置
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool MerchantConfigUpdate(MerchantInfoConfigModel obj)
        {
            try
            {

                StringBuilder sql = new StringBuilder();
                List<SQLiteParameter> parameters = new List<SQLiteParameter>();
                sql.Append("update merchant_config set");
                // The id assignment gives SET a first item so each optional field can be appended
                // with a leading comma; it also gives id a new Guid on every call.
                sql.Append(string.Format(" id='{0}'", Guid.NewGuid()));
                if (!string.IsNullOrEmpty(obj.restart))
                {
                    sql.Append(" ,restart=@restart");
                    parameters.Add(new SQLiteParameter("@restart", obj.restart));
                }
                if (!string.IsNullOrEmpty(obj.ticket_style))
                {
                    sql.Append(" ,ticket_style=@ticket_style");
                    parameters.Add(new SQLiteParameter("@ticket_style", obj.ticket_style));
                }
                if (!string.IsNullOrEmpty(obj.auto_clear_platform))
                {
                    sql.Append(" ,auto_clear_platform=@auto_clear_platform");
                    parameters.Add(new SQLiteParameter("@auto_clear_platform", obj.auto_clear_platform));
                }

                // There is no WHERE clause, so every row of merchant_config is updated; with all
                // three fields empty only id changes, and the call still returns true if the table
                // has a row.
                return SqLiteHelper.ExecuteNonQuery(sql.ToString(), parameters.ToArray()) > 0;
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("sql执行异常", ex);
                return false;
            }
        }

    }
}
