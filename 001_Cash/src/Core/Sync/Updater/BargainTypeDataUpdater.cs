/*
 * Copies the server's bargain-policy list into t_bargain_type for the current pharmacy. A sync run
 * deletes this pharmacy's rows through CleanData and then writes each downloaded policy through
 * ReplaceData. Both steps run inside the transaction scope that DataUpdater opens. The optional
 * limit dates are stored as text.
 */
using Cash.Annonation;
using Cash.Configuration;
using Cash.Entity;
using Cash.Resources;
using Cash.Support.Data;
using System.Data.Common;

namespace Cash.Core.Sync.Updater
{
    [AliasName(AliasName = "同步特价政策信息")]
     class BargainTypeDataUpdater : CleanAndInsertDataUpdater<BargainType>
     {
          /// <summary>
          /// Only this pharmacy's policies are removed, and other pharmacies' rows stay.
          /// </summary>
          private const string DEL_BARGAIN_TYPE_S = " delete from t_bargain_type where pharmacyId= @pharmacyId ";

          /// <summary>
          /// "replace into" lets a row that repeats a unique key overwrite the existing one, so the
          /// whole run does not fail.
          /// </summary>
          private const string INS_BARGIN_TYPE_S = @" replace into t_bargain_type (id,pharmacyId,code,name,sellbytype,limitnum,limitstartdate,limitenddate,remark)
                                                    values (@id,@pharmacyId,@code,@name,@sellbytype,@limitnum,@limitstartdate,@limitenddate,@remark) ";

          protected override string ApiUrl
          {
               get
               {
                    return ApiUrlResource.SyncBargainType;
               }
          }

          protected override void CleanData()
          {
               DbParameter[] dbParams = new DbParameter[]
               {
                    DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id,"@pharmacyId")
               };
               SqliteQueryRunner.SaveOrUpdate(DEL_BARGAIN_TYPE_S, dbParams);
          }

          /// <summary>
          /// pharmacyId comes from GlobalState, not from the downloaded policy.
          /// </summary>
          protected override void ReplaceData(BargainType obj)
          {
               // The nullable limit dates are written as text in DATE_FORMAT_S, so a time of 14:30
               // appears as "14:30:00" after the yyyy-MM-dd part. A missing date is bound as null,
               // not as a default value.
               DbParameter[] dbParams = new DbParameter[]
               {
                    DatabaseProvider.GetDbParameter(obj.Id, "@id"),
                    DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId"),
                    DatabaseProvider.GetDbParameter(obj.Code, "@code"),
                    DatabaseProvider.GetDbParameter(obj.Name, "@name"),
                    DatabaseProvider.GetDbParameter(obj.SellByType, "@sellbytype"),
                    DatabaseProvider.GetDbParameter(obj.LimitNum, "@limitnum"), 
                    DatabaseProvider.GetDbParameter(obj.LimitStartDate != null ? obj.LimitStartDate.Value.ToString(DATE_FORMAT_S) : null,  "@limitstartdate"), 
                    DatabaseProvider.GetDbParameter(obj.LimitEndDate != null ? obj.LimitEndDate.Value.ToString(DATE_FORMAT_S) : null,  "@limitenddate"), 
                    DatabaseProvider.GetDbParameter(obj.Remark, "@remark")
               };
               SqliteQueryRunner.SaveOrUpdate(INS_BARGIN_TYPE_S, dbParams);
          }
     }
}
