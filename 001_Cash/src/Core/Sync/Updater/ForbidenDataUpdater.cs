/*
 * Copies a downloaded list of material-id pairs into t_forbiden for the current pharmacy.
 * CleanData deletes this pharmacy's pairs and ReplaceData writes each downloaded pair, both inside
 * DataUpdater's transaction scope.
 */
using Cash.Annonation;
using Cash.Configuration;
using Cash.Entity;
using Cash.Resources;
using Cash.Support.Data;
using System.Data.Common;

namespace Cash.Core.Sync.Updater
{
    [AliasName(AliasName = "同步配伍禁忌信息")]
    class ForbidenDataUpdater : CleanAndInsertDataUpdater<Forbiden>
    {
          /// <summary>
          /// Only the current pharmacy's pairs are removed before the new list is written.
          /// </summary>
          private const string DEL_FORBIDEN_DATA_S = " delete from t_forbiden where pharmacyId= @pharmacyId ";

          /// <summary>
          /// No id column is written, so each row holds just the pharmacy and the two material ids,
          /// in the order they were received.
          /// </summary>
          private const string INS_FORBIDEN_DATA_S = " replace into t_forbiden (pharmacyId,matId1,matId2) values (@pharmacyId,@matId1,@matId2) ";

          protected override string ApiUrl
          {
               get
               {
                    return ApiUrlResource.SyncForbiden;
               }
          }

          protected override void CleanData()
          {
               DbParameter[] dbParams = new DbParameter[]
               {
                    DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId")
               };
               SqliteQueryRunner.SaveOrUpdate(DEL_FORBIDEN_DATA_S, dbParams);
          }

          /// <summary>
          /// pharmacyId is bound from GlobalState, not from the downloaded pair.
          /// </summary>
          protected override void ReplaceData(Forbiden obj)
          {
               DbParameter[] dbParams = new DbParameter[]
               {
                    DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId"),
                    DatabaseProvider.GetDbParameter(obj.MatId1, "@matId1"),
                    DatabaseProvider.GetDbParameter(obj.MatId2, "@matId2")
               };

               SqliteQueryRunner.SaveOrUpdate(INS_FORBIDEN_DATA_S, dbParams);
          }
     }
}
