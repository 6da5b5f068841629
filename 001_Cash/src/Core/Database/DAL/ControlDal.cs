/*
 * Reads and writes the master switches held in the other_config table: feature flags, the toast
 * display time, network proxy settings and the auto clear flag. Query maps the first row into an
 * OtherConfigModel, and each write method issues an UPDATE without a WHERE clause, so it applies
 * to every row of the table. Update<T> sets any single column by name, while SetAutoClearPlat,
 * SaveProxy and SetShowTime cover specific fields. Only Update<T> and SetShowTime catch
 * exceptions; Query, SetAutoClearPlat and SaveProxy let anything other than a SQLiteException
 * reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;
using Cash.Core.Extend;
using Cash.LogManager;
using Cash.Model.PCModel;

namespace Cash.Core.Database.DAL
{
    /// <summary>
    /// 总控数据处理层
    /// </summary>
    internal class ControlDAL
    {
        /// <summary>
        /// 查询总控配置
        /// </summary>
        /// <returns></returns>
        public OtherConfigModel Query()
        {
            string strSql = "select * from other_config";
            // The model is created before the query so that a failed query (null table) or an
            // empty table still returns it with default field values.
            OtherConfigModel model = new OtherConfigModel();
            DataTable dt = SqLiteHelper.ExecuteDataTable(strSql);
            if (dt != null && dt.Rows.Count > 0)
            {
                //主控数据
                model.is_boot_order = dt.Rows[0]["is_boot_order"].ToBool();
                model.float_window = dt.Rows[0]["float_window"].ToBool();
                model.show_last = dt.Rows[0]["show_last"].ToBool();
                model.msg_window = dt.Rows[0]["msg_window"].ToBool();
                // ?.ToString() guards a null cell; a DBNull cell gives an empty string and also
                // takes the default branch.
                if (!string.IsNullOrEmpty(dt.Rows[0]["msg_show_time"]?.ToString()))
                {
                    // int.Parse has no fallback here: non-numeric text, which SetShowTime can
                    // store because it takes a string, makes Query throw to its caller.
                    model.msg_show_time = int.Parse(dt.Rows[0]["msg_show_time"].ToString());
                }
                else
                {
                    model.msg_show_time = 3;
                }
                model.is_work_sett = dt.Rows[0]["is_work_sett"].ToBool();
                model.is_pre = dt.Rows[0]["is_pre"].ToBool();
                model.is_huabei = dt.Rows[0]["is_huabei"].ToBool();
                model.is_detail = dt.Rows[0]["is_detail"].ToBool();
                model.is_member = dt.Rows[0]["is_member"].ToBool();
                model.is_member_code = dt.Rows[0]["is_member_code"].ToBool();
                model.is_scancode_refund = dt.Rows[0]["is_scancode_refund"].ToBool();
                model.automatic_write_off = dt.Rows[0]["automatic_write_off"].ToBool();

                //agent
                model.network_agent = dt.Rows[0]["network_agent"].ToBool();
                // proxy_server_port is read as text, while SaveProxy writes it as an integer
                // literal.
                model.proxy_server = dt.Rows[0]["proxy_server"].ToString();
                model.proxy_server_port = dt.Rows[0]["proxy_server_port"].ToString();

                //清台
                model.auto_clear_plat = dt.Rows[0]["auto_clear_plat"].ToBool();
            }
            return model;
        }
        /// <summary>
        /// 更新总控配置
        /// </summary>
        /// <typeparam name="T">泛型</typeparam>
        /// <param name="fieldName">字段名</param>
        /// <param name="value">值</param>
        /// <returns></returns>
        public bool Update<T>(string fieldName, T value)
        {
            try
            {
                StringBuilder strSql = new StringBuilder();
                List<SQLiteParameter> parameters = new List<SQLiteParameter>();
                strSql.Append("update other_config set ");
                // id=id+1 gives SET a first item so the chosen field can be appended with a
                // leading comma; it also raises id by one on every call.
                strSql.Append(string.Format("id=id+1", Guid.NewGuid()));
                // value.GetType() throws a NullReferenceException for a null value, which the
                // catch below turns into false.
                if (typeof(bool) == value.GetType())
                {
                    // A bool becomes a 0 or 1 literal. Example: Update("is_pre", true) builds
                    // update other_config set id=id+1 ,is_pre=1.
                    strSql.Append(" ," + fieldName + "=" + Convert.ToInt16(value));
                }
                else if (typeof(int) == value.GetType())
                {
                    // An int is written as a literal through its ToString.
                    strSql.Append(" ," + fieldName + "=" + value);
                }
                else if (typeof(string) == value.GetType())
                {
                    // fieldName goes into the SQL text as is, so it must be an existing column
                    // name; only the value is bound as a parameter.
                    strSql.Append(string.Format(" ,{0}=@value", fieldName));
                    parameters.Add(new SQLiteParameter("@value", value.ToString()));
                }
                else
                {
                    // Any other type is stored as the text of its ToString, in the same way as a
                    // string.
                    strSql.Append(string.Format(" ,{0}=@value", fieldName));
                    parameters.Add(new SQLiteParameter("@value", value.ToString()));
                }
                return SqLiteHelper.ExecuteNonQuery(strSql.ToString(), parameters.ToArray()) > 0;
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("sql执行异常", ex);
                return false;
            }
        }
        /// <summary>
        /// 设置清台打开关闭
        /// </summary>
        /// <param name="result"></param>
        public void SetAutoClearPlat(bool result)
        {
            // Stored as 1 or 0 through Convert.ToInt32; the affected row count is not checked.
            string sql = "update other_config set auto_clear_plat=" + Convert.ToInt32(result);

            SqLiteHelper.ExecuteNonQuery(sql);
        }
        /// <summary>
        /// 设置网络代理信息
        /// </summary>
        /// <param name="onOff">网络代理是否开启</param>
        /// <param name="address">代理地址</param>
        /// <param name="port">代理端口</param>
        public void SaveProxy(bool onOff, string address, int port)
        {
            StringBuilder strSql = new StringBuilder();
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            strSql.Append("update other_config set network_agent=");
            // network_agent is always written; the other two columns change only when given a
            // usable value.
            strSql.Append(Convert.ToInt32(onOff));
            if (!string.IsNullOrEmpty(address))
            {
                strSql.Append(" ,proxy_server=@proxy_server");
                parameters.Add(new SQLiteParameter("@proxy_server", address));
            }
            // A port of 0 or below keeps the stored port. Example: SaveProxy(true, "", 0) builds
            // update other_config set network_agent=1.
            if (port > 0)
            {
                strSql.Append(string.Format(",proxy_server_port={0}", port));
            }
            SqLiteHelper.ExecuteNonQuery(strSql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 设置 Toast 显示时间
        /// </summary>
        /// <param name="number">显示时间</param>
        /// <returns></returns>
        public bool SetShowTime(string number)
        {
            try
            {
                var strSql = " update other_config set msg_show_time = @number";

                // The text is bound as given, with no numeric check, and Query later parses it
                // with int.Parse.
                return SqLiteHelper.ExecuteNonQuery(strSql.ToString(), new SQLiteParameter("@number", number)) > 0;
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("sql执行异常", ex);
                return false;
            }
        }

    }
}
