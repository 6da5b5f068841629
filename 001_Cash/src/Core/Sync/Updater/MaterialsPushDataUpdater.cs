/*
 * Stores synced product recommendations in local SQLite tables for the current pharmacy. Each
 * RecommendSellMedicine becomes one t_recommend_sell_medicine header row, and each entry in its
 * Medicines list becomes one t_recommend_medicine row. As an
 * IncrementSyncDataUpdater<RecommendSellMedicine>, it names the recommendations endpoint and its
 * own sync key. It also implements CleanData, which deletes both tables' rows for the current
 * pharmacy, and ReplaceData, which writes one recommendation with its medicines. Pharmacy id and
 * name are taken from GlobalState.CurrentPharmacy when each hook runs, not from the incoming
 * objects.
 */
using System.Linq;

using Cash.Entity;

using Cash.Support.Data;
using System.Data.Common;
using System.Data;

using Cash.Annonation;
using Cash.Configuration;
using Cash.Resources;

namespace Cash.Core.Sync.Updater
{
    /// <summary>
    /// 药品数据库数据检测器
    /// </summary>
    [AliasName(AliasName = "同步荐品信息")]
    class MaterialsPushDataUpdater : IncrementSyncDataUpdater<RecommendSellMedicine>
    {

        #region SQL

        /// <summary>
        /// 清空荐品
        /// </summary>
        private const string CLEAN_RECOMMEND_SELL_MEDICINE_INFO =
            " delete from t_recommend_sell_medicine where pharmacyId = @pharmacyId ";

        /// <summary>
        /// 清空荐品中的药剂信息
        /// </summary>
        private const string CLEAN_RECOMMEND_MEDICINE_INFO =
            " delete from t_recommend_medicine where pharmacyId = @pharmacyId ";

        /// <summary>
        /// 替换荐品信息
        /// </summary>
        private const string REPLACE_RECOMMEND_SELL_MEDICINE_INFO =
            @" replace into t_recommend_sell_medicine
                                                                       (id,describe,recommendReason,recommender,recommendDate,createUserId
                                                                       ,createDate,updateUserId,updateDate,pharmacyId,pharmacyName,orderNum)
                                                                       values
                                                                       (@id,@describe,@recommendReason,@recommender,@recommendDate,@createUserId
                                                                       ,@createDate,@updateUserId,@updateDate,@pharmacyId,@pharmacyName,@orderNum)";

        /// <summary>
        /// 替换荐品中的药剂信息
        /// </summary>
        private const string REPLACE_RECOMMEND_MEDICINE_INFO =
            @" replace into t_recommend_medicine
                                                                  (id,pharmacyId,pharmacyName,matid,matCode,barCode,matName,commonName
                                                                  ,dosage,spec,unitId,manufName,productArea,licenseNum,headid)
                                                                  values
                                                                  (@id,@pharmacyId,@pharmacyName,@matid,@matCode,@barCode,@matName,@commonName
                                                                  ,@dosage,@spec,@unitId,@manufName,@productArea,@licenseNum,@headid)";
        #endregion

        #region impliemnt for incrementSyncDataUpdater

        /// <summary>
        /// Recommendations are fetched from ApiUrlResource.SyncRecommends. This class shares its
        /// base type with the materials updater but reads a different endpoint.
        /// </summary>
        protected override string ApiUrl
        {
            get
            {
                return ApiUrlResource.SyncRecommends; 
            }
        }

        /// <summary>
        /// Sync key kept distinct from "synMaterialsLast" and "synVipsLast" so this updater's sync
        /// data in the base class stays separate from the other updaters'.
        /// </summary>
        protected override string SyncDataKey
        {
            get
            {
                return "synMaterialsPushLast";
            }
        }

        /// <summary>
        /// 清除客户荐品信息
        /// </summary>
        protected override void CleanData()
        {
            // Only the current pharmacy's rows are deleted, and both statements share the single
            // @pharmacyId parameter. Medicine lines in t_recommend_medicine are cleared first,
            // then the recommendation headers in t_recommend_sell_medicine.
            DbParameter[] ps = new[]{ 
                DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id , "@pharmacyId")                                 
            };

            // Sqlite 执行
            SqliteQueryRunner.SaveOrUpdate(CLEAN_RECOMMEND_MEDICINE_INFO, ps, CommandType.Text);

            // Sqlite 执行
            SqliteQueryRunner.SaveOrUpdate(CLEAN_RECOMMEND_SELL_MEDICINE_INFO, ps, CommandType.Text);
        }

        /// <summary>
        /// Writes the header row first, then one row per medicine, each through its own
        /// SaveOrUpdate call. An empty Medicines list writes the header alone. A null Medicines
        /// list makes the foreach throw after the header has already been sent.
        /// </summary>
        protected override void ReplaceData(RecommendSellMedicine obj)
        {
            // pharmacyName is bound from GlobalState.CurrentPharmacy.Name, so the stored name
            // follows the current pharmacy, not any value carried by obj. The same holds for
            // pharmacyId.
            DbParameter[] sellMedicineRecommendParams = new DbParameter[]
            {
                DatabaseProvider.GetDbParameter(obj.Id , "@id")    
                ,DatabaseProvider.GetDbParameter(obj.Describe , "@describe")    
                ,DatabaseProvider.GetDbParameter(obj.RecommendReason , "@recommendReason")    
                ,DatabaseProvider.GetDbParameter(obj.Recommender , "@recommender")    
                ,DatabaseProvider.GetDbParameter(obj.RecommendDate , "@recommendDate")    
                ,DatabaseProvider.GetDbParameter(obj.CreateUserId , "@createUserId")    
                ,DatabaseProvider.GetDbParameter(obj.CreateDate , "@createDate")    
                ,DatabaseProvider.GetDbParameter(obj.UpdateUserId , "@updateUserId")    
                ,DatabaseProvider.GetDbParameter(obj.UpdateDate , "@updateDate")    
                ,DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id , "@pharmacyId")    
                ,DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Name , "@pharmacyName")    
                ,DatabaseProvider.GetDbParameter(obj.OrderNum , "@orderNum")   
            };

            // Sqlite 执行
            SqliteQueryRunner.SaveOrUpdate(REPLACE_RECOMMEND_SELL_MEDICINE_INFO, sellMedicineRecommendParams, System.Data.CommandType.Text);

            // 保存药剂
            foreach (var medicine in obj.Medicines)
            {
                // A new parameter array is built for every medicine. @headid is bound from
                // medicine.HeadId, not from obj.Id, so the link from a medicine row to its header
                // is whatever the medicine carries. For a recommendation with three medicines,
                // REPLACE_RECOMMEND_MEDICINE_INFO runs three times. A medicine whose key clashes
                // with an existing row replaces that row through replace into.
                DbParameter[] medicinesParams = new DbParameter[]{ 
                        DatabaseProvider.GetDbParameter(medicine.Id , "@id")
                        ,DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id , "@pharmacyId")    
                        ,DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Name , "@pharmacyName")    
                        ,DatabaseProvider.GetDbParameter(medicine.MatId , "@matid")
                        ,DatabaseProvider.GetDbParameter(medicine.MatCode , "@matCode")
                        ,DatabaseProvider.GetDbParameter(medicine.BarCode , "@barCode")
                        ,DatabaseProvider.GetDbParameter(medicine.MatName , "@matName")
                        ,DatabaseProvider.GetDbParameter(medicine.CommonName , "@commonName")
                        ,DatabaseProvider.GetDbParameter(medicine.Dosage , "@dosage")
                        ,DatabaseProvider.GetDbParameter(medicine.Spec , "@spec")
                        ,DatabaseProvider.GetDbParameter(medicine.UnitId , "@unitId")
                        ,DatabaseProvider.GetDbParameter(medicine.ManufName , "@manufName")
                        ,DatabaseProvider.GetDbParameter(medicine.ProductArea , "@productArea")
                        ,DatabaseProvider.GetDbParameter(medicine.LicenseNum , "@licenseNum")
                        ,DatabaseProvider.GetDbParameter(medicine.HeadId , "@headid")
                     };

                // Sqlite 执行
                SqliteQueryRunner.SaveOrUpdate(REPLACE_RECOMMEND_MEDICINE_INFO, medicinesParams, System.Data.CommandType.Text);
            }
        }

        #endregion
    }
}
