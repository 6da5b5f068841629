/*
 * Copies departments into t_department for the current pharmacy. The clean step deletes only this
 * pharmacy's departments. Each downloaded department is then written with the current pharmacy id,
 * and both steps run within DataUpdater's transaction scope.
 */
using Cash.Annonation;
using Cash.Configuration;
using Cash.Entity;
using Cash.Resources;
using Cash.Support.Data;
using System.Data.Common;

namespace Cash.Core.Sync.Updater
{
    [AliasName(AliasName = "同步部门信息")]
    class DepartmentDataUpdater : CleanAndInsertDataUpdater<Department>
    {
          /// <summary>
          /// Filtering by pharmacyId keeps other pharmacies' departments during a full rebuild.
          /// </summary>
          private const string DEL_DEPARTMENT_S = " delete from t_department where pharmacyId = @pharmacyId ";

          /// <summary>
          /// "replace into" overwrites a row that conflicts on a unique key instead of aborting the
          /// run.
          /// </summary>
          private const string INS_DEPARTMENT_S = " replace into t_department (id,name,pharmacyId,remark) values (@id,@name,@pharmacyId,@remark) ";

          protected override string ApiUrl
          {
               get
               {
                    return ApiUrlResource.SyncDepartments;
               }
          }

          protected override void CleanData()
          {
               DbParameter[] dbParams = new DbParameter[]
               {
                    DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId")
               };
               SqliteQueryRunner.SaveOrUpdate(DEL_DEPARTMENT_S,dbParams);
          }

          /// <summary>
          /// The pharmacy id is bound from GlobalState, not from the downloaded department, so each
          /// row belongs to the pharmacy running the sync.
          /// </summary>
          protected override void ReplaceData(Department obj)
          {
               DbParameter[] dbParams = new DbParameter[]
               {
                    DatabaseProvider.GetDbParameter(obj.Id, "@id"),
                    DatabaseProvider.GetDbParameter(obj.Name, "@name"),
                    DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId"),
                    DatabaseProvider.GetDbParameter(obj.Remark, "@remark"),
               };

               SqliteQueryRunner.SaveOrUpdate(INS_DEPARTMENT_S, dbParams);
          }
     }
}
