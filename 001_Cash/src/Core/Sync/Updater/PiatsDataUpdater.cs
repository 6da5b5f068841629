/*
 * Copies the drug supervision codes (MaterialPiats) from the SyncPait endpoint into
 * t_material_piats. Rows are identified by material id, pharmacy and the piats value. The class
 * derives from IncrementSyncDataUpdater with the sync key "synMaterialPiats". CleanData removes
 * every row of the current pharmacy, and ReplaceData upserts one record, first deleting its exact
 * matching row when the inherited IsAllSync flag is true. All statements take the pharmacy id from
 * GlobalState.CurrentPharmacy.
 */
using Cash.Annonation;
using Cash.Configuration;
using Cash.Entity;
using Cash.Resources;

namespace Cash.Core.Sync.Updater
{
    [AliasName(AliasName = "同步药品监管码信息")]
    class PiatsDataUpdater : IncrementSyncDataUpdater<MaterialPiats>
    {
        /// <summary>
        /// Clears every supervision code of the current pharmacy, whatever material it belongs to.
        /// </summary>
        private const string DEL_PIATS_INFO_S = " delete from t_material_piats where  pharmacyId = @pharmacyId ";

        /// <summary>
        /// Targets a single code: pharmacy, material and piats must all match, so other codes of
        /// the same material stay.
        /// </summary>
        private const string DEL_INCREMENT_PIATS_INFO_S = " delete from t_material_piats where  pharmacyId = @pharmacyId and matId = @matId and piats = @piats ";

        /// <summary>
        /// isDelete is written as an ordinary column value, so a record marked deleted is stored,
        /// not removed.
        /// </summary>
        private const string INS_PIATS_INFO_S = @" replace INTO t_material_piats
                                                    (matId,pharmacyId,piats,matCode,CreatUserID,codeLevel,pkgAmount,updateDate,isDelete) 
                                                    values
                                                    (@matId,@pharmacyId,@piats,@matCode,@CreatUserID,@codeLevel,@pkgAmount,@updateDate,@isDelete) ";
        protected override string ApiUrl
        {
            get
            {
                return ApiUrlResource.SyncPait;
            }
        }

        /// <summary>
        /// The fixed key handed to the incremental base for this updater.
        /// </summary>
        protected override string SyncDataKey
        {
            get
            {
                return "synMaterialPiats";
            }
        }

        /// <summary>
        /// 清理数据:清理监管码信息
        /// </summary>
        protected override void CleanData()
        {
            var dbParameter = new System.Data.Common.DbParameter[]
            {
                Support.Data.DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId", null, System.Data.ParameterDirection.Input)
            };
            Support.Data.SqliteQueryRunner.SaveOrUpdate(DEL_PIATS_INFO_S, dbParameter, System.Data.CommandType.Text);
        }

        /// <summary>
        /// The pharmacy id is taken from global state, not from obj, in both statements below.
        /// </summary>
        protected override void ReplaceData(MaterialPiats obj)
        {
            // IsAllSync comes from the base class. The exact matching row is deleted before the
            // REPLACE below only when IsAllSync is true.
            if (IsAllSync)
            {
                // Only the three values in DEL_INCREMENT_PIATS_INFO_S's WHERE clause are bound for
                // this delete.
                var dbParameters = new System.Data.Common.DbParameter[]
                {
                    Support.Data.DatabaseProvider.GetDbParameter(obj.MatId, "@matId",null, System.Data.ParameterDirection.Input),
                    Support.Data.DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId", null, System.Data.ParameterDirection.Input),
                    Support.Data.DatabaseProvider.GetDbParameter(obj.Piats, "@piats",null,System.Data.ParameterDirection.Input)
                };
                Support.Data.SqliteQueryRunner.SaveOrUpdate(DEL_INCREMENT_PIATS_INFO_S, dbParameters, System.Data.CommandType.Text);
            }

            // The placeholder @CreatUserID follows the column spelling in INS_PIATS_INFO_S, not
            // the CreateUserId property name. Both sides must stay in step.
            var dbParameter = new System.Data.Common.DbParameter[]
            {
                Support.Data.DatabaseProvider.GetDbParameter(obj.MatId, "@matId",null, System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId", null, System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.Piats, "@piats",null,System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.MatCode, "@matCode",null,System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.CreateUserId, "@CreatUserID",null,System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.CodeLevel, "@codeLevel",null,System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.PkgAmount, "@pkgAmount",null,System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.UpdateDate,"@updateDate",null,System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.IsDelete,"@isDelete",null,System.Data.ParameterDirection.Input)
            };
            // Runs on both paths, so every record passed in ends up as a row, whether or not
            // IsAllSync is set.
            Support.Data.SqliteQueryRunner.SaveOrUpdate(INS_PIATS_INFO_S, dbParameter, System.Data.CommandType.Text);
        }
    }
}
