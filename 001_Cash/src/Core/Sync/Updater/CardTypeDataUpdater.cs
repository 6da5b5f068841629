/*
 * Copies membership card types into t_cardtype. Unlike the updaters scoped to a pharmacy, its
 * clean step empties the whole table, and its rows are written without a pharmacy id.
 */
using Cash.Annonation;
using Cash.Entity;
using Cash.Support.Data;
using System.Data.Common;

namespace Cash.Core.Sync.Updater
{
    [AliasName(AliasName = "同步会员卡类型信息")]
    class CardTypeDataUpdater : CleanAndInsertDataUpdater<CardType>
    {
          /// <summary>
          /// There is no where clause, so every existing card type is deleted before the downloaded
          /// list is written.
          /// </summary>
          private const string DEL_CARDTYPE_S= " delete from t_cardtype ";

          private const string INS_CARDTYPE_S = @" replace into t_cardtype ([id],[name],[canOff],[canCredit],[canStoreValue]) 
                                                 values(@id,@name,@canOff,@canCredit,@canStoreValue)";

          protected override string ApiUrl
          {
               get { return null; }
          }

          protected override void CleanData()
          {
               SqliteQueryRunner.SaveOrUpdate(DEL_CARDTYPE_S);
          }

          /// <summary>
          /// Each card type's id, name and three flags are bound by name. "replace into" overwrites
          /// a row that conflicts on a unique key.
          /// </summary>
          protected override void ReplaceData(CardType obj)
          {
               DbParameter[] dbParams = new DbParameter[]
               {
                    DatabaseProvider.GetDbParameter(obj.Id, "@id"),
                    DatabaseProvider.GetDbParameter(obj.Name, "@name"),
                    DatabaseProvider.GetDbParameter(obj.CanOff, "@canOff"),
                    DatabaseProvider.GetDbParameter(obj.CanCredit, "@canCredit"),
                    DatabaseProvider.GetDbParameter(obj.CanStoreValue, "@canStoreValue")
               };

               SqliteQueryRunner.SaveOrUpdate(INS_CARDTYPE_S, dbParams);
          }
     }
}
