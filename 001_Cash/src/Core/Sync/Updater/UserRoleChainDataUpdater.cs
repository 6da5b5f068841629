/*
 * Syncs chain-level user-role assignments into local t_auth_userRole. CleanData deletes all rows
 * of the current pharmacy, and ReplaceData writes each UserRole with the current pharmacy id, user
 * id, role id and creation date.
 */
using System.Data;
using System.Data.Common;
using Cash.Configuration;
using Cash.Entity;
using Cash.Resources;
using Cash.Support.Data;
using Newtonsoft.Json;
using System.Linq;
using Cash.Annonation;


namespace Cash.Core.Sync.Updater
{
    [AliasName(AliasName = "同步角色(连锁)信息")]
    class UserRoleChainDataUpdater : CleanAndInsertDataUpdater<UserRole>
    {
        private const string DEL_USER_ROLE_INFO = @" delete from t_auth_userRole where pharmacyId= @pharmacyId ";

        /// <summary>
        /// Targets t_auth_userRole, a different table from the t_user_role that
        /// UserRolesDataUpdater fills from the same UserRole type.
        /// </summary>
        private const string INS_USER_ROLE_INFO = @" replace into t_auth_userRole (id,pharmacyId,userId,roleId,createDate) values (@id,@pharmacyId,@userId,@roleId,@createDate)";

        protected override string ApiUrl => ApiUrlResource.SyncAuthUserRoles;

        protected override void CleanData()
        {
            var dbParameters = new[] { DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId") };
            SqliteQueryRunner.SaveOrUpdate(DEL_USER_ROLE_INFO, dbParameters, CommandType.Text);
        }

        protected override void ReplaceData(UserRole obj)
        {
            // Parameter names match the placeholders in INS_USER_ROLE_INFO; pharmacyId always
            // comes from global state.
            var dbParameters = new[] {  DatabaseProvider.GetDbParameter(obj.Id,"@id"),
                                        DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id,"@pharmacyId"),
                                        DatabaseProvider.GetDbParameter(obj.UserId,"@userId"),
                                        DatabaseProvider.GetDbParameter(obj.RoleId,"@roleId"),
                                        DatabaseProvider.GetDbParameter(obj.CreateDate,"@createDate") };
            // Runs once per item, each as its own statement.
            SqliteQueryRunner.SaveOrUpdate(INS_USER_ROLE_INFO, dbParameters, CommandType.Text);
        }
    }
}
