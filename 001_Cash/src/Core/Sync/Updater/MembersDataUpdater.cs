/*
 * Mirrors synced member (VIP) records into the local t_vip table for the current pharmacy. Through
 * IncrementSyncDataUpdater<Member>, it names the VIP sync endpoint and its own sync key. It
 * implements CleanData, which deletes every t_vip row whose pharmacyId is
 * GlobalState.CurrentPharmacy.Id, and ReplaceData, which writes one Member as a single row with
 * replace into. Members have no child table, so each hook issues exactly one statement, unlike the
 * two updaters above.
 */
using System.Linq;

using Cash.Entity;

using Cash.Support.Data;
using System.Data.Common;

using Cash.Configuration;
using Cash.Annonation;
using Cash.Resources;

namespace Cash.Core.Sync.Updater
{
    /// <summary>
    /// 会员数据更新检测器
    /// </summary>
    [AliasName(AliasName = "同步会员信息")]
    class MembersDataUpdater : IncrementSyncDataUpdater<Member>
    {
        #region Sql ...        

        // 删除会员
        private const string DEL_MEMBER_INFO =
            @" delete from t_vip where pharmacyId= @pharmacyId ";

        // 写入会员
        private const string REPLACE_MEMBER_INFO =
            @" replace into t_vip
                                                      (id,pharmacyId,cardType,cardTypeName,vipType,vipTypeName,cardCode,validDate,invalidDate
                                                      ,makeDate,makeUser,makeUsername,sendUser,sendUsername,password,value,fullName,sex,certType
                                                      ,certNum,birthday,memday,memdayName,tel,mobile,history,commonDrugs,remark,status,send,credit
                                                      ,address,ixbenexCode,pinyin,isEvip,isMigrate,vipuuid,evipId)
                                                      values 
                                                      (@id,@pharmacyId,@cardType,@cardTypeName,@vipType,@vipTypeName,@cardCode,@validDate,@invalidDate
                                                      ,@makeDate,@makeUser,@makeUsername,@sendUser,@sendUsername,@password,@value,@fullName,@sex,@certType
                                                      ,@certNum,@birthday,@memday,@memdayName,@tel,@mobile,@history,@commonDrugs,@remark,@status,@send,@credit
                                                      ,@address,@ixbenexCode,@pinyin,@isEvip,@isMigrate,@vipuuid,@evipId)";

        #endregion

        #region IncrementSyncDataUpdater

        /// <summary>
        /// Members are pulled from ApiUrlResource.SyncVips, so the address is configured in that
        /// resource class rather than here.
        /// </summary>
        protected override string ApiUrl
        {
            get
            {
                return ApiUrlResource.SyncVips; 
            }
        }

        /// <summary>
        /// The sync key "synVipsLast" differs from the two material-related updaters' keys, so the
        /// base class keeps their sync data apart.
        /// </summary>
        protected override string SyncDataKey
        {
            get
            {
                return "synVipsLast";
            }
        }

        /// <summary>
        /// 清除现有的 会员
        /// </summary>
        protected override void CleanData()
        {
            // @pharmacyId is bound to GlobalState.CurrentPharmacy.Id, so only that pharmacy's
            // members are removed and other pharmacies' rows stay. CurrentPharmacy must be set, or
            // reading Id throws before the delete runs.
            DbParameter[] ps = new[]{ 
                DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id , "@pharmacyId")                                 
            };

            // Sqlite 执行
            SqliteQueryRunner.SaveOrUpdate(DEL_MEMBER_INFO, ps, System.Data.CommandType.Text);
        }

        /// <summary>
        /// 更新 会员
        /// </summary>
        /// <param name="obj"></param>
        protected override void ReplaceData(Member obj)
        {
            // IsEvip and IsMigrate are bools that are turned into 1 or 0 before binding; for
            // example, IsEvip true stores 1 and IsMigrate false stores 0. Every other field is
            // passed as it comes. pharmacyId is taken from GlobalState, not from the member.
            // Because the statement uses replace into, a member that clashes with an existing row
            // on a unique key overwrites that row instead of failing. A member delivered twice
            // therefore does not raise an insert error.
            DbParameter[] ps = new[]{            
                
                DatabaseProvider.GetDbParameter(obj.Id   , "@id")    
                ,DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id , "@pharmacyId") 
                ,DatabaseProvider.GetDbParameter(obj.CardType   , "@cardType")    
                ,DatabaseProvider.GetDbParameter(obj.CardTypeName   , "@cardTypeName")    
                ,DatabaseProvider.GetDbParameter(obj.VipType   , "@vipType")    
                ,DatabaseProvider.GetDbParameter(obj.VipTypeName   , "@vipTypeName")    
                ,DatabaseProvider.GetDbParameter(obj.CardCode   , "@cardCode")    
                ,DatabaseProvider.GetDbParameter(obj.ValidDate   , "@validDate")    
                ,DatabaseProvider.GetDbParameter(obj.InvalidDate   , "@invalidDate")    
                ,DatabaseProvider.GetDbParameter(obj.MakeDate   , "@makeDate")    
                ,DatabaseProvider.GetDbParameter(obj.MakeUser   , "@makeUser")    
                ,DatabaseProvider.GetDbParameter(obj.MakeUserName   , "@makeUsername")    
                ,DatabaseProvider.GetDbParameter(obj.SendUser   , "@sendUser")    
                ,DatabaseProvider.GetDbParameter(obj.SendUserName   , "@sendUsername")    
                ,DatabaseProvider.GetDbParameter(obj.Password   , "@password")    
                ,DatabaseProvider.GetDbParameter(obj.Value   , "@value")    
                ,DatabaseProvider.GetDbParameter(obj.FullName   , "@fullName")    
                ,DatabaseProvider.GetDbParameter(obj.Sex   , "@sex")    
                ,DatabaseProvider.GetDbParameter(obj.CertType   , "@certType")    
                ,DatabaseProvider.GetDbParameter(obj.CertNum   , "@certNum")    
                ,DatabaseProvider.GetDbParameter(obj.Birthday   , "@birthday")    
                ,DatabaseProvider.GetDbParameter(obj.Memday   , "@memday")    
                ,DatabaseProvider.GetDbParameter(obj.MemdayName   , "@memdayName")    
                ,DatabaseProvider.GetDbParameter(obj.Tel   , "@tel")    
                ,DatabaseProvider.GetDbParameter(obj.Mobile   , "@mobile")    
                ,DatabaseProvider.GetDbParameter(obj.History   , "@history")    
                ,DatabaseProvider.GetDbParameter(obj.CommonDrugs   , "@commonDrugs")    
                ,DatabaseProvider.GetDbParameter(obj.Remark   , "@remark")    
                ,DatabaseProvider.GetDbParameter(obj.Status   , "@status")    
                ,DatabaseProvider.GetDbParameter(obj.Send   , "@send")    
                ,DatabaseProvider.GetDbParameter(obj.Credit   , "@credit")    
                ,DatabaseProvider.GetDbParameter(obj.Address   , "@address")    
                ,DatabaseProvider.GetDbParameter(obj.IxbenexCode   , "@ixbenexCode")    
                ,DatabaseProvider.GetDbParameter(obj.Pinyin   , "@pinyin")
                ,DatabaseProvider.GetDbParameter(obj.IsEvip ? 1 : 0 ,  "@isEvip")    
                ,DatabaseProvider.GetDbParameter(obj.IsMigrate ? 1 : 0 , "@isMigrate")    
                ,DatabaseProvider.GetDbParameter(obj.VipUuid , "@vipuuid") 
                ,DatabaseProvider.GetDbParameter(obj.EvipId , "@evipId")
            };

            // Sqlite 执行
            SqliteQueryRunner.SaveOrUpdate(REPLACE_MEMBER_INFO, ps, System.Data.CommandType.Text);
        }

        #endregion       
    }
}
