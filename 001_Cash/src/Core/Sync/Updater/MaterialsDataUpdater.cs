/*
 * Copies synced goods records from the server into the local SQLite tables t_material and
 * t_material_sales, keeping them separate per pharmacy. As an IncrementSyncDataUpdater<Material>,
 * it gives the base class an API address and a sync key. It also supplies two hooks. CleanData
 * removes both tables' rows for GlobalState.CurrentPharmacy.Id. ReplaceData writes one Material as
 * a t_material row and its MaterialSales as a t_material_sales row. Both hooks read the pharmacy
 * id from global state when they are called, not from the incoming object. So every stored row is
 * tagged with whichever pharmacy is current at that moment.
 */
using System.Linq;

using Cash.Entity;

using Cash.Support.Data;
using System.Data.Common;
using System.Data;

using Cash.Annonation;
using Cash.Resources;
using Cash.Configuration;

namespace Cash.Core.Sync.Updater
{
    /// <summary>
    /// 药品数据库更新检测器
    /// </summary>
    [AliasName(AliasName = "同步商品信息")]
    class MaterialsDataUpdater : IncrementSyncDataUpdater<Material>
    {        
        #region Sql ...        

        // 清理商品销售信息
        private const string CLEAN_MATERIAL_INFO =
            @" delete from t_material_sales where  pharmacyId = @pharmacyId ";

        // 清理商品信息
        private const string CLEAN_MATERIAL_SALES_INFO =
            @" delete from t_material where pharmacyId = @pharmacyId ";

        // 保存商品信息
        private const string REPLACE_MATERIAL_INFO =
            @" replace into t_material 
                                                       (id,pharmacyId,matCode,name,pinyin,barcode,commonName,origin,licenseNum
                                                       ,manufName,unitId,spec,cabSpac,dosage,toxicology,validateMonths,uniqId
                                                       ,isSubmit,diabled,remark,split,split_code,licenseNumDate,isRx,isDelete
                                                       ,purchasePrice,isUsePiats,typeNum,productArea,piats,postStatus)
                                                       values
                                                       (@id,@pharmacyId,@matCode,@name,@pinyin,@barcode,@commonName,@origin,@licenseNum
                                                       ,@manufName,@unitId,@spec,@cabSpac,@dosage,@toxicology,@validateMonths,@uniqId
                                                       ,@isSubmit,@diabled,@remark,@split,@split_code,@licenseNumDate,@isRx,@isDelete
                                                       ,@purchasePrice,@isUsePiats,@typeNum,@productArea,@piats,@postStatus) ";

        // 保存商品销售信息
        private const string REPLACE_MATERIAL_SALES_INFO =
            @" replace into t_material_sales
                                                            (id,pharmacyId,retail,wholeSale,vipPrice,isCredit,isOffer,isSplit,splitUnitId,splitSpac,splitAmount)
                                                            values 
                                                            (@id,@pharmacyId,@retail,@wholeSale,@vipPrice,@isCredit,@isOffer,@isSplit,@splitUnitId,@splitSpac,@splitAmount) ";
        #endregion

        #region implement for increment sync data updater

        /// <summary>
        /// Key string this updater hands to the base class for its sync data. It differs from
        /// "synMaterialsPushLast" and "synVipsLast", which the recommendation and member updaters
        /// return, so each updater's entries stay apart. Reusing another updater's key would mix
        /// their sync data.
        /// </summary>
        protected override string SyncDataKey
        {
            get
            {
                return "synMaterialsLast";
            }
        }

        /// <summary>
        /// Address the materials are fetched from. It is read from ApiUrlResource, so the endpoint
        /// is configured there rather than in this class.
        /// </summary>
        protected override string ApiUrl
        {
            get
            {
                return ApiUrlResource.SyncMaterials;
            }
        }

        /// <summary>
        /// 清除现有的 药品
        /// </summary>        
        protected override void CleanData()
        {
            // Both deletes bind only @pharmacyId, so one parameter array serves both. Rows of
            // other pharmacies are left alone. CLEAN_MATERIAL_INFO holds the t_material_sales
            // delete and CLEAN_MATERIAL_SALES_INFO holds the t_material delete, so sales rows are
            // removed first and material rows second. GlobalState.CurrentPharmacy must be set, or
            // reading Id throws.
            DbParameter[] ps = new[]{ 
                DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id , "@pharmacyId")                                 
            };

            // Sqlite 执行
            SqliteQueryRunner.SaveOrUpdate(CLEAN_MATERIAL_INFO, ps, CommandType.Text);

            // Sqlite 执行
            SqliteQueryRunner.SaveOrUpdate(CLEAN_MATERIAL_SALES_INFO, ps, CommandType.Text);
        }

        /// <summary>
        /// 更新 药品
        /// </summary>        
        protected override void ReplaceData(Material obj)
        {
            // Each entry binds one @name in REPLACE_MATERIAL_INFO by name. pharmacyId comes from
            // GlobalState rather than from obj. @split is fed from IsSplit and @split_code from
            // SplitCode. IsUsePiats is nullable and is defaulted with ?? false, so a missing value
            // is stored as false rather than null. For example, IsUsePiats null binds false and
            // IsUsePiats true binds true.
            DbParameter[] materialParams = new[]{     
                
                 DatabaseProvider.GetDbParameter(obj.Id , "@id")    
                ,DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id , "@pharmacyId") 
                ,DatabaseProvider.GetDbParameter(obj.MatCode, "@matCode")  
                ,DatabaseProvider.GetDbParameter(obj.Name , "@name")  
                ,DatabaseProvider.GetDbParameter(obj.Pinyin , "@pinyin")  
                ,DatabaseProvider.GetDbParameter(obj.Barcode , "@barcode")  
                ,DatabaseProvider.GetDbParameter(obj.CommonName , "@commonName")  
                ,DatabaseProvider.GetDbParameter(obj.Origin , "@origin")  
                ,DatabaseProvider.GetDbParameter(obj.LicenseNum , "@licenseNum")  
                ,DatabaseProvider.GetDbParameter(obj.ManufName , "@manufName")  
                ,DatabaseProvider.GetDbParameter(obj.UnitId , "@unitId")  
                ,DatabaseProvider.GetDbParameter(obj.Spec , "@spec")  
                ,DatabaseProvider.GetDbParameter(obj.CabSpac , "@cabSpac")  
                ,DatabaseProvider.GetDbParameter(obj.Dosage , "@dosage")  
                ,DatabaseProvider.GetDbParameter(obj.Toxicology , "@toxicology")  
                ,DatabaseProvider.GetDbParameter(obj.ValidateMonths , "@validateMonths")  
                ,DatabaseProvider.GetDbParameter(obj.UniqId , "@uniqId")  
                ,DatabaseProvider.GetDbParameter(obj.IsSubmit , "@isSubmit")  
                ,DatabaseProvider.GetDbParameter(obj.Diabled , "@diabled")  
                ,DatabaseProvider.GetDbParameter(obj.Remark , "@remark")  
                ,DatabaseProvider.GetDbParameter(obj.IsSplit , "@split")  
                ,DatabaseProvider.GetDbParameter(obj.SplitCode , "@split_code")  
                ,DatabaseProvider.GetDbParameter(obj.LicenseNumDate , "@licenseNumDate")  
                ,DatabaseProvider.GetDbParameter(obj.IsRx , "@isRx")  
                ,DatabaseProvider.GetDbParameter(obj.IsDelete , "@isDelete")  
                ,DatabaseProvider.GetDbParameter(obj.PurchasePrice , "@purchasePrice") // 进货价  
                ,DatabaseProvider.GetDbParameter(obj.IsUsePiats ?? false, "@isUsePiats")
                ,DatabaseProvider.GetDbParameter(obj.TypeNum , "@typeNum") // 药企管理类型
                ,DatabaseProvider.GetDbParameter(obj.ProductArea , "@productArea") // 药企产地
                ,DatabaseProvider.GetDbParameter(obj.Piats , "@piats")
                ,DatabaseProvider.GetDbParameter(obj.PostStatus , "@postStatus") // postStatus
            };

            // The sales row takes its own id from obj.MaterialSales.Id, not from obj.Id.
            // obj.MaterialSales must therefore be non-null, or building this array throws
            // NullReferenceException before either write runs. The material row is written before
            // its sales row through two separate SaveOrUpdate calls. Because both statements use
            // replace into, a row that clashes with an existing unique key replaces that row
            // instead of raising an insert error.
            DbParameter[] materialSalesParams = new[]{      
                
                 DatabaseProvider.GetDbParameter(obj.MaterialSales.Id , "@id")    
                ,DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id , "@pharmacyId") 
                ,DatabaseProvider.GetDbParameter(obj.MaterialSales.Retail, "@retail")  
                ,DatabaseProvider.GetDbParameter(obj.MaterialSales.WholeSale , "@wholeSale")  
                ,DatabaseProvider.GetDbParameter(obj.MaterialSales.VipPrice , "@vipPrice")  
                ,DatabaseProvider.GetDbParameter(obj.MaterialSales.IsCredit , "@isCredit")  
                ,DatabaseProvider.GetDbParameter(obj.MaterialSales.IsOffer , "@isOffer")  
                ,DatabaseProvider.GetDbParameter(obj.MaterialSales.IsSplit , "@isSplit")  
                ,DatabaseProvider.GetDbParameter(obj.MaterialSales.SplitUnitId , "@splitUnitId")  
                ,DatabaseProvider.GetDbParameter(obj.MaterialSales.SplitSpac , "@splitSpac")  
                ,DatabaseProvider.GetDbParameter(obj.MaterialSales.SplitAmount , "@splitAmount")  
            };

            // Sqlite 执行
            SqliteQueryRunner.SaveOrUpdate(REPLACE_MATERIAL_INFO, materialParams, CommandType.Text);

            // Sqlite 执行
            SqliteQueryRunner.SaveOrUpdate(REPLACE_MATERIAL_SALES_INFO, materialSalesParams, CommandType.Text);
        }

        #endregion
    }
}
