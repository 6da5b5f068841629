/*
 * Stores the pharmacy record from the SyncPharmacy endpoint in t_pharmacy and makes it the
 * program-wide current pharmacy. CleanData is empty, so pharmacy rows are never deleted here.
 * Instead, ReplaceData picks update or insert by first counting rows with the same id. When an
 * existing pharmacy's price order changes, its material rows, material sales rows and
 * synMaterialsLast system row are deleted before the update. The last step assigns
 * GlobalState.CurrentPharmacy, which the other updaters read for their pharmacyId.
 */
using Cash.Annonation;
using Cash.Configuration;
using Cash.Entity;
using Cash.Resources;

namespace Cash.Core.Sync.Updater
{
    /// <summary>
    /// 药店信息
    /// </summary>
    [AliasName(AliasName = "同步药店信息")]
    class PharmacyDataUpdater : CleanAndInsertDataUpdater<Entity.Pharmacy>
    {
        private const string INSERT_SQL = " replace into t_pharmacy(id,name,registAddress,phone,status,chainType,priceOrderId) values (@id,@name,@registAddress,@phone,@status,@chainType,@priceOrderId) ";

        private const string UPDATE_SQL = " update t_pharmacy set name = @name,registAddress = @registAddress,phone = @phone,status=@status,chainType=@chainType,priceOrderId=@priceOrderId where id = @id ";

        private const string EXSIT_SQL = " select count(0) as count from t_pharmacy where id = @id ";

        private const string GET_OLDPRICEORDER_ID = "select priceOrderId from t_pharmacy where id = @id";

        private const string DEL_SYS = " delete from t_system where id = 'synMaterialsLast' and pharmacyId = @id ";

        private const string DEL_SALES = " delete from t_material_sales where  pharmacyId = @id ";

        private const string DEL_MATERIAL = " delete from t_material where pharmacyId = @id ";

        protected override string ApiUrl
        {
            get
            {
                return ApiUrlResource.SyncPharmacy;
            }
        }

        /// <summary>
        /// Empty, so the stored row survives until ReplaceData, which needs its old priceOrderId to
        /// detect a change.
        /// </summary>
        protected override void CleanData()
        {
        }

        protected override void ReplaceData(Entity.Pharmacy pharmacy)
        {
            // This @id-only array is reused for the existence check, the old price-order lookup
            // and all three deletes.
            var dbParameter = new System.Data.Common.DbParameter[]
            {
                Support.Data.DatabaseProvider.GetDbParameter(pharmacy.Id, "@id", System.Data.DbType.Int32, System.Data.ParameterDirection.Input)
            };
            // count is a bool, true when a row with this id already exists.
            var count = Support.Data.SqliteQueryRunner.QueryForScalar<int>(EXSIT_SQL, dbParameter, System.Data.CommandType.Text) > 0;

            // Status and ChainType are cast to int and bound as Int32. A null PriceOrderId is
            // stored as 0.
            var param = new System.Data.Common.DbParameter[]
            {
                 Support.Data.DatabaseProvider.GetDbParameter(pharmacy.Id, "@id", System.Data.DbType.Int32, System.Data.ParameterDirection.Input),
                 Support.Data.DatabaseProvider.GetDbParameter(pharmacy.Name, "@name", null, System.Data.ParameterDirection.Input),
                 Support.Data.DatabaseProvider.GetDbParameter(pharmacy.RegistAddress, "@registAddress", null, System.Data.ParameterDirection.Input),
                 Support.Data.DatabaseProvider.GetDbParameter(pharmacy.Phone, "@phone", null, System.Data.ParameterDirection.Input),
                 Support.Data.DatabaseProvider.GetDbParameter((int)pharmacy.Status, "@status", System.Data.DbType.Int32, System.Data.ParameterDirection.Input),
                 Support.Data.DatabaseProvider.GetDbParameter((int)pharmacy.ChainType, "@chainType", System.Data.DbType.Int32, System.Data.ParameterDirection.Input),
                 Support.Data.DatabaseProvider.GetDbParameter(pharmacy.PriceOrderId ?? 0, "@priceOrderId", System.Data.DbType.Int32, System.Data.ParameterDirection.Input),
            };
            if (count)
            {
                // A NULL stored priceOrderId and a null incoming one both become 0 and compare
                // equal. For example, stored 3 and incoming 5 differ, so the three deletes run.
                // Stored NULL and incoming null give 0 and 0, so nothing is deleted.
                var oldPriceOrderId = Support.Data.SqliteQueryRunner.QueryForScalar<int?>(GET_OLDPRICEORDER_ID, dbParameter, System.Data.CommandType.Text) ?? 0;
                if (oldPriceOrderId != (pharmacy.PriceOrderId ?? 0))
                {
                    // The three deletes run before the update, each scoped to this pharmacy's id.
                    Support.Data.SqliteQueryRunner.SaveOrUpdate(DEL_SYS, dbParameter, System.Data.CommandType.Text);
                    Support.Data.SqliteQueryRunner.SaveOrUpdate(DEL_SALES, dbParameter, System.Data.CommandType.Text);
                    Support.Data.SqliteQueryRunner.SaveOrUpdate(DEL_MATERIAL, dbParameter, System.Data.CommandType.Text);
                }

                Support.Data.SqliteQueryRunner.SaveOrUpdate(UPDATE_SQL, param, System.Data.CommandType.Text);
            }
            else
            {
                // Reached only when no row has this id, so the replace acts as a plain insert.
                Support.Data.SqliteQueryRunner.SaveOrUpdate(INSERT_SQL, param, System.Data.CommandType.Text);
            }
            // Set on both the insert and the update path, after the write, so later updaters bind
            // this pharmacy's Id.
            GlobalState.CurrentPharmacy = pharmacy;
        }
    }
}
