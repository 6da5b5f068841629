/*
 * Loads and saves terminal settings in terminal_config_info. Query maps the first row into a
 * TerminalConfigInfo, and Update writes back only the fields the caller filled in, always to the
 * row with id 1. Delete_login_account removes rows by login account. Failures are logged and give
 * a default object or false.
 */
using Cash.Core.Extend;
using Cash.LogManager;
using Cash.Model.PCModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;

namespace Cash.Core.Database.DAL
{
    /// <summary>
    /// Has no fields; all work goes through SqLiteHelper.
    /// </summary>
    internal class TerminalConfigDAL
    {
        /// <summary>
        /// 查询终端配置
        /// </summary>
        /// <returns>终端配置</returns>
        public TerminalConfigInfo Query()
        {
            // Returned with default fields when the table is empty or a conversion fails.
            TerminalConfigInfo obj = new TerminalConfigInfo();
            try
            {
                string strSql = "SELECT * FROM terminal_config_info";
                DataTable dt = SqLiteHelper.ExecuteDataTable(strSql);
                if (dt != null && dt.Rows.Count > 0)
                {
                    obj.remember_pwd = ConvertExtend.ToBool(dt.Rows[0]["remember_pwd"]);
                    obj.auto_login = ConvertExtend.ToBool(dt.Rows[0]["auto_login"]);
                    obj.float_win_left = ConvertExtend.LocationToInt(dt.Rows[0]["float_win_left"]);
                    obj.float_win_top = ConvertExtend.LocationToInt(dt.Rows[0]["float_win_top"]);
                    obj.uni_print_receipt = dt.Rows[0]["uni_print_receipt"].ToString();
                    // int.Parse throws on an empty or non-numeric cell. The catch then returns obj
                    // with the fields above this line filled and the rest at their defaults.
                    obj.simple_keyboard_state =int.Parse( dt.Rows[0]["simple_keyboard_state"].ToString());
                    obj.simple_left = ConvertExtend.LocationToInt(dt.Rows[0]["simple_left"]);
                    obj.simple_top = ConvertExtend.LocationToInt(dt.Rows[0]["simple_top"]);
                    obj.handover_time_flag = dt.Rows[0]["handover_time_flag"].ToString();
                    obj.version = int.Parse(dt.Rows[0]["version"].ToString());
                    obj.brand = dt.Rows[0]["brand"].ToString();
                    obj.model = dt.Rows[0]["model"].ToString();
                }
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("读取终端配置失败", ex);
            }
            return obj;
        }

        /// <summary>
        /// 更新终端配置
        /// </summary>
        /// <param name="obj">终端配置</param>
        /// <returns></returns>
        public bool Update(TerminalConfigInfo obj)
        {
            try
            {
                StringBuilder strSql = new StringBuilder();
                List<SQLiteParameter> parameters = new List<SQLiteParameter>();
                // Each clause below ends with a comma, and the last one is trimmed before the
                // WHERE is added.
                strSql.Append("update terminal_config_info set ");
                // A null flag means the stored value is kept; a set flag is written as a quoted 1
                // or 0.
                if (obj.auto_login != null)
                {
                    strSql.Append(string.Format("auto_login = '{0}',", Convert.ToInt32(obj.auto_login)));
                }
                if (obj.remember_pwd != null)
                {
                    strSql.Append(string.Format("remember_pwd = '{0}',", Convert.ToInt32(obj.remember_pwd)));
                }
                // A keyboard state of zero or less is treated as unset and skipped.
                if (obj.simple_keyboard_state>0)
                {
                    strSql.Append(string.Format("simple_keyboard_state = {0},", obj.simple_keyboard_state));
                }
                // Positions are written whenever they have a value, so 0 is saved like any other
                // position.
                if (obj.simple_left.HasValue)
                {
                    strSql.Append(string.Format("simple_left = '{0}',", obj.simple_left));
                }
                if (obj.simple_top.HasValue)
                {
                    strSql.Append(string.Format("simple_top = '{0}',", obj.simple_top));
                }

                if (obj.float_win_left.HasValue)
                {
                    strSql.Append(string.Format("float_win_left = '{0}',", obj.float_win_left));
                }
                if (obj.float_win_top.HasValue)
                {
                    strSql.Append(string.Format("float_win_top = '{0}',", obj.float_win_top));
                }
                // Empty strings are skipped, so these text fields cannot be cleared through this
                // method.
                if (!string.IsNullOrEmpty(obj.uni_print_receipt))
                {
                    strSql.Append("uni_print_receipt = @uni_print_receipt,");
                    parameters.Add(new SQLiteParameter("@uni_print_receipt", obj.uni_print_receipt));
                }
                if (!string.IsNullOrEmpty(obj.handover_time_flag) )
                {
                    strSql.Append("handover_time_flag = @handover_time_flag,");
                    parameters.Add(new SQLiteParameter("@handover_time_flag", obj.handover_time_flag));
                }

                if (obj.version > 0)
                {
                    strSql.Append(string.Format("version = {0},", obj.version));
                }

                if (!string.IsNullOrEmpty(obj.brand))
                {
                    strSql.Append("brand = @brand,");
                    parameters.Add(new SQLiteParameter("@brand", obj.brand));
                }

                if (!string.IsNullOrEmpty(obj.model))
                {
                    strSql.Append("model = @model,");
                    parameters.Add(new SQLiteParameter("@model", obj.model));
                }

                // Drops the comma after the last clause. For example, with only version 3 set, the
                // statement becomes "update terminal_config_info set version = 3 where id=1". With
                // no field set, this removes the space after "set" and leaves no assignments,
                // which is not valid SQL.
                strSql.Remove(strSql.Length - 1, 1);
                strSql.Append(" where id=1");
                return SqLiteHelper.ExecuteNonQuery(strSql.ToString(), parameters.ToArray()) > 0;
            }
            catch (Exception e)
            {
                Log4NetManager.ErrorLog("sql执行异常", e);
                return false;
            }
        }

        public bool Delete_login_account(string login_account)
        {
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete from terminal_config_info where  ");
                strSql.Append("login_account = @login_account");
                // A null account is bound as an empty string, so it matches rows whose
                // login_account is empty, not rows where it is NULL.
                return SqLiteHelper.ExecuteNonQuery(strSql.ToString(), new SQLiteParameter("@login_account", login_account ?? string.Empty)) > 0;
            }
            catch (Exception e)
            {
                Log4NetManager.ErrorLog("sql执行异常", e);
                return false;
            }
        }
   
    }
}
