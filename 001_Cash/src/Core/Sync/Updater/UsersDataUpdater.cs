/*
 * Syncs employee records, including passwords and permission fields, into local t_user. Unlike the
 * other updaters, CleanData deletes nothing: users missing from the download stay in the table,
 * while downloaded users overwrite any row that clashes on a key through replace into. Each row is
 * stamped with the current pharmacy id.
 */
using System.Data;
using System.Data.Common;
using Cash.Configuration;
using Cash.Entity;
using Cash.Resources;
using Cash.Support.Data;
using Newtonsoft.Json;
using Cash.Annonation;

namespace Cash.Core.Sync.Updater
{
    [AliasName(AliasName = "同步员工信息")]
    class UsersDataUpdater : CleanAndInsertDataUpdater<Entity.User>
    {
        /// <summary>
        /// Nineteen columns, each paired with a same-named parameter in ReplaceData; usercode is
        /// spelled in lower case here while the property is UserCode, and only the parameter name
        /// links the two.
        /// </summary>
        private const string REP_USER_INFO = @" replace into t_user
                                                (id,pharmacyId,username,fullName,departmentId,positionId,sex,lock,employType,titles
                                                ,leaveDate,leaveReason,workerNum,normalAuth,frontAuth,maxOff,maxRound,password,usercode)
                                                values
                                                (@id,@pharmacyId,@username,@fullName,@departmentId,@positionId,@sex,@lock,@employType,@titles
                                                ,@leaveDate,@leaveReason,@workerNum,@normalAuth,@frontAuth,@maxOff,@maxRound,@password,@usercode) ";

        /// <summary>
        /// Endpoint for employee data, read from ApiUrlResource.
        /// </summary>
        protected override string ApiUrl => ApiUrlResource.SyncUsers;

        /// <summary>
        /// Left empty, so a sync only adds or overwrites users and never removes them.
        /// </summary>
        protected override void CleanData()
        {
        }

        protected override void ReplaceData(Entity.User obj)
        {
            // UserName is stored as received, and PharmacyService lower-cases both sides when
            // looking a user up, so its case does not affect that lookup. Sex goes through
            // ?.ToString, so a null Sex becomes a null parameter; IsLock fills the lock column.
            var dbParameters = new[] { DatabaseProvider.GetDbParameter(obj.Id, "@id"),
                                       DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id,"@pharmacyId"),
                                       DatabaseProvider.GetDbParameter(obj.UserName,"@username"),
                                       DatabaseProvider.GetDbParameter(obj.FullName,"@fullName"),
                                       DatabaseProvider.GetDbParameter(obj.DepartmentId,"@departmentId"),
                                       DatabaseProvider.GetDbParameter(obj.PositionId,"@positionId"),
                                       DatabaseProvider.GetDbParameter(obj.Sex?.ToString(),"@sex"),
                                       DatabaseProvider.GetDbParameter(obj.IsLock,"@lock"),
                                       DatabaseProvider.GetDbParameter(obj.EmployType,"@employType"),
                                       DatabaseProvider.GetDbParameter(obj.Titles,"@titles"),
                                       DatabaseProvider.GetDbParameter(obj.LeaveDate,"@leaveDate"),
                                       DatabaseProvider.GetDbParameter(obj.LeaveReason,"@leaveReason"),
                                       DatabaseProvider.GetDbParameter(obj.WorkerNum,"@workerNum"),
                                       DatabaseProvider.GetDbParameter(obj.NormalAuth,"@normalAuth"),
                                       DatabaseProvider.GetDbParameter(obj.FrontAuth,"@frontAuth"),
                                       DatabaseProvider.GetDbParameter(obj.MaxOff,"@maxOff"),
                                       DatabaseProvider.GetDbParameter(obj.MaxRound,"@maxRound"),
                                       DatabaseProvider.GetDbParameter(obj.Password,"@password"),
                                       DatabaseProvider.GetDbParameter(obj.UserCode,"@usercode")};
            SqliteQueryRunner.SaveOrUpdate(REP_USER_INFO, dbParameters, CommandType.Text);
        }
        
    }
}
