/*
 * Refreshes t_shelf, the counters and shelves named in the class's alias, for the current pharmacy
 * from the SyncShelves endpoint. CleanData deletes this pharmacy's shelf rows, and ReplaceData
 * upserts one Shelf, tagging it with GlobalState.CurrentPharmacy.Id, which must already be set.
 */
using Cash.Annonation;
using Cash.Configuration;
using Cash.Entity;
using Cash.Resources;

namespace Cash.Core.Sync.Updater
{
    /// <summary>
    /// 柜台/货架信息
    /// </summary>
    [AliasName(AliasName = "同步柜台/货架信息")]
    class ShelvesDataUpdater : CleanAndInsertDataUpdater<Shelf>
    {
        protected override string ApiUrl
        {
            get { return ApiUrlResource.SyncShelves; }
        }

        /// <summary>
        /// Only the current pharmacy's shelves are removed. Other pharmacies' rows stay.
        /// </summary>
        private const string DEL_SHEVES_INFO_S = " delete from t_shelf where pharmacyId= @pharmacyId ";

        /// <summary>
        /// If id is a unique key, REPLACE lets a repeated shelf id overwrite the earlier row
        /// instead of failing.
        /// </summary>
        private const string INS_SHEVES_INFO_S = @" replace into t_shelf (id,pharmacyId,name,shelfType,remark,shelfCode) 
                                                    values (@id,@pharmacyId,@name,@shelfType,@remark,@shelfCode) ";

        /// <summary>
        /// 清理数据:清理柜台/货架信息
        /// </summary>
        protected override void CleanData()
        {
            var dbParameter = new System.Data.Common.DbParameter[]
            {
                Support.Data.DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId", null, System.Data.ParameterDirection.Input)
            };
            Support.Data.SqliteQueryRunner.SaveOrUpdate(DEL_SHEVES_INFO_S, dbParameter, System.Data.CommandType.Text);
        }

        protected override void ReplaceData(Shelf obj)
        {
            
            // ShelfType and ShelfCode are stored unchanged, with no mapping here. Parameters are
            // bound by name, so each must match a placeholder in INS_SHEVES_INFO_S.
            var dbParameter = new System.Data.Common.DbParameter[]
            {
                Support.Data.DatabaseProvider.GetDbParameter(obj.Id, "@id", null, System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId", null, System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.Name, "@name", null, System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.ShelfType, "@shelfType", null, System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.Remark, "@remark", null, System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.ShelfCode, "@shelfCode", null, System.Data.ParameterDirection.Input)
            };
            Support.Data.SqliteQueryRunner.SaveOrUpdate(INS_SHEVES_INFO_S, dbParameter, System.Data.CommandType.Text);
        }

    }
}
