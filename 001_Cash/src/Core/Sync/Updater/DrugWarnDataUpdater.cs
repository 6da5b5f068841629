/*
 * Copies drug warning entries into t_mat_warn for the current pharmacy. DataUpdater first calls
 * CleanData to delete this pharmacy's entries and then calls ReplaceData for each downloaded item.
 * Both run in one transaction scope, so a failure partway through leaves the scope without
 * Complete.
 */
using Cash.Annonation;
using Cash.Configuration;
using Cash.Entity;
using Cash.Resources;
using Cash.Support.Data;
using System.Data.Common;
namespace Cash.Core.Sync.Updater
{
    [AliasName(AliasName = "同步慎用药信息")]
    class DrugWarnDataUpdater : CleanAndInsertDataUpdater<MatWarn>
    {
          /// <summary>
          /// The delete is scoped to one pharmacy, so other pharmacies' entries are kept.
          /// </summary>
          private const string DEL_MATWARN_INF_S = " delete from t_mat_warn where pharmacyId= @pharmacyId ";

          /// <summary>
          /// "replace into" overwrites a row that conflicts on a unique key, so repeated keys do
          /// not fail the sync.
          /// </summary>
          private const string INS_MATWARN_INF_S = @" replace into [t_mat_warn]([id],[pharmacyId] ,[matId],[maxUnit],[warnType])
                                                    values (@id,@pharmacyId,@matId,@maxUnit,@warnType)";
          protected override string ApiUrl
          {
               get
               {
                    return ApiUrlResource.SyncMatWarn;
               }
          }

          protected override void CleanData()
          {
               DbParameter[] dbParams = new DbParameter[]
               {
                    DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId")
               };

               SqliteQueryRunner.SaveOrUpdate(DEL_MATWARN_INF_S, dbParams);
          }

          /// <summary>
          /// Stores the id, material, maxUnit and warnType exactly as downloaded. pharmacyId comes
          /// from GlobalState instead of the item.
          /// </summary>
          protected override void ReplaceData(MatWarn obj)
          {
               DbParameter[] dbParams = new DbParameter[]
               {
                    DatabaseProvider.GetDbParameter(obj.Id, "@id"),
                    DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId"),
                    DatabaseProvider.GetDbParameter(obj.MatId, "@matId"),
                    DatabaseProvider.GetDbParameter(obj.MaxUnit, "@maxUnit"),
                    DatabaseProvider.GetDbParameter(obj.WarnType, "@warnType")
               };
               SqliteQueryRunner.SaveOrUpdate(INS_MATWARN_INF_S, dbParams);
          }
     }
}
