/*
 * Copies the member-card types from the SyncVipTypes endpoint into the local SQLite table
 * t_viptype, tagging each row with the current pharmacy. The two overrides supply the per-table
 * steps for the CleanAndInsertDataUpdater base. CleanData deletes this pharmacy's rows, and
 * ReplaceData writes one MemberType. Both read GlobalState.CurrentPharmacy.Id, so a current
 * pharmacy must already be set when either runs.
 */
using Cash.Annonation;
using Cash.Configuration;
using Cash.Entity;
using Cash.Resources;

namespace Cash.Core.Sync.Updater
{
    /// <summary>
    /// 会员卡信息
    /// </summary>
    [AliasName(AliasName = "同步会员卡信息")]
    class MemberTypeDataUpdater : CleanAndInsertDataUpdater<MemberType>
    {
        protected override string ApiUrl
        {
            get { return ApiUrlResource.SyncVipTypes; }
        }

        /// <summary>
        /// The delete filters on pharmacyId alone, so it removes every member type of the current
        /// pharmacy and leaves rows belonging to other pharmacies in the same database untouched.
        /// </summary>
        private const string DEL_MEMBER_TYPE_INFO_S = " delete from t_viptype where pharmacyId= @pharmacyId ";

        /// <summary>
        /// SQLite REPLACE inserts the row. If the row clashes with an existing one on a unique key,
        /// that row is removed first, so a repeated id overwrites rather than aborting the sync.
        /// </summary>
        private const string INS_MEMBER_TYPE_INFO_S = @" replace into t_viptype(id,pharmacyId,name,offType,offValue,remark,value,mark,isInt) 
                                                         values
                                                         (@id,@pharmacyId,@name,@offType,@offValue,@remark,@value,@mark,@isInt)";

        /// <summary>
        /// 清理数据:清理会员卡信息
        /// </summary>
        protected override void CleanData()
        {
            var dbParameter = new System.Data.Common.DbParameter[]
            {
                Support.Data.DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId", null,
                    System.Data.ParameterDirection.Input)
            };
            Support.Data.SqliteQueryRunner.SaveOrUpdate(DEL_MEMBER_TYPE_INFO_S, dbParameter, System.Data.CommandType.Text);
        }

        protected override void ReplaceData(MemberType obj)
        {
            // pharmacyId is taken from the global current pharmacy, not from the MemberType. Each
            // row is therefore tied to whichever pharmacy is current at write time. The other
            // eight values are copied from the object unchanged.
            var dbParameter = new System.Data.Common.DbParameter[]
            {
                Support.Data.DatabaseProvider.GetDbParameter(obj.Id, "@id", null, System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId", null, System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.Name, "@name", null, System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.OffType, "@offType", null, System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.OffValue, "@offValue", null, System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.Remark, "@remark", null, System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.Value, "@value", null, System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.Mark, "@mark", null, System.Data.ParameterDirection.Input),
                Support.Data.DatabaseProvider.GetDbParameter(obj.IsInt, "@isInt", null, System.Data.ParameterDirection.Input),
            };
            Support.Data.SqliteQueryRunner.SaveOrUpdate(INS_MEMBER_TYPE_INFO_S, dbParameter, System.Data.CommandType.Text);
        }
    }
}
