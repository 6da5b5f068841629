/*
 * Authenticates users either through a remote login service or against locally stored user
 * records, and records or clears the logged-in user in the t_system table. Login first probes the
 * configured server: if it is unreachable it falls back to local checks of existence, password
 * hash, lock flag and login permission, and if it is reachable with outside access it posts the
 * credentials online. Both paths yield a string code that MapResultCodeToLoginResult turns into a
 * LoginResult. Permission checks all go through HasAuth, which loads a SQL resource by key and
 * chain type and counts rows for the user.
 */
using Cash.Entity.Enum;
using Cash.Resources;
using Cash.Support.Tools;
using System;
using System.Collections.Generic;
using System.Reflection;
using Cash.Configuration;
using Cash.Support.Data;
using Cash.Support.Net;
using Cash.Net;
using NLog;
using Cash.Entity;
using Cash.Core.Pharmacy;
using Cash.Util;
using System.Data;
using Cash.TeltaBex;

namespace Cash.Core.User
{
    public static class AuthService
    {
        /// <summary>
        /// Shared logger; each catch block writes through CoreResource.ErrorMsgFormat with a
        /// context label, the message and the stack trace.
        /// </summary>
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        #region 用户登录
        /// <summary>
        /// 清除用户登录信息
        /// </summary>
        public static void ClearLoginUser(int currPharmacyId, string username)
        {
            try
            {
                // Only the fixed id "LoginUser" and the pharmacy id filter the delete; the
                // username argument does not take part in the query.
                System.Collections.Generic.List<System.Data.Common.DbParameter> paramsList = new System.Collections.Generic.List<System.Data.Common.DbParameter>();
                paramsList.Add(DatabaseProvider.GetDbParameter("LoginUser", "@id"));
                paramsList.Add(DatabaseProvider.GetDbParameter(currPharmacyId, "@pharmacyId"));
                string sql = "delete from t_system where id = @id and pharmacyId = @pharmacyId";
                SqliteQueryRunner.SaveOrUpdate(sql, paramsList.ToArray(), CommandType.Text);
            }
            catch (Exception e)
            {
                Logger.Error(CoreResource.ErrorMsgFormat, "清理登录用户信息异常", e.Message, e.StackTrace);
                // Rethrows after logging so the caller still sees the database failure.
                throw;
            }
        }

        /// <summary>
        /// 记录登录用户
        /// </summary>
        /// <param name="pharmacyId">药店Id</param>
        /// <param name="username">用户名</param>
        public static void SetLoginUser(int pharmacyId, string username, DateTime date)
        {
            // When AppConfig.ForceChange is false nothing is written, and the method returns
            // without touching the database.
            if (!AppConfig.ForceChange)
            {
                return;
            }

            try
            {
                // Stored as "name|date", so username "u1" gives "u1|" followed by the date's
                // default string form.
                string value = username + "|" + date;
                System.Collections.Generic.List<System.Data.Common.DbParameter> paramsList = new System.Collections.Generic.List<System.Data.Common.DbParameter>();
                paramsList.Add(DatabaseProvider.GetDbParameter("LoginUser", "@id", DbType.String));
                paramsList.Add(DatabaseProvider.GetDbParameter(pharmacyId, "@pharmacyId", DbType.Int32));
                paramsList.Add(DatabaseProvider.GetDbParameter(value, "@value", DbType.String));

                // The insert gives no column names, so t_system's columns must be in the order id,
                // pharmacyId, value.
                string sql = "insert into t_system values (@id, @pharmacyId, @value)";
                SqliteQueryRunner.SaveOrUpdate(sql, paramsList.ToArray(), CommandType.Text);
            }
            catch (Exception e)
            {
                Logger.Error(CoreResource.ErrorMsgFormat, "设置登录用户信息异常", e.Message, e.StackTrace);
                throw;
            }
        }
        /// <summary>
        /// 根据用户名和密码进行用户登录
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="pwd">用户密码</param>
        /// <param name="isChanged">是否交班</param>
        /// <returns>返回登录结果</returns>
        public static LoginResult Login(string username, string pwd, bool isChanged)
        {
            // 连接服务器
            TimeSpan delay;
            bool connectToExternal;
            // The return value tells whether the server answered, and connectToExternal tells
            // whether outside access works; delay is not used here.
            if (!NetworkService.TryConnectService(AppConfig.CurrentServer, out delay, out connectToExternal))
            {
                // With no server connection, the local check is used and isChanged plays no part.
                return MapResultCodeToLoginResult(OfflinLogin(username, pwd));
            }
            if (!connectToExternal)
            {
                // The server is reachable but there is no outside access, so neither login path is
                // tried.
                return LoginResult.发起请求地址是内网无法连接外网;
            }
            return MapResultCodeToLoginResult(OnlineLogin(username, pwd, isChanged));
        }

        /// <summary>
        /// This overload always checks locally and never contacts the server.
        /// </summary>
        public static LoginResult Login(string username, string pwd)
        {
            return MapResultCodeToLoginResult(OfflinLogin(username, pwd));
        }

        public static void Logout(string username,bool isChange = true)
        {
            FormData data = new FormData();
            // A null username throws here, before the try block, so that error is neither caught
            // nor logged.
            data.Add("userName", username.Trim());
            try
            {
                // Local state is cleared only when the reply maps to 登录成功. A non-numeric reply
                // makes the mapping throw, and that error is logged below.
                string result = NetworkProvider.DownloadString(ApiUrlResource.Logout, data, 3000);
                if (MapResultCodeToLoginResult(result) == LoginResult.登录成功)
                {
                    if (isChange)
                    {
                        // Uses the pharmacy and user held in GlobalState, not the username
                        // argument, and runs before GlobalState.Clear so that it reads them first.
                        ClearLoginUser(GlobalState.CurrentPharmacy.Id, GlobalState.CurrentUser.UserName);
                    }
                    GlobalState.Clear();
                }
            }
            catch (Exception e)
            {
                // Errors are logged but not rethrown, so Logout returns normally even when the
                // server call fails.
                Logger.Error<string, string, string>(CoreResource.ErrorMsgFormat, isChange ? "交班登出失败" : "登出失败", e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// 在线登录（登录接口）
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="pwd">用户密码</param>
        /// <param name="isChanged">是否交班</param>
        /// <returns></returns>
        private static string OnlineLogin(string username, string pwd, bool isChanged)
        {
            FormData data = new FormData();
            data.Add("userName", username);
            // The password is sent in the same Md5Until.EncryptPassword form that the local check
            // compares against.
            data.Add("password", Md5Until.EncryptPassword(pwd));
            data.Add("isChanged", isChanged.ToString());
            data.Add("posNum", AppConfig.PosNum);
            data.Add("clientId", SystemConfig.ClientId);
            data.Add("version", Assembly.GetExecutingAssembly().GetName().Version.ToString());
            data.Add("launcherVer", GlobalState.LauncherVersion);
            // The call uses a 5-second timeout, and the raw reply is returned unchanged for
            // MapResultCodeToLoginResult to interpret.
            return NetworkProvider.DownloadString(ApiUrlResource.Login, data, 5000);
        }

        /// <summary>
        /// 离线登录
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="pwd">用户密码</param>
        /// <returns></returns>
        private static string OfflinLogin(string username, string pwd)
        {
            // 判断用户是否存在
            if (!UserService.IsExistsUser(username))
            {
                // Results are returned as code strings so that local and online logins share one
                // mapping into LoginResult.
                return "80000001";
            }

            // GetUser is called only after the existence check, so userInfo is expected to be
            // found.
            Entity.User userInfo = UserService.GetUser(username);
            // 判断输入密码和用户密码是否一致
            if (!userInfo.Password.ToLower().Equals(Md5Until.EncryptPassword(pwd).ToLower()))
            {
                return "80000002";
            }

            // 判断是否锁定账号
            if (userInfo.IsLock)
            {
                return "80000003";
            }

            // 验证登录权限
            Entity.Pharmacy pharmacy = PharmacyService.GetPharmacyByUserName(userInfo.UserName);
            // Login permission is checked with the chain type of the pharmacy that belongs to this
            // user.
            if (!HasLoginAuth(userInfo.Id, pharmacy.ChainType))
            {
                return "80000005";
            }

            // Reached only when every local check passes.
            return "00000000";
        }

        /// <summary>
        /// 转换登录响应header绑定错误码
        /// </summary>
        /// <param name="errorCode">错误码</param>
        /// <returns>登录错误结果</returns>
        private static LoginResult MapResultCodeToLoginResult(string errorCode)
        {
            // The server may answer "success" in any letter case. Any other text must be numeric,
            // so "80000002" becomes the LoginResult with value 80000002.
            if (errorCode.ToLower().Equals("success"))
            {
                return LoginResult.登录成功;
            }
            // A non-numeric string throws FormatException. Any integer is cast even if no
            // LoginResult member has that value.
            return (LoginResult)Convert.ToInt32(errorCode);
        }
        #endregion

        #region 修改密码
        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="oldPwd"></param>
        /// <param name="newPwd"></param>
        /// <param name="newPwdRe"></param>
        /// <returns></returns>
        public static ModifyPasswordResult ModifyPassword(string oldPwd, string newPwd, string newPwdRe)
        {
            try
            {
                FormData fromData = new FormData();
                fromData.Add("oldPwd", oldPwd);
                fromData.Add("newPwd", newPwd);
                fromData.Add("newPwdRe", newPwdRe);
                var postData = NetworkProvider.DownloadString(ApiUrlResource.UserChangePwd, fromData, 3000);
                // A null or empty reply falls through to 服务器异常. A non-numeric reply throws inside
                // the try block and also ends there.
                if (!string.IsNullOrEmpty(postData))
                {
                    // The numeric reply is cast straight to ModifyPasswordResult, so the server's
                    // codes must match that enum's values.
                    return (ModifyPasswordResult)Convert.ToInt32(postData);
                }
            }
            catch (Exception e)
            {
                Logger.Error(CoreResource.ErrorMsgFormat, "密码修改异常", e.Message, e.StackTrace);
            }

            return ModifyPasswordResult.服务器异常;
        }
        #endregion

        #region 判断是否有登录权限
        /// <summary>
        /// 是否具有登录权限
        /// </summary>
        /// <param name="userId">用户Id</param>
        /// <param name="chainType">类型</param>
        /// <returns></returns>
        public static bool HasLoginAuth(int userId, PharmacyChainType chainType)
        {
            // Either key grants login. Because || short-circuits, the "GJSK" query runs only when
            // the "PTSK" query finds no row.
            return HasAuth(userId, chainType, "PTSK", "登录") || HasAuth(userId, chainType, "GJSK", "登录");
        }
        /// <summary>
        /// 是否具有高级收款员权限
        /// </summary>
        /// <param name="userId">用户Id</param>
        /// <param name="chainType">类型</param>
        /// <returns></returns>
        public static bool HasGjskAuth(int userId, PharmacyChainType chainType)
        {
            return HasAuth(userId, chainType, "GJSK", "高级收款员");
        }

        /// <summary>
        ///是否有DA授权
        /// </summary>
        /// <param name="userId">用户Id</param>
        /// <param name="chainType">链类型</param>
        /// <returns></returns>
        public static bool HasDaAuth(int userId, PharmacyChainType chainType)
        {
            return HasAuth(userId, chainType, "DA", "DA");
        }

        /// <summary>
        /// 判断用户是否有相关授权权限
        /// </summary>
        /// <param name="userId">用户Id</param>
        /// <param name="chainType">类型</param>
        /// <param name="sqlKey">权限查询资源sqlKey</param>
        /// <param name="authName">权限中文名称</param>
        /// <returns>是否拥有权限</returns>
        public static bool HasAuth(int userId, PharmacyChainType chainType, string sqlKey, string authName)
        {
            // The SQL text depends on the chain type. A missing resource throws
            // NotFoundResourceException naming authName instead of returning false.
            SqlDefItem sqlDefItem = SqlDictionary.GetSqlDefItem(sqlKey, chainType);
            if (sqlDefItem == null)
            {
                throw new NotFoundResourceException(string.Format("验证用户是否有{0}权限时，未找到对应的查询SQL资源", authName));
            }

            // For example, "where uid = '?'" becomes "where uid = @userId". Quotes are removed
            // first so the placeholder is not a string literal, and every "?" binds the same
            // userId.
            string sql = sqlDefItem.SqlText.Replace("'?'", "?").Replace("?", "@userId");
            System.Collections.Generic.List<System.Data.Common.DbParameter> paramsList = new System.Collections.Generic.List<System.Data.Common.DbParameter>();
            paramsList.Add(DatabaseProvider.GetDbParameter(userId, "@userId"));
            object applyCount = SqliteQueryRunner.QueryForScalar<int>(sql, paramsList.ToArray(), System.Data.CommandType.Text);
            // Access is granted only for a positive count; a null scalar counts as no permission.
            return applyCount != null && (int)applyCount > 0;
        }

        /// <summary>
        /// Repeats OfflinLogin's existence, password and lock checks, but checks the leave date
        /// instead of login permission, and maps each code straight to a LoginResult.
        /// </summary>
        public static LoginResult LocalUserText(string username, string pwd)
        {
            // 判断用户是否存在
            if (!UserService.IsExistsUser(username))
            {
                return MapResultCodeToLoginResult("80000001");
            }

            Entity.User userInfo = UserService.GetUser(username);

            // 判断输入密码和用户密码是否一致
            if (!userInfo.Password.ToLower().Equals(Md5Until.EncryptPassword(pwd).ToLower()))
            {
                return MapResultCodeToLoginResult("80000002");
            }

            // 判断是否锁定账号
            if (userInfo.IsLock)
            {
                return MapResultCodeToLoginResult("80000003");
            }
            // 判断是否是离职人员
            if (userInfo.LeaveDate!=null)
            {
                return MapResultCodeToLoginResult("80000006");
            }
            // All checks passed, so "00000000" is mapped through the same numeric cast.
            return MapResultCodeToLoginResult("00000000");
        }

        #endregion
    }
}
