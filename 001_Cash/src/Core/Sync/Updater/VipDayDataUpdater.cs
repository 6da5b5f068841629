/*
 * Syncs member-day promotion settings into local t_vipday for the current pharmacy. CleanData
 * deletes that pharmacy's rows, and ReplaceData writes one VipDay per call with replace into,
 * taking pharmacyId from GlobalState rather than from the item.
 */
using System.Data;
using System.Data.Common;
using System.Linq;
using Cash.Entity;
using Cash.Resources;
using Cash.Support.Data;
using Newtonsoft.Json;
using Cash.Configuration;
using Cash.Annonation;


namespace Cash.Core.Sync.Updater
{
    /// <summary>
    /// 会员日信息同步
    /// </summary>
    [AliasName(AliasName = "同步会员日信息")]
    class VipDayDataUpdater : CleanAndInsertDataUpdater<VipDay>
    {
        /// <summary>
        /// t_vipDay here and t_vipday in the insert name the same table, since SQLite matches table
        /// names regardless of case.
        /// </summary>
        private const string DEL_VIP_DAY_DATA = " delete from t_vipDay where pharmacyId= @pharmacyId ";

        /// <summary>
        /// Ten columns, each bound to a same-named parameter in ReplaceData; useType, useLevel,
        /// priceType, offValue and multiple are stored as received, without checks.
        /// </summary>
        private const string INS_VIP_DAY_DATA = @" replace into t_vipday (id,pharmacyId,isUse,useType,useLevel,days,priceType,offValue,multiple,isAll) 
                                                    values (@id,@pharmacyId,@isUse,@useType,@useLevel,@days,@priceType,@offValue,@multiple,@isAll)";

        protected override string ApiUrl => ApiUrlResource.SyncVipDay;

        protected override void CleanData()
        {
            // Needs GlobalState.CurrentPharmacy to be set; a null current pharmacy throws before
            // anything is deleted.
            var dbParameters = new[] { DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId") };
            SqliteQueryRunner.SaveOrUpdate(DEL_VIP_DAY_DATA, dbParameters, CommandType.Text);
        }

        protected override void ReplaceData(VipDay obj)
        {
            var dbParameters = new[] { DatabaseProvider.GetDbParameter(obj.Id,"@id"),
                                       DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id,"@pharmacyId"),
                                       DatabaseProvider.GetDbParameter(obj.IsUse,"@isUse"),
                                       DatabaseProvider.GetDbParameter(obj.UseType,"@useType"),
                                       DatabaseProvider.GetDbParameter(obj.UseLevel,"@useLevel"),
                                       DatabaseProvider.GetDbParameter(obj.Days,"@days"),
                                       DatabaseProvider.GetDbParameter(obj.PriceType,"@priceType"),
                                       DatabaseProvider.GetDbParameter(obj.OffValue,"@offValue"),
                                       DatabaseProvider.GetDbParameter(obj.Multiple,"@multiple"),
                                       DatabaseProvider.GetDbParameter(obj.IsAll,"@isAll")};
            SqliteQueryRunner.SaveOrUpdate(INS_VIP_DAY_DATA,dbParameters,CommandType.Text);
        }

    }
}
