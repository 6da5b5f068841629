/*
 * Keeps the local t_payment_type table in step with the payment types served by the SyncPayType
 * endpoint, one row per PayType for the current pharmacy. It derives from IncrementSyncDataUpdater
 * and supplies four things: the endpoint, the fixed sync key "synPayTypeLast", a CleanData that
 * deletes the pharmacy's rows, and a ReplaceData that upserts one record. Every statement binds
 * GlobalState.CurrentPharmacy.Id, which must be set before these run.
 */
using Cash.Annonation;
using Cash.Configuration;
using Cash.Entity;
using Cash.Resources;

namespace Cash.Core.Sync.Updater
{
    /// <summary>
    /// 支付类型信息
    /// </summary>
    [AliasName(AliasName = "同步支付类型信息")]
    class PayTypeDataUpdater : IncrementSyncDataUpdater<PayType>
    {
        protected override string ApiUrl
        {
            get { return ApiUrlResource.SyncPayType; }
        }

        /// <summary>
        /// A constant key handed to the incremental base. It follows the same naming pattern as the
        /// synMaterialsLast row that PharmacyDataUpdater deletes from t_system.
        /// </summary>
        protected override string SyncDataKey
        {
            get
            {
                return "synPayTypeLast";
            }
        }

        /// <summary>
        /// Scoped by pharmacyId, so only the current pharmacy's payment types are removed.
        /// </summary>
        private const string DEL_PAYTYPE_INFO_S = " delete from t_payment_type where pharmacyId = @pharmacyId ";

        private const string REP_PAYTYPE_INFO_S = @" replace into t_payment_type
                                                    (id,pharmacyId,name,hide,system,[delete],createDate,createUser,updateDate,updateUser)
                                                    values
                                                    (@id,@pharmacyId,@name,@hide,@system,@delete,@createDate,@createUser,@updateDate,@updateUser) ";

        /// <summary>
        /// 清理数据:清理支付类型信息
        /// </summary>
        protected override void CleanData()
        {
            var dbParameter = new System.Data.Common.DbParameter[]
            {
                Support.Data.DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId", null,
                    System.Data.ParameterDirection.Input),
            };
            Support.Data.SqliteQueryRunner.SaveOrUpdate(DEL_PAYTYPE_INFO_S, dbParameter, System.Data.CommandType.Text);
        }

        /// <summary>
        /// Writes one payment type with its Hide, System and Delete flags and its create/update
        /// audit fields copied as given. A type whose Delete flag is set is still stored as a row
        /// here, not removed.
        /// </summary>
        protected override void ReplaceData(PayType obj)
        {
            // Parameters are matched to REP_PAYTYPE_INFO_S by name, so each name here must equal a
            // placeholder there.
            var dbParameter = new System.Data.Common.DbParameter[]
            {
                Support.Data.DatabaseProvider.GetDbParameter(obj.Id, "@id", null, System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId", null, System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.Name, "@name", null, System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.Hide, "@hide", null, System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.System, "@system", null, System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.Delete, "@delete", null, System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.CreateDate, "@createDate", null, System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.CreateUser, "@createUser", null, System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.UpdateDate, "@updateDate", null, System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.UpdateUser, "@updateUser", null, System.Data.ParameterDirection.Input)
            };
            Support.Data.SqliteQueryRunner.SaveOrUpdate(REP_PAYTYPE_INFO_S, dbParameter, System.Data.CommandType.Text);
        }
    }
}
