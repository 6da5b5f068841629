/*
 * Keeps a keyed table of SQL templates for role checks and staff lists, filled by Init and read
 * through GetSqlDefItem. Every template contains a {roles} marker. GetSqlDefItem replaces it,
 * depending on chain type, with either the t_auth_userRole table or a subquery that renames
 * t_user_role's columns, so both layouts share one text. Callers get a new SqlDefItem on each call
 * and still fill in the ? placeholders themselves. All access holds a lock on the table.
 */
using System.Collections.Generic;
using Cash.Entity.Enum;

namespace Cash.Util
{
    /// <summary>
    /// 权限/人员查询的 SQL 字典：按键与药店连锁类型取 SQL。
    /// 角色取自同步下来的用户角色：联盟（LM）药店为 t_user_role(uid,rid)，其他为 t_auth_userRole(userId,roleId)。
    /// 角色号：52 收款员，53 高级收款员，3 DA，4-7 常用处方审方/调剂/复核/发药，8-11 中药饮片处方审方/调剂/复核/发药，
    /// 12 营业员，13 质量负责人。
    /// </summary>
    public static class SqlDictionary
    {
        private static readonly Dictionary<string, string> Sqls = new Dictionary<string, string>();

        private const string ROLES = "t_auth_userRole";
        /// <summary>
        /// Renames uid and rid to userId and roleId so the templates' au.userId and au.roleId work
        /// unchanged.
        /// </summary>
        private const string LM_ROLES = "(select uid as userId, rid as roleId from t_user_role)";

        public static void Init()
        {
            // C# locks are reentrant, so Init can run while GetSqlDefItem already holds this lock.
            lock (Sqls)
            {
                // Init can be called again; it rebuilds the same entries from scratch.
                Sqls.Clear();
                AddAuth("PTSK", "52");
                AddAuth("GJSK", "53");
                AddAuth("DA", "3");
                AddAuth("ZLFZ", "13");
                // SKY takes two role ids, so it lists holders of either 52 or 53.
                AddUsers("SKY", "52,53");
                AddUsers("CYCFSF", "4");
                AddUsers("CYCFTJ", "5");
                AddUsers("CYCFFH", "6");
                AddUsers("CYCFFY", "7");
                AddUsers("ZYYPCFSF", "8");
                AddUsers("ZYYPCFTJ", "9");
                AddUsers("ZYYPCFFH", "10");
                AddUsers("ZYYPCFFY", "11");
                AddUsers("SYYYY", "12");
            }
        }

        /// <summary>
        /// 取一份 SQL（调用方可改写其 SqlText）；没有该键时为 null
        /// </summary>
        public static SqlDefItem GetSqlDefItem(string key, PharmacyChainType chainType)
        {
            lock (Sqls)
            {
                // The table is filled on the first lookup when Init has not run yet.
                if (Sqls.Count == 0) Init();
                var roles = chainType == PharmacyChainType.LM ? LM_ROLES : ROLES;
                // A null or unknown key returns null. Because each call builds a new SqlDefItem,
                // editing its SqlText never changes the stored template.
                return key != null && Sqls.TryGetValue(key, out var sql)
                    ? new SqlDefItem { Key = key, ChainType = chainType, SqlText = sql.Replace("{roles}", roles) }
                    : null;
            }
        }

        /// <summary>
        /// 用户（au.userId = '?'）拥有角色的个数
        /// </summary>
        private static void AddAuth(string key, string roleIds)
        {
            // For GJSK at a non-LM pharmacy this gives: select count(0) from t_auth_userRole au
            // where au.userId = '?' and cast(au.roleId as integer) in (53).
            Sqls[key] = "select count(0) from {roles} au where au.userId = '?' and cast(au.roleId as integer) in (" + roleIds + ")";
        }

        /// <summary>
        /// 本药店（u.pharmacyId=?）拥有角色且未锁定的员工
        /// </summary>
        private static void AddUsers(string key, string roleIds)
        {
            // distinct collapses the repeated rows of a user who holds several listed roles, and a
            // null lock counts as not locked.
            Sqls[key] = "select distinct u.id as Id,u.username as UserName,u.fullName as FullName,u.userCode as UserCode,u.lock as IsLock"
                        + " from t_user u join {roles} au on au.userId = u.id"
                        + " where u.pharmacyId=? and (u.lock = 0 or u.lock is null) and cast(au.roleId as integer) in (" + roleIds + ")";
        }
    }
}
