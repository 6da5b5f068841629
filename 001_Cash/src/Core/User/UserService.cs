/*
 * Looks up users in the local SQLite database, records logins, and lists or checks users who hold
 * a role for the current pharmacy. Username lookups lowercase both the argument and the column, so
 * matching ignores case. Role queries are not written here: their SQL text comes from
 * SqlDictionary, keyed by a role code and the current pharmacy's chain type. Before each role
 * query runs, its ? placeholders are rewritten into named parameters such as @pharmacyId or
 * @userId. Several methods log a failure and rethrow it, so callers still receive the exception.
 */
using Cash.Configuration;
using Cash.Core.Sales;
using Cash.Entity;
using Cash.Entity.Enum;
using Cash.TeltaBex;
using Cash.Resources;
using Cash.Support.Data;
using Cash.Support.Net;
using Cash.Util;
using NLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace Cash.Core.User
{
    /// <summary>
    /// Holds no state besides the logger. Each method reads its arguments,
    /// GlobalState.CurrentPharmacy or SalesService.SalesModel when it is called, so results follow
    /// whichever pharmacy and mode are current at that moment.
    /// </summary>
    public static class UserService
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        #region 用户验证和校验

        /// <summary>
        /// 获取用户信息
        /// </summary>
        /// <param name="username">用户名</param>
        /// <returns>返回用户</returns>
        public static Entity.User GetUser(string username)
        {
            try
            {
                System.Collections.Generic.List<System.Data.Common.DbParameter> paramsList = new System.Collections.Generic.List<System.Data.Common.DbParameter>();
                // Lowercasing here matches lower(u.username) in the SQL, so "Admin" and "admin"
                // find the same row. A null username fails at ToLower inside the try, so it is
                // logged and rethrown.
                paramsList.Add(DatabaseProvider.GetDbParameter(username.ToLower(), "@username"));

                string sql = @" select u.id as Id,u.username as UserName,u.password as Password,u.fullName as FullName,
                                             u.userCode as UserCode,u.lock as IsLock,u.leaveDate as LeaveDate
                                      from t_user as u where lower(u.username) = @username ";
                // With no current pharmacy the query searches every pharmacy. Otherwise it also
                // filters on pharmacyId, so the same name in another pharmacy is not returned.
                if (GlobalState.CurrentPharmacy != null)
                {
                    sql = @" select u.id as Id,u.username as UserName,u.password as Password,u.fullName as FullName,
                                             u.userCode as UserCode,u.lock as IsLock,u.leaveDate as LeaveDate
                                      from t_user as u where lower(u.username) = @username  and u.pharmacyId = @pharmacyId";
                    paramsList.Add(DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId"));
                }
                return SqliteQueryRunner.QueryForObject<Entity.User>(sql, paramsList.ToArray(), CommandType.Text);
            }
            catch (Exception e)
            {
                Logger.Error(CoreResource.ErrorMsgFormat, "获取用户信息异常", e.Message, e.StackTrace);
                // A bare throw rethrows the original exception with its stack trace intact, after
                // the shared error format has logged message and trace.
                throw;
            }
        }

        /// <summary>
        /// 获取登录过的用户名，按登录时间倒排序
        /// </summary>
        /// <returns></returns>
        public static List<string> GetLoginUsers()
        {
            List<string> list = new List<string>();
            // Reads the names that SaveUserLoginInfo writes to t_user_login; no pharmacy filter is
            // applied here.
            string sql = @" select distinct username from t_user_login order by loginTime desc";
            try
            {
                var dt = SqliteQueryRunner.QueryForDataTable(sql, null, CommandType.Text);
                // A null table yields an empty list, never null.
                if (dt != null)
                {
                    IEnumerable<string> which = dt.Rows.Cast<DataRow>().Select(x => x["username"].ToString());
                    list.AddRange(which);
                }
            }
            catch (Exception e)
            {
                Logger.Error(CoreResource.ErrorMsgFormat, "查找所有登录过的用户异常", e.Message, e.StackTrace);
                throw;
            }

            return list;
        }

        /// <summary>
        /// 获取一个药店的所有收款员信息
        /// </summary>
        /// <returns></returns>
        public static List<Entity.User> GetAllCashier()
        {
            // The cashier SQL is stored under key SKY for the chain type; this method needs
            // GlobalState.CurrentPharmacy to be set.
            var sqlDefItem = SqlDictionary.GetSqlDefItem("SKY", GlobalState.CurrentPharmacy.ChainType);
            if (sqlDefItem == null)
            {
                // When no SQL is defined for this chain type, the result is an empty list rather
                // than an error.
                return new List<Entity.User>();
            }

            string sql = sqlDefItem.SqlText;
            // The quoted '?' is unquoted first, so both spellings become the named parameter; for
            // example pharmacyId='?' becomes pharmacyId=@pharmacyId. Every ? is replaced, so all
            // of them bind the same pharmacy id.
            sql = sql.Replace("'?'", "?").Replace("?", "@pharmacyId");
            System.Collections.Generic.List<System.Data.Common.DbParameter> paramsList = new System.Collections.Generic.List<System.Data.Common.DbParameter>();
            paramsList.Add(DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId"));

            return SqliteQueryRunner.QueryForObjectList<Entity.User>(sql, paramsList.ToArray(), CommandType.Text);
        }

        /// <summary>
        /// 判断用户是否存在
        /// </summary>
        /// <param name="username">用户名</param>
        /// <returns>如果用户存在返回true，反之返回false</returns>
        public static bool IsExistsUser(string username)
        {
            try
            {
                System.Collections.Generic.List<System.Data.Common.DbParameter> paramsList = new System.Collections.Generic.List<System.Data.Common.DbParameter>();
                paramsList.Add(DatabaseProvider.GetDbParameter(username.ToLower(), "@username"));

                // Unlike GetUser(string), this count has no pharmacy filter, so a name existing in
                // any pharmacy counts.
                object value = SqliteQueryRunner.QueryForScalar<int>
                    (" select count(0) as count from t_user where lower(username) = @username", paramsList.ToArray(), CommandType.Text);

                // A null or DBNull scalar is treated as "not found". Otherwise any count above
                // zero means the name exists.
                return value != null && !Convert.IsDBNull(value) && Convert.ToInt32(value) > 0;
            }
            catch (Exception e)
            {
                Logger.Error(CoreResource.ErrorMsgFormat, "查找用户是否存在异常", e.Message, e.StackTrace);
                throw;
            }
        }

        /// <summary>
        /// 保留用户名和登录时间，用于排序显示
        /// </summary>
        /// <returns></returns>
        public static void SaveUserLoginInfo(string username, int pharmacyId, DateTime loginTime)
        {
            // A null or empty name, or a pharmacy id of zero or less, is rejected before the
            // database is touched.
            if (string.IsNullOrEmpty(username) || pharmacyId <= 0)
            {
                throw new ArgumentNotLegalException(string.Format("调用{0}方法参数有误", "SaveUserLoginInfo"));
            }

            try
            {
                System.Collections.Generic.List<System.Data.Common.DbParameter> paramsList = new System.Collections.Generic.List<System.Data.Common.DbParameter>();
                paramsList.Add(DatabaseProvider.GetDbParameter(username, "@username"));
                paramsList.Add(DatabaseProvider.GetDbParameter(pharmacyId, "@pharmacyId"));
                paramsList.Add(DatabaseProvider.GetDbParameter(loginTime, "@loginTime", DbType.DateTime));
                // In SQLite, replace into deletes any row that conflicts on a unique constraint
                // and then inserts this one. Whether a repeat login replaces the earlier row or
                // adds a new one therefore depends on the table's unique keys.
                string sql = " replace into t_user_login ([pharmacyId],[username],[loginTime]) values (@pharmacyId,@username,@loginTime) ";
                SqliteQueryRunner.SaveOrUpdate(sql, paramsList.ToArray(), CommandType.Text);
            }
            catch (Exception e)
            {
                Logger.Error(CoreResource.ErrorMsgFormat, "保存用户信息异常", e.Message, e.StackTrace);
                throw;
            }
        }
        #endregion

        #region 获取角色用户
        /// <summary>
        /// 获取常规补单收方
        /// </summary>
        /// <returns></returns>
        public static List<Entity.User> GetCFSFCY()
        {
            // Each role getter below differs only in its SqlDictionary key. The key and the chain
            // type select that role's SQL, and GetUser(SqlDefItem) runs it for the current
            // pharmacy.
            return GetUser(SqlDictionary.GetSqlDefItem("CYCFSF", GlobalState.CurrentPharmacy.ChainType));
        }
        /// <summary>
        /// 获取常规补单统计
        /// </summary>
        /// <returns></returns>
        public static List<Entity.User> GetCYCFTJ()
        {
            return GetUser(SqlDictionary.GetSqlDefItem("CYCFTJ", GlobalState.CurrentPharmacy.ChainType));
        }
        /// <summary>
        /// 获取常规补单发货
        /// </summary>
        /// <returns></returns>
        public static List<Entity.User> GetCYCFFH()
        {
            return GetUser(SqlDictionary.GetSqlDefItem("CYCFFH", GlobalState.CurrentPharmacy.ChainType));
        }
        /// <summary>
        /// 获取常规补单复核
        /// </summary>
        /// <returns></returns>
        public static List<Entity.User> GetCYCFFY()
        {
            return GetUser(SqlDictionary.GetSqlDefItem("CYCFFY", GlobalState.CurrentPharmacy.ChainType));
        }
        /// <summary>
        /// 获取中药补单收方
        /// </summary>
        /// <returns></returns>
        public static List<Entity.User> GetZYYPCFSF()
        {
            return GetUser(SqlDictionary.GetSqlDefItem("ZYYPCFSF", GlobalState.CurrentPharmacy.ChainType));
        }
        /// <summary>
        /// 获取中药补单统计
        /// </summary>
        /// <returns></returns>
        public static List<Entity.User> GetZYYPCFTJ()
        {
            return GetUser(SqlDictionary.GetSqlDefItem("ZYYPCFTJ", GlobalState.CurrentPharmacy.ChainType));
        }
        /// <summary>
        /// 获取中药补单发货
        /// </summary>
        /// <returns></returns>
        public static List<Entity.User> GetZYYPCFFH()
        {
            return GetUser(SqlDictionary.GetSqlDefItem("ZYYPCFFH", GlobalState.CurrentPharmacy.ChainType));
        }
        /// <summary>
        /// 获取中药补单复核
        /// </summary>
        /// <returns></returns>
        public static List<Entity.User> GetZYYPCFFY()
        {
            return GetUser(SqlDictionary.GetSqlDefItem("ZYYPCFFY", GlobalState.CurrentPharmacy.ChainType));
        }


        /// <summary>
        /// 获取角色用户
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        private static List<Entity.User> GetUser(SqlDefItem sql)
        {
            try
            {
                // Every ? is replaced, and the new text is written back into the item's SqlText,
                // so the item keeps the named parameter after the call. If SqlDictionary returned
                // null, the failure here is logged and rethrown, whereas GetAllCashier returns an
                // empty list in that case.
                sql.SqlText = sql.SqlText.Replace("?", "@pharmacyId");
                var paramsList = new List<DbParameter>()
                {
                    DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId")
                };
                return SqliteQueryRunner.QueryForObjectList<Entity.User>(sql.SqlText, paramsList.ToArray(), CommandType.Text);
            }
            catch (Exception ex)
            {
                // This logs through a logger fetched on each call, passing the exception object,
                // then rethrows.
                LogManager.GetCurrentClassLogger().Error(ex, "获取角色用户出错！");
                throw;
            }
        }
        /// <summary>
        /// 获取审核医药员（可根据编号或姓名）
        /// </summary>
        /// <returns></returns>
        public static List<Entity.User> GetSYYYY(string code)
        {
            try
            {
                var yyyList = GetUser(SqlDictionary.GetSqlDefItem("SYYYY", GlobalState.CurrentPharmacy.ChainType));
                // With a null or empty code, the whole role list is returned unfiltered.
                if (!string.IsNullOrEmpty(code))
                {
                    List<Entity.User> users = new List<Entity.User>();
                    foreach (var item in yyyList)
                    {
                        // Contains is an ordinal, case-sensitive substring test on either field;
                        // for example code "01" matches user code "A010" or any full name
                        // containing "01".
                        if (item.FullName.Contains(code) || item.UserCode.Contains(code))
                        {
                            users.Add(item);
                        }
                    }
                    return users;
                }
                else
                {
                    return yyyList;
                }
            }
            catch (Exception ex)
            {
                LogManager.GetCurrentClassLogger().Error(ex, "获取用户出错！");
                throw;
            }
        }

        /// <summary>
        /// 获取指定角色用户
        /// </summary>
        /// <param name="role">角色</param>
        /// <returns></returns>
        public static List<Entity.User> GetUsersByRole(string role)
        {
            // The role string is used unchanged as the SqlDictionary key, so it selects SQL the
            // same way the fixed keys above do.
            return GetUser(SqlDictionary.GetSqlDefItem(role, GlobalState.CurrentPharmacy.ChainType));
        }
        /// <summary>
        /// 判断对象ID是否含有执理复诊权限
        /// </summary>
        /// <param name="id">对象id</param>
        /// <returns></returns>
        public static bool GetZLFZ(int id)
        {
            var str = SqlDictionary.GetSqlDefItem("ZLFZ", GlobalState.CurrentPharmacy.ChainType);
            // Only the exact text au.userId = '?' is rewritten, so the stored SQL must use that
            // spelling for @userId to bind.
            str.SqlText = str.SqlText.Replace("au.userId = '?'", "au.userId = @userId");
            var paramsList = new List<DbParameter>()
            {
                DatabaseProvider.GetDbParameter(id, "@userId")
            };
            // The scalar is cast straight to int; a count above zero means the user holds the
            // permission.
            return (int)SqliteQueryRunner.QueryForScalar<int>(str.SqlText, paramsList.ToArray(), CommandType.Text) > 0;
        }

        /// <summary>
        /// 判断对象是否在常规补单收方岗中
        /// </summary>
        /// <param name="id">ID名称</param>
        /// <returns></returns>
        public static bool GetCFSF(int id)
        {
            string key = "";
            // The current sales mode picks the role key. The regular modes (常规模式, 常规补单) use CYCFSF
            // and the herbal modes (中药模式, 中药补单) use ZYYPCFSF.
            if (SalesService.SalesModel == "常规模式" || SalesService.SalesModel == "常规补单")
            {
                key = "CYCFSF";
            }
            else if (SalesService.SalesModel == "中药模式" || SalesService.SalesModel == "中药补单")
            {
                key = "ZYYPCFSF";
            }
            var str = SqlDictionary.GetSqlDefItem(key, GlobalState.CurrentPharmacy.ChainType);
            // Only the exact text u.pharmacyId=? is rewritten here, unlike GetUser(SqlDefItem),
            // which replaces every ?.
            str.SqlText = str.SqlText.Replace("u.pharmacyId=?", "u.pharmacyId=@pharmacyId");
            var paramsList = new List<DbParameter>()
            {
                DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId")
            };
            var user = SqliteQueryRunner.QueryForObjectList<Entity.User>(str.SqlText, paramsList.ToArray(), CommandType.Text);
            // The whole role list is loaded and then searched in memory; the user is in the role
            // when any returned row has a matching Id.
            if (user.Exists(x => x.Id == id))
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
