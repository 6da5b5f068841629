/*
 * Syncs the current pharmacy's stock records into local t_storage by overriding the
 * CleanAndInsertDataUpdater hooks. CleanData removes all stock rows of
 * GlobalState.CurrentPharmacy.Id, and ReplaceData writes one Storage item per call. The pharmacy
 * id written always comes from the current pharmacy, never from the item, so written rows land
 * under the same pharmacy that the delete clears.
 */
using System.Data;
using Cash.Configuration;
using Cash.Entity;
using Cash.Resources;
using Cash.Support.Data;
using System.Data.Common;
using System.Linq;
using Cash.Annonation;
using Newtonsoft.Json;

namespace Cash.Core.Sync.Updater
{
    /// <summary>
    /// 库存信息同步
    /// </summary>
    [AliasName(AliasName = "同步库存信息")]
    class StorageDataUpdater : CleanAndInsertDataUpdater<Storage>
    {
        /// <summary>
        /// Filtered by pharmacyId so stock rows of other pharmacies in the same database are kept.
        /// </summary>
        private const string DEL_STORAGE_INFO = @" delete from t_storage where pharmacyId = @pharmacyId ";

        /// <summary>
        /// In SQLite, replace into drops any existing row that clashes on a primary or unique key
        /// and inserts the new one, so a repeated id ends up holding the last item written.
        /// </summary>
        private const string INS_STORAGE_INFO = @" replace into t_storage 
                                                   (id,pharmacyId,shelfId,matId,amount,unitId,batchNum,storeDate,validateDate,latestMaintain
                                                    ,shelfName,matName,unitName,isInventory,disabled,cost)
                                                    values
                                                   (@id,@pharmacyId,@shelfId,@matId,@amount,@unitId,@batchNum,@storeDate,@validateDate,@latestMaintain
                                                    ,@shelfName,@matName,@unitName,@isInventory,@disabled,@cost)";

        /// <summary>
        /// Endpoint for stock data, read from ApiUrlResource.
        /// </summary>
        protected override string ApiUrl => ApiUrlResource.SyncStorage;

        protected override void CleanData()
        {
            // CurrentPharmacy must be set before syncing, because its Id is read on every delete
            // and insert.
            var dbParameters = new[] { DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId") };
            SqliteQueryRunner.SaveOrUpdate(DEL_STORAGE_INFO, dbParameters, CommandType.Text);
        }

        protected override void ReplaceData(Storage obj)
        {
            // Each parameter name must match a placeholder in INS_STORAGE_INFO, one per listed
            // column.
            var dbParameters = new[] { DatabaseProvider.GetDbParameter(obj.Id, "@id"),
                                       DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id , "@pharmacyId"),
                                       DatabaseProvider.GetDbParameter(obj.ShelfId,"@shelfId"),
                                       DatabaseProvider.GetDbParameter(obj.MatId , "@matId"),
                                       DatabaseProvider.GetDbParameter(obj.Amount , "@amount"),
                                       DatabaseProvider.GetDbParameter(obj.UnitId , "@unitId"),
                                       DatabaseProvider.GetDbParameter(obj.BatchNum,"@batchNum"),
                                       DatabaseProvider.GetDbParameter(obj.StoreDate,"@storeDate"),
                                       DatabaseProvider.GetDbParameter(obj.ValidateDate , "@validateDate"),
                                       DatabaseProvider.GetDbParameter(obj.LatestMaintain , "@latestMaintain"),
                                       DatabaseProvider.GetDbParameter(obj.ShelfName,"@shelfName"),
                                       DatabaseProvider.GetDbParameter(obj.MatName ,"@matName"),
                                       DatabaseProvider.GetDbParameter(obj.UnitName,"@unitName"),
                                       DatabaseProvider.GetDbParameter(obj.IsInventory,"@isInventory"),
                                       DatabaseProvider.GetDbParameter(obj.Disabled,"@disabled"),
                                       DatabaseProvider.GetDbParameter(obj.Cost,"@cost")};

            SqliteQueryRunner.SaveOrUpdate(INS_STORAGE_INFO, dbParameters, CommandType.Text);
        }

    }
}
