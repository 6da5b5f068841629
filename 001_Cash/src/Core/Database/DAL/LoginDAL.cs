/*
 * Reads and writes two local SQLite tables: user_info, which holds user profiles with a remembered
 * password and an auto-login flag, and login_info, which records login start times by user_id.
 * Every user_info read goes through GetUserInfo, which maps rows to UserInfoModel, and the
 * single-user queries take its first element or return null. Values are bound as SQLite
 * parameters, with null strings replaced by empty strings. Writes that return bool give true when
 * at least one row changed. InsertRoleInfo, InsertLoginInfo, both Update overloads and
 * QueryLastChangeShifts log exceptions and return false or null, while the other methods let
 * exceptions reach the caller.
 */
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
    /// Holds no state: every call builds its own SQL and hands it to SqLiteHelper, so one instance
    /// can serve any number of calls in any order.
    /// </summary>
    class LoginDAL
    {
        /// <summary>
        /// 查询最新登陆用户
        /// </summary>
        /// <returns></returns>
        public string GetUserId()
        {
            // Takes the login_info row with the highest id and returns its user_id; an empty table
            // gives an empty string rather than null.
            string userid = "";
            string sql = "SELECT * FROM login_info  ORDER BY id desc LIMIT 1";
            DataTable dt = SqLiteHelper.ExecuteDataTable(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                userid = dt.Rows[0]["user_id"]?.ToString();
            }
            return userid;
        }

        /// <summary>
        /// Returns the first user_info row whose auto_login is '1', or null when there is none;
        /// ClearAutoLogin and ClearPassWord set this flag back to '0'. The query has no ORDER BY,
        /// so when several rows are flagged SQLite decides which one comes first.
        /// </summary>
        public UserInfoModel AutoLoginQuery()
        {
            string sql = "select * from user_info where auto_login='1'";
            DataTable dt = SqLiteHelper.ExecuteDataTable(sql);
            List<UserInfoModel> obj = GetUserInfo(dt);
            if (obj != null && obj.Count > 0)
            {
                return obj[0];
            }
            return null;
        }

        /// <summary>
        /// Maps every row of a user_info result to a UserInfoModel by column name. A null or empty
        /// table gives null, not an empty list, which is why every caller checks for null before
        /// Count.
        /// </summary>
        private List<UserInfoModel> GetUserInfo(DataTable data)
        {
            if (data == null || data.Rows.Count == 0)
            {
                return null;
            }
            List<UserInfoModel> userInfo = new List<UserInfoModel>();
            for (int i = 0; i < data.Rows.Count; i++)
            {

                UserInfoModel obj = new UserInfoModel();
                obj.User_Id = data.Rows[i]["user_id"].ToString();
                obj.User_Name = data.Rows[i]["user_name"].ToString();
                obj.Nick_Name = data.Rows[i]["nick_name"].ToString();
                obj.Login_Email = data.Rows[i]["login_email"].ToString();
                obj.Login_Phone = data.Rows[i]["login_phone"].ToString();
                obj.login_account = data.Rows[i]["login_account"].ToString();
                obj.role_type = data.Rows[i]["role_type"].ToString();
                obj.user_type = data.Rows[i]["user_type"].ToString();
                obj.Auto_Login = data.Rows[i]["auto_login"].ToString();
                obj.Login_Pwd = data.Rows[i]["login_pwd"].ToString();
                // agreement_version and is_agreement go through Int32.Parse, so an empty or
                // non-numeric value throws FormatException; the query methods that call this do
                // not catch it, so the exception reaches their caller.
                obj.agreement_version = Int32.Parse(data.Rows[i]["agreement_version"].ToString());
                obj.is_agreement = Int32.Parse(data.Rows[i]["is_agreement"].ToString());
                userInfo.Add(obj);

            }
            return userInfo;
        }

        /// <summary>
        /// 查询最后登陆用户信息
        /// </summary>
        /// <returns></returns>
        public UserInfoModel QueryLastUser()
        {
            // The subquery picks the user_id of the login_info row with the greatest
            // login_start_time. That column is compared as text, so string order matches time
            // order only when every value has the same fixed-width format. Returns null when
            // login_info is empty or that user has no user_info row.
            string sql = "select * from user_info where user_id = (select user_id from login_info order by login_start_time desc limit 1)";
            DataTable dt = SqLiteHelper.ExecuteDataTable(sql);
            List<UserInfoModel> obj = GetUserInfo(dt);
            if (obj != null && obj.Count > 0)
            {
                return obj[0];
            }
            return null;
        }

        /// <summary>
        /// 根据用户id查询用户信息
        /// </summary>
        /// <returns></returns>
        public UserInfoModel QueryUserById(string user_id)
        {
            string sql = "select * from user_info where user_id=@user_id";
            // A null id is bound as an empty string, so it matches only rows whose user_id is
            // empty; returns the first match or null.
            DataTable dt = SqLiteHelper.ExecuteDataTable(sql, new SQLiteParameter("@user_id", user_id ?? string.Empty));
            List<UserInfoModel> obj = GetUserInfo(dt);
            if (obj != null && obj.Count > 0)
            {
                return obj[0];
            }
            return null;
        }

        public UserInfoModel QueryRememberPwd()
        {
            // Returns the user_info row with the highest id whose login_pwd is not NULL.
            // InsertRoleInfo and ClearPassWord write an empty string instead of NULL, and an empty
            // string is not NULL, so those rows also qualify.
            string sql = "select * from user_info where login_pwd is not null ORDER BY id Desc limit 1";
            DataTable dt = SqLiteHelper.ExecuteDataTable(sql);
            List<UserInfoModel> obj = GetUserInfo(dt);
            if (obj != null && obj.Count > 0)
            {
                return obj[0];
            }
            return null;
        }
        public List<UserInfoModel> QueryAllAcount()
        {
            // Grouping by login_account keeps one row per account, at most 10 in total; SQLite
            // takes the other columns from an arbitrary row of each group. Rows with a NULL
            // user_id are left out, and no match gives null rather than an empty list.
            string sql = "select * from user_info where user_id notnull group by login_account  limit 10";
            DataTable dt = SqLiteHelper.ExecuteDataTable(sql);
            List<UserInfoModel> obj = GetUserInfo(dt);
            if (obj != null && obj.Count > 0)
            {
                return obj;
            }
            return null;
        }

        /// <summary>
        /// 角色信息插入
        /// </summary>
        /// <param name="obj"></param>
        /// <returns>成功返回true，失败返回false</returns>
        public bool InsertRoleInfo(UserInfoModel obj)
        {
            // Inserts one user_info row with all twelve columns; null strings become empty
            // strings, so no text column is written as NULL. Any exception, such as a constraint
            // failure or a null obj, is logged and gives false.
            try
            {
                string sql = "insert into user_info(user_id, user_name, nick_name, login_email, login_phone,login_account,user_type,role_type, auto_login,login_pwd,agreement_version,is_agreement) values(@user_id, @user_name, @nick_name, @login_email, @login_phone,@login_account, @user_type, @role_type, @auto_login, @login_pwd,@agreement_version,@is_agreement)";
                SQLiteParameter[] parameters = new SQLiteParameter[]
                {
                    new SQLiteParameter("@user_id", obj.User_Id ?? string.Empty),
                    new SQLiteParameter("@user_name", obj.User_Name ?? string.Empty),
                    new SQLiteParameter("@nick_name", obj.Nick_Name ?? string.Empty),
                    new SQLiteParameter("@login_email", obj.Login_Email ?? string.Empty),
                    new SQLiteParameter("@login_phone", obj.Login_Phone ?? string.Empty),
                    new SQLiteParameter("@login_account", obj.login_account ?? string.Empty),
                    new SQLiteParameter("@user_type", obj.user_type ?? string.Empty),
                    new SQLiteParameter("@role_type", obj.role_type ?? string.Empty),
                    new SQLiteParameter("@auto_login", obj.Auto_Login ?? string.Empty),
                    new SQLiteParameter("@login_pwd", obj.Login_Pwd ?? string.Empty),
                    new SQLiteParameter("@agreement_version", obj.agreement_version),
                    new SQLiteParameter("@is_agreement", obj.is_agreement)
                };
                return SqLiteHelper.ExecuteNonQuery(sql, parameters) > 0;
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("sql执行异常", ex);
                return false;
            }

        }

        /// <summary>
        /// 添加作息时间记录
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        public bool InsertLoginInfo(string userid, string time = null)
        {
            // Adds a login_info row for the user. When time is omitted, login_start_time is stored
            // as an empty string.
            try
            {
                string sql = "insert into login_info(user_id,login_start_time) values(@user_id, @login_start_time)";
                return SqLiteHelper.ExecuteNonQuery(sql,
                    new SQLiteParameter("@user_id", userid ?? string.Empty),
                    new SQLiteParameter("@login_start_time", time ?? string.Empty)) > 0;
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("sql执行异常", ex);
                return false;
            }

        }


        /// <summary>
        /// 更新作息时间
        /// </summary>
        /// <param name="time">作息时间</param>
        /// <returns></returns>
        public bool Update(string userid, string time)
        {
            // Overwrites login_start_time on every login_info row of that user, not only the
            // latest. Returns false when the user has no row or the update throws.
            try
            {
                string sql = "update login_info set login_start_time=@login_start_time where user_id=@user_id";
                return SqLiteHelper.ExecuteNonQuery(sql,
                    new SQLiteParameter("@login_start_time", time ?? string.Empty),
                    new SQLiteParameter("@user_id", userid ?? string.Empty)) > 0;
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog(ex.Message, ex);
                return false;
            }

        }

        /// <summary>
        /// 设置上下班
        /// </summary>
        /// <returns></returns>
        public void SetSignIn(string user_id, string value)
        {
            // Runs the same statement as Update(string, string) but without a catch or a result. A
            // database exception reaches the caller, and a user with no login_info row is left
            // unchanged without notice.
            string sql = "update login_info set login_start_time=@login_start_time where user_id=@user_id";
            SqLiteHelper.ExecuteNonQuery(sql,
                new SQLiteParameter("@login_start_time", value ?? string.Empty),
                new SQLiteParameter("@user_id", user_id ?? string.Empty));
        }


        /// <summary>
        /// 查询作息时间
        /// </summary>
        /// <returns></returns>
        public string QueryLastChangeShifts()
        {
            try
            {
                string value = string.Empty;
                // Rows are ordered by the text value of login_start_time, so the latest time wins
                // only when every stored value has the same format.
                string sql = "select * from login_info where login_start_time != \"\" order by login_start_time desc limit 1";
                DataTable dt = SqLiteHelper.ExecuteDataTable(sql);
                if (dt != null && dt.Rows.Count > 0)
                {
                    value = dt.Rows[0]["login_start_time"].ToString();
                }
                // Empty string when no row matches; null only when the query throws, so callers
                // see two different empty results.
                return value;
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog(ex.Message, ex);
                return null;
            }
        }


        /// <summary>
        /// 修改用户记录
        /// </summary>
        /// <returns></returns>
        public bool Update(string userid, UserInfoModel role)
        {
            // Builds an UPDATE whose SET list holds only the fields of role that are non-empty, so
            // a null or empty field leaves the stored column unchanged.
            try
            {
                StringBuilder str = new StringBuilder();
                List<SQLiteParameter> parameters = new List<SQLiteParameter>();
                str.Append("update user_info set ");
                if (!string.IsNullOrEmpty(role.Auto_Login))
                {
                    str.Append("auto_login = @auto_login,");
                    parameters.Add(new SQLiteParameter("@auto_login", role.Auto_Login));
                }
                // user_id itself can be changed here, which is why the WHERE clause binds the old
                // id under the separate name @where_user_id.
                if (!string.IsNullOrEmpty(role.User_Id))
                {
                    str.Append("user_id = @user_id,");
                    parameters.Add(new SQLiteParameter("@user_id", role.User_Id));
                }
                if (!string.IsNullOrEmpty(role.User_Name))
                {
                    str.Append("user_name = @user_name,");
                    parameters.Add(new SQLiteParameter("@user_name", role.User_Name));
                }
                if (!string.IsNullOrEmpty(role.Nick_Name))
                {
                    str.Append("nick_name = @nick_name,");
                    parameters.Add(new SQLiteParameter("@nick_name", role.Nick_Name));
                }
                if (!string.IsNullOrEmpty(role.Login_Email))
                {
                    str.Append("login_email = @login_email,");
                    parameters.Add(new SQLiteParameter("@login_email", role.Login_Email));
                }
                if (!string.IsNullOrEmpty(role.Login_Phone))
                {
                    str.Append("login_phone = @login_phone,");
                    parameters.Add(new SQLiteParameter("@login_phone", role.Login_Phone));
                }
                if (!string.IsNullOrEmpty(role.login_account))
                {
                    str.Append("login_account = @login_account,");
                    parameters.Add(new SQLiteParameter("@login_account", role.login_account));
                }
                if (!string.IsNullOrEmpty(role.role_type))
                {
                    str.Append("role_type = @role_type,");
                    parameters.Add(new SQLiteParameter("@role_type", role.role_type));
                }
                if (!string.IsNullOrEmpty(role.user_type))
                {
                    str.Append("user_type = @user_type,");
                    parameters.Add(new SQLiteParameter("@user_type", role.user_type));
                }
                // These three columns are written every time, whatever role holds. A null
                // Login_Pwd becomes an empty string and erases a remembered password, and the two
                // agreement integers overwrite the stored ones. Because they are always appended,
                // the SET list is never empty when the trailing comma is removed.
                str.Append("login_pwd = @login_pwd,");
                parameters.Add(new SQLiteParameter("@login_pwd", role.Login_Pwd ?? string.Empty));
                str.Append("agreement_version = @agreement_version,is_agreement =@is_agreement,");
                parameters.Add(new SQLiteParameter("@agreement_version", role.agreement_version));
                parameters.Add(new SQLiteParameter("@is_agreement", role.is_agreement));

                // 去除最后一个逗号
                str.Remove(str.Length - 1, 1);

                // Example: with only Auto_Login = "1" set, the text becomes update user_info set
                // auto_login = @auto_login,login_pwd = @login_pwd,agreement_version =
                // @agreement_version,is_agreement =@is_agreement where user_id=@where_user_id.
                str.Append(" where user_id=@where_user_id");
                parameters.Add(new SQLiteParameter("@where_user_id", userid ?? string.Empty));
                return SqLiteHelper.ExecuteNonQuery(str.ToString(), parameters.ToArray()) > 0;
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("sql执行异常", ex);
                return false;
            }
        }

        /// <summary>
        /// 用户是否存在
        /// </summary>
        /// <returns></returns>
        public bool Exists(string userid)
        {
            // True when at least one user_info row has this user_id; a null id is searched as an
            // empty string.
            string sql = "select * from  user_info where user_id=@user_id";
            DataTable dt = SqLiteHelper.ExecuteDataTable(sql, new SQLiteParameter("@user_id", userid ?? string.Empty));
            return !(dt == null || dt.Rows.Count < 1);
        }

        /// <summary>
        /// 清除自动登录
        /// </summary>
        public void ClearAutoLogin()
        {
            // Turns auto-login off for every user at once. After this call AutoLoginQuery returns
            // null until some row is set back to '1'.
            string sql = "update user_info set auto_login='0' where auto_login='1'";
            SqLiteHelper.ExecuteNonQuery(sql);
        }


        /// <summary>
        /// 更新用户协议
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public bool ClearServiceAgreement(string userid)
        {
            // Sets is_agreement to 0 for the user and returns true when a row changed; GetUserInfo
            // later reads this value through Int32.Parse.
            string sql = "update user_info set is_agreement=0 where user_id=@user_id";
            return SqLiteHelper.ExecuteNonQuery(sql, new SQLiteParameter("@user_id", userid ?? string.Empty)) > 0;
        }

        /// <summary>
        /// 更新用户记住的密码
        /// </summary>
        /// <returns></returns>
        public bool ClearPassWord(string userid)
        {
            // Turns off auto-login and blanks the stored password in one statement; true when a
            // row changed.
            string sql = "update user_info set auto_login='0',login_pwd='' where user_id=@user_id";
            return SqLiteHelper.ExecuteNonQuery(sql, new SQLiteParameter("@user_id", userid ?? string.Empty)) > 0;
        }
    }
}
