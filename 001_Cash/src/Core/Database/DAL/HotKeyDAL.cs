/*
 * Reads and writes the hot-key bindings stored in the hot_key table through SqLiteHelper.
 * GetHotKey maps the first row's columns onto the string properties of HotKeyModel, SetHotKey
 * writes back only the properties that are not null, and QueryHotKey reports whether the table
 * holds any row. The UPDATE has no WHERE clause, so it reaches every row, while the read looks
 * only at row 0.
 */
using Cash.LogManager;
using Cash.Model.PCModel;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Text;

namespace Cash.Core.Database.DAL
{
    /// <summary>
    /// 热键DAL
    /// </summary>
    class HotKeyDAL
    {
        /// <summary>
        /// 获取热键
        /// </summary>
        /// <returns></returns>
        public HotKeyModel GetHotKey()
        {
            try
            {
                // Created inside the try: an empty table returns this empty model, while an
                // exception returns null, so callers can tell the two cases apart.
                var hotkey = new HotKeyModel();
                string sql = "select * from hot_key";
                var dt = SqLiteHelper.ExecuteDataTable(sql);
                if (dt != null && dt.Rows.Count > 0)
                {
                    // Each column is read as text, and a NULL becomes an empty string through
                    // DBNull.ToString(); a column missing from the table throws and leads to the
                    // null result.
                    hotkey.visual = dt.Rows[0]["visual"].ToString();
                    hotkey.refund = dt.Rows[0]["refund"].ToString();
                    hotkey.detail = dt.Rows[0]["detail"].ToString();
                    hotkey.work_sett = dt.Rows[0]["work_sett"].ToString();
                    hotkey.print_last_ticket = dt.Rows[0]["print_last_ticket"].ToString();
                    hotkey.prelicensing = dt.Rows[0]["prelicensing"].ToString();
                    hotkey.handover_quit = dt.Rows[0]["handover_quit"].ToString();
                    hotkey.print_static = dt.Rows[0]["print_static"].ToString();
                    hotkey.print_detail = dt.Rows[0]["print_detail"].ToString();
                    hotkey.print_last_hand = dt.Rows[0]["print_last_hand"].ToString();
                    hotkey.simple_cash = dt.Rows[0]["simple_cash"]?.ToString();
                    hotkey.member_pay = dt.Rows[0]["member_pay"]?.ToString();
                    hotkey.member_recharge = dt.Rows[0]["member_recharge"]?.ToString();
                    hotkey.member_pay_detail = dt.Rows[0]["member_pay_detail"]?.ToString();
                    hotkey.member_recharge_detail = dt.Rows[0]["member_recharge_detail"]?.ToString();
                }
                return hotkey;
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("sql执行异常", ex);
                return null;
            }
        }
        /// <summary>
        /// 设置热键
        /// </summary>
        /// <returns></returns>
        public bool SetHotKey(HotKeyModel hotkey)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                var parameters = new List<SQLiteParameter>();
                // set id=1 anchors the SET list, so each field can follow with a leading comma and
                // the statement stays valid even when every property is null; it also sets id to 1
                // on each row.
                sb.Append($"update hot_key set id=1");
                // Only null skips a field; an empty string is still written as an empty value.
                // Example: visual "F1" with all others null builds update hot_key set id=1
                // ,visual=@visual.
                if (hotkey.visual != null)
                {
                    sb.Append(" ,visual=@visual");
                    parameters.Add(new SQLiteParameter("@visual", hotkey.visual));
                }
                if (hotkey.refund != null)
                {
                    sb.Append(" ,refund=@refund");
                    parameters.Add(new SQLiteParameter("@refund", hotkey.refund));
                }
                if (hotkey.detail != null)
                {
                    sb.Append(" ,detail=@detail");
                    parameters.Add(new SQLiteParameter("@detail", hotkey.detail));
                }
                if (hotkey.work_sett != null)
                {
                    sb.Append(" ,work_sett=@work_sett");
                    parameters.Add(new SQLiteParameter("@work_sett", hotkey.work_sett));
                }
                if (hotkey.print_last_ticket != null)
                {
                    sb.Append(" ,print_last_ticket=@print_last_ticket");
                    parameters.Add(new SQLiteParameter("@print_last_ticket", hotkey.print_last_ticket));
                }
                if (hotkey.prelicensing != null)
                {
                    sb.Append(" ,prelicensing=@prelicensing");
                    parameters.Add(new SQLiteParameter("@prelicensing", hotkey.prelicensing));
                }
                if (hotkey.handover_quit != null)
                {
                    sb.Append(" ,handover_quit=@handover_quit");
                    parameters.Add(new SQLiteParameter("@handover_quit", hotkey.handover_quit));
                }
                if (hotkey.print_static != null)
                {
                    sb.Append(" ,print_static=@print_static");
                    parameters.Add(new SQLiteParameter("@print_static", hotkey.print_static));
                }
                if (hotkey.print_detail != null)
                {
                    sb.Append(" ,print_detail=@print_detail");
                    parameters.Add(new SQLiteParameter("@print_detail", hotkey.print_detail));
                }
                if (hotkey.print_last_hand != null)
                {
                    sb.Append(" ,print_last_hand=@print_last_hand");
                    parameters.Add(new SQLiteParameter("@print_last_hand", hotkey.print_last_hand));
                }
                if (hotkey.simple_cash != null)
                {
                    sb.Append(" ,simple_cash=@simple_cash");
                    parameters.Add(new SQLiteParameter("@simple_cash", hotkey.simple_cash));
                }
                if (hotkey.member_pay != null)
                {
                    sb.Append(" ,member_pay=@member_pay");
                    parameters.Add(new SQLiteParameter("@member_pay", hotkey.member_pay));
                }
                if (hotkey.member_pay_detail != null)
                {
                    sb.Append(" ,member_pay_detail=@member_pay_detail");
                    parameters.Add(new SQLiteParameter("@member_pay_detail", hotkey.member_pay_detail));
                }
                if (hotkey.member_recharge != null)
                {
                    sb.Append(" ,member_recharge=@member_recharge");
                    parameters.Add(new SQLiteParameter("@member_recharge", hotkey.member_recharge));
                }
                if (hotkey.member_recharge_detail != null)
                {
                    sb.Append(" ,member_recharge_detail=@member_recharge_detail");
                    parameters.Add(new SQLiteParameter("@member_recharge_detail", hotkey.member_recharge_detail));
                }
                // Returns false when no row exists, since the UPDATE then affects nothing;
                // exceptions are logged and also give false.
                return SqLiteHelper.ExecuteNonQuery(sb.ToString(), parameters.ToArray()) > 0;
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("sql执行异常：", ex);
                return false;
            }
        }

        /// <summary>
        /// 查询是否有数据
        /// </summary>
        /// <returns></returns>
        public bool QueryHotKey()
        {
            // count(1) always returns exactly one row, even when the table is empty, so the
            // count value itself is checked to show whether hot_key holds data.
            string sql = "select count(1) from hot_key";
            // There is no try/catch here, unlike the other methods: a failing query throws to the
            // caller.
            var dt = SqLiteHelper.ExecuteDataTable(sql);
            // Convert.ToInt64 reads the count whatever numeric type the helper returns it as.
            if (dt != null && dt.Rows.Count > 0 && Convert.ToInt64(dt.Rows[0][0]) > 0)
            {
                return true;
            }
            return false;
        }
    }
}
