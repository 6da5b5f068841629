/*
 * Syncs user-to-role links into local t_user_role, keyed by user instead of pharmacy. CleanData
 * deletes links only for the user ids found in the downloaded Data, so links of other users
 * remain; ReplaceData then writes each uid and rid pair.
 */
using System.Data;
using System.Data.Common;
using Cash.Entity;
using Cash.Resources;
using Cash.Support.Data;
using Newtonsoft.Json;
using System.Linq;
using Cash.Annonation;
using System.Text;

namespace Cash.Core.Sync.Updater
{
    [AliasName(AliasName = "同步角色信息")]
    class UserRolesDataUpdater : CleanAndInsertDataUpdater<UserRole>
    {
        private const string DEL_USER_ROLES_INFO = " delete from t_user_role where uid in ";

        private const string INS_USER_ROLES_INFO = " replace into t_user_role (uid,rid) values(@uid,@rid)";

        protected override string ApiUrl => ApiUrlResource.SyncUserRoles;

        protected override void CleanData()
        {
            // With no data the in list would be empty, so nothing is deleted.
            if (Data.Count == 0)
                return;

            var userIds = Data.Select(x => x.UserId.ToString()).Distinct().ToArray();
            var dbParameters = userIds.Select((id, i) => DatabaseProvider.GetDbParameter(id, "@uid" + i)).ToArray();

            var sBuilder = new StringBuilder(DEL_USER_ROLES_INFO);
            // For UserIds 7, 7 and 9, the distinct ids give @uid0 and @uid1, and the statement
            // ends with "uid in ( @uid0,@uid1 )".
            sBuilder.AppendFormat("( {0} )", string.Join(",", userIds.Select((id, i) => "@uid" + i).ToArray()));
            SqliteQueryRunner.SaveOrUpdate(sBuilder.ToString(), dbParameters, CommandType.Text);
        }

        protected override void ReplaceData(UserRole obj)
        {
            var dbParameters = new[] {  DatabaseProvider.GetDbParameter(obj.UserId,"@uid"),
                                        DatabaseProvider.GetDbParameter(obj.RoleId,"@rid")};
            SqliteQueryRunner.SaveOrUpdate(INS_USER_ROLES_INFO, dbParameters, CommandType.Text);
            
        }
    }
}
