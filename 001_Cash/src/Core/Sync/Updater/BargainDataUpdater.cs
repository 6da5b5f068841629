/*
 * Copies the server's bargain-item list into the local t_bargain_type_item table for the current
 * pharmacy. The class derives from CleanAndInsertDataUpdater, so a sync run first deletes all of
 * this pharmacy's rows through CleanData. It then calls ReplaceData once for each downloaded item,
 * and all of this happens inside the one transaction scope that DataUpdater opens.
 */
using Cash.Annonation;
using Cash.Configuration;
using Cash.Entity;
using Cash.Resources;
using Cash.Support.Data;
using System.Data.Common;

namespace Cash.Core.Sync.Updater
{
    [AliasName(AliasName = "同步特价商品信息")]
    class BargainDataUpdater : CleanAndInsertDataUpdater<BargainMaterial>
    {
          /// <summary>
          /// The delete is limited to the current pharmacy, so other pharmacies' rows in the same
          /// database survive the clean step.
          /// </summary>
          private const string DEL_BARGAIN_ITEM_S = " delete from t_bargain_type_item where pharmacyId= @pharmacyId ";

          /// <summary>
          /// SQLite's "replace into" removes any row that conflicts on a unique key before it
          /// inserts, so a repeated item overwrites the earlier one instead of aborting the run.
          /// </summary>
          private const string INSERT_BARGAIN_ITEM_S = @" replace into t_bargain_type_item (id,pharmacyId,matId,bargainId,bargainDescripStr) 
                                                        values(@id,@pharmacyId,@matId,@bargainId,@bargainDescripStr)";

          protected override string ApiUrl
          {
               get
               {
                    return ApiUrlResource.SyncBargainMat;
               }
          }

          protected override void CleanData()
          {
               DbParameter[] dbParams = new DbParameter[]
               {
                    DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId")
               };
               SqliteQueryRunner.SaveOrUpdate(DEL_BARGAIN_ITEM_S, dbParams);
          }

          /// <summary>
          /// pharmacyId is bound from GlobalState, not from the downloaded item, so every stored
          /// row is tagged with the pharmacy that ran the sync.
          /// </summary>
          protected override void ReplaceData(BargainMaterial obj)
          {
               DbParameter[] dbParams = new DbParameter[]
               {
                    DatabaseProvider.GetDbParameter(obj.Id, "@id"),
                    DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId"),
                    DatabaseProvider.GetDbParameter(obj.MatId, "@matId"),
                    DatabaseProvider.GetDbParameter(obj.BargainId, "@bargainId"),
                    DatabaseProvider.GetDbParameter(obj.BargainDescripStr, "@bargainDescripStr")
               };

               SqliteQueryRunner.SaveOrUpdate(INSERT_BARGAIN_ITEM_S, dbParams);
          }
     }
}
