/*
 * Rebuilds the local promotion tables for the current pharmacy from the SyncPromoHead endpoint.
 * Each Promotion becomes one row in t_promotionHead, and each of its Items becomes one row in
 * t_promotionItem. As a CleanAndInsertDataUpdater, it pairs CleanData, which deletes the
 * pharmacy's item rows and then its head rows, with ReplaceData, which writes a head and then
 * loops over that head's items. The pharmacy id on every row comes from
 * GlobalState.CurrentPharmacy rather than from the promotion data, so the current pharmacy must be
 * set before these run.
 */
using Cash.Annonation;
using Cash.Configuration;
using Cash.Entity;
using Cash.Resources;

namespace Cash.Core.Sync.Updater
{
    /// <summary>
    /// 促销头信息
    /// </summary>
    [AliasName(AliasName = "同步促销信息")]
    class PromotionsDataUpdater : CleanAndInsertDataUpdater<Promotion>
    {
        /// <summary>
        /// Each Promotion obtained from this endpoint carries its Items, which ReplaceData writes
        /// too. That is why a single updater fills both tables.
        /// </summary>
        protected override string ApiUrl
        {
            get { return ApiUrlResource.SyncPromoHead; }
        }

        /// <summary>
        /// Filters on pharmacyId only, so every promotion head of the pharmacy is removed whatever
        /// its dates, state or type.
        /// </summary>
        private const string DEL_HEAD_INFO_S = " delete from t_promotionHead where pharmacyId= @pharmacyId ";

        /// <summary>
        /// Like the head delete, it removes all of the pharmacy's promotion items in one statement.
        /// </summary>
        private const string DEL_ITEM_INFO_S = " delete from t_promotionItem where pharmacyId= @pharmacyId ";

        /// <summary>
        /// Lists 24 columns and 24 placeholders. Values are bound by name, so the order in the
        /// parameter array does not matter, but each name must match one of these placeholders.
        /// SQLite REPLACE overwrites a row that clashes on a unique key instead of failing.
        /// </summary>
        private const string INS_HEAD_INFO_S = @" replace into t_promotionHead
                                                  (id ,pharmacyId ,code ,promotionType ,creator ,review ,orderDate ,startDate 
                                                  ,endDate ,target ,isScore ,isDiscount,isTime ,isCount ,isLimitedVip ,startTime 
                                                  ,endTime,limitedMethod ,limitedNum ,limitedClass ,discountMethod ,scoreMultiple ,salestype,state)
                                                  values
                                                  (@id ,@pharmacyId ,@code ,@promotionType ,@creator ,@review ,@orderDate ,@startDate 
                                                  ,@endDate ,@target ,@isScore ,@isDiscount,@isTime ,@isCount ,@isLimitedVip ,@startTime 
                                                  ,@endTime,@limitedMethod ,@limitedNum ,@limitedClass ,@discountMethod ,@scoreMultiple ,@salestype,@state) ";

        /// <summary>
        /// Lists 21 columns. Each item row carries both pharmacyId and promId, which are what tie
        /// it to its head row. promotionType is stored again per item rather than read from the
        /// head.
        /// </summary>
        private const string INS_ITEM_INFO_S = @" replace into t_promotionItem
                                                  (id ,pharmacyId ,promId ,promotionType ,matId ,matCode ,matName ,baseLine
                                                  ,retailPrice ,promotionPrice ,promotionVipPrice ,limitedCount ,limitedNum
                                                  ,discountRadix ,lessenAmount ,giveNum ,givelimited ,differencePrice ,giveMatId ,remark,state)                                                  
                                                  values 
                                                  (@id ,@pharmacyId ,@promId ,@promotionType ,@matId ,@matCode ,@matName ,@baseLine
                                                  ,@retailPrice ,@promotionPrice ,@promotionVipPrice ,@limitedCount ,@limitedNum
                                                  ,@discountRadix ,@lessenAmount ,@giveNum ,@givelimited ,@differencePrice ,@giveMatId ,@remark,@state) ";
        /// <summary>
        /// 清理数据:清理促销信息
        /// </summary>
        protected override void CleanData()
        {
            // The same one-element parameter array is passed to both deletes below.
            var dbParameter = new System.Data.Common.DbParameter[]
            {
                Support.Data.DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "pharmacyId",null,System.Data.ParameterDirection.Input),
            };
            // Items are deleted before heads. If the head delete then fails, heads are left
            // without items rather than items without heads.
            Support.Data.SqliteQueryRunner.SaveOrUpdate(DEL_ITEM_INFO_S, dbParameter, System.Data.CommandType.Text);
            Support.Data.SqliteQueryRunner.SaveOrUpdate(DEL_HEAD_INFO_S, dbParameter, System.Data.CommandType.Text);
        }

        /// <summary>
        /// Writes the head first and then each item. If an item write throws, the head and any
        /// items already written stay in the tables.
        /// </summary>
        protected override void ReplaceData(Promotion obj)
        {
            // The array holds 24 parameters, one per placeholder in INS_HEAD_INFO_S. Only
            // pharmacyId comes from outside the Promotion.
            var dbParameter = new System.Data.Common.DbParameter[]
            {
                Support.Data.DatabaseProvider.GetDbParameter(obj.Id,"@id",null,System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId", null,System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.Code,"@code",null,System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.PromotionType,"@promotionType",null,System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.Creator,"@creator",null,System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.Review,"@review",null,System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.OrderDate,"@orderDate",null,System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.StartDate,"@startDate",null,System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.EndDate,"@endDate",null,System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.Target,"@target",null,System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.IsScore,"@isScore",null,System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.IsDiscount,"@isDiscount",null,System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.IsTime,"@isTime",null,System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.IsCount,"@isCount",null,System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.IsLimitedVip,"@isLimitedVip",null,System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.StartTime,"@startTime",null,System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.EndTime,"@endTime",null,System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.LimitedMethod,"@limitedMethod",null,System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.LimitedNum,"@limitedNum",null,System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.LimitedClass,"@limitedClass",null,System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.DiscountMethod,"@discountMethod",null,System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.ScoreMultiple,"@scoreMultiple",null,System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.SalesType,"@salestype",null,System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.State,"@state",null,System.Data.ParameterDirection.Input)
            };
            // The head is written before any of its items.
            Support.Data.SqliteQueryRunner.SaveOrUpdate(INS_HEAD_INFO_S, dbParameter, System.Data.CommandType.Text);

            // A null Items makes foreach throw a NullReferenceException after the head is already
            // stored. An empty list writes the head alone.
            foreach (var item in obj.Items)
            {
                // promId is taken from item.PromId, not from obj.Id, so the link to the head
                // depends on the data as served; nothing here checks that the two agree. As with
                // the head, pharmacyId comes from global state.
                var dbParameters = new System.Data.Common.DbParameter[]
                {
                    Support.Data.DatabaseProvider.GetDbParameter(item.Id,"@id",null,System.Data.ParameterDirection.Input),
                    Support.Data.DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId", null,System.Data.ParameterDirection.Input),
                    Support.Data.DatabaseProvider.GetDbParameter(item.PromId, "@promId", null,System.Data.ParameterDirection.Input),
                    Support.Data.DatabaseProvider.GetDbParameter(item.PromotionType,"@promotionType",null,System.Data.ParameterDirection.Input),
                    Support.Data.DatabaseProvider.GetDbParameter(item.MatId,"@matId",null,System.Data.ParameterDirection.Input),
                    Support.Data.DatabaseProvider.GetDbParameter(item.MatCode,"@matCode",null,System.Data.ParameterDirection.Input),
                    Support.Data.DatabaseProvider.GetDbParameter(item.MatName,"@matName",null,System.Data.ParameterDirection.Input),
                    Support.Data.DatabaseProvider.GetDbParameter(item.Baseline,"@baseLine",null,System.Data.ParameterDirection.Input),
                    Support.Data.DatabaseProvider.GetDbParameter(item.RetailPrice,"@retailPrice",null,System.Data.ParameterDirection.Input),
                    Support.Data.DatabaseProvider.GetDbParameter(item.PromotionPrice,"@promotionPrice",null,System.Data.ParameterDirection.Input),
                    Support.Data.DatabaseProvider.GetDbParameter(item.PromotionVipPrice,"@promotionVipPrice",null,System.Data.ParameterDirection.Input),
                    Support.Data.DatabaseProvider.GetDbParameter(item.LimitedCount,"@limitedCount",null,System.Data.ParameterDirection.Input),
                    Support.Data.DatabaseProvider.GetDbParameter(item.LimitedNum,"@limitedNum",null,System.Data.ParameterDirection.Input),
                    Support.Data.DatabaseProvider.GetDbParameter(item.DiscountRadix,"@discountRadix",null,System.Data.ParameterDirection.Input),
                    Support.Data.DatabaseProvider.GetDbParameter(item.LessenAmount,"@lessenAmount",null,System.Data.ParameterDirection.Input),
                    Support.Data.DatabaseProvider.GetDbParameter(item.GiveNum,"@giveNum",null,System.Data.ParameterDirection.Input),
                    Support.Data.DatabaseProvider.GetDbParameter(item.GiveLimited,"@givelimited",null,System.Data.ParameterDirection.Input),
                    Support.Data.DatabaseProvider.GetDbParameter(item.DifferencePrice,"@differencePrice",null,System.Data.ParameterDirection.Input),
                    Support.Data.DatabaseProvider.GetDbParameter(item.GiveMatId,"@giveMatId",null,System.Data.ParameterDirection.Input),
                    Support.Data.DatabaseProvider.GetDbParameter(item.Remark,"@remark",null,System.Data.ParameterDirection.Input),
                    Support.Data.DatabaseProvider.GetDbParameter(item.State,"@state",null,System.Data.ParameterDirection.Input)
                };
                // One REPLACE per item. If id is a unique key of t_promotionItem, an item whose id
                // repeats one already written overwrites it.
                Support.Data.SqliteQueryRunner.SaveOrUpdate(INS_ITEM_INFO_S, dbParameters, System.Data.CommandType.Text);
            }
        }
    }
}
