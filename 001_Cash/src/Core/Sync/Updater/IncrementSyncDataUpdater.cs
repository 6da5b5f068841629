/*
 * Adds incremental syncing on top of DataUpdater. Before each download it reads the last stored
 * stamp for SyncDataKey and the current pharmacy from t_system and sends it as the synctime form
 * field. After all rows are written, still inside the transaction scope, it stores the current
 * service date as the new stamp. The t_system row is updated if a stamp was found and inserted
 * otherwise. A full sync, or a first sync with no stamp, sends a fixed early date instead, and
 * DataUpdater clears the table only on a full sync.
 */
using Cash.Support.Data;
using Cash.Entity;
using Cash.Configuration;
using System.Collections.Generic;
using System;
using System.Data.Common;
using Cash.Support.Net;
using Cash.Resources;
using Cash.TeltaBex;

namespace Cash.Core.Sync.Updater
{
    abstract class IncrementSyncDataUpdater<T> : DataUpdater<T>
    {

          /// <summary>
          /// Used when GetSyncTime found an earlier stamp; the insert below is used otherwise.
          /// </summary>
          private const string UPDATE_SYNC_TIME = " update t_system set value = @value where id = @id and pharmacyId = @pharmacyId ";

          private const string INSERT_SYNC_TIME = " insert into t_system (id,pharmacyId,value) values (@id,@pharmacyId,@value)";

          /// <summary>
          /// max collapses several rows with the same key and pharmacy into one value. When no rows
          /// match, the result is null.
          /// </summary>
          private const string LAST_SYNC_TIME = " select max(value) as value from t_system where id = @id and pharmacyId = @pharmacyId ";

          /// <summary>
          /// Empty until a stamp is read. GetSyncTime keeps the previous value when the query
          /// returns null.
          /// </summary>
          protected string LastSyncTime = string.Empty;


          /// <summary>
          /// Key under which this updater's stamp is stored in t_system. Reading and writing share
          /// it, so both address the same row.
          /// </summary>
          protected abstract string SyncDataKey
          {
               get;
          }

          /// <summary>
          /// Decides both which synctime is sent (the fixed early date when false) and whether the
          /// stamp is updated or inserted.
          /// </summary>
          public bool HasSync
          {
               get { return !string.IsNullOrEmpty(LastSyncTime); }
          }

          /// <summary>
          /// 获取最新同步时间
          /// </summary>
          private void GetSyncTime(string id, int pharmacyId)
          {
               DbParameter[] dbParams = new DbParameter[]
               {
                    DatabaseProvider.GetDbParameter(id,"@id"),
                    DatabaseProvider.GetDbParameter(pharmacyId, "@pharmacyId")
               };
               var value = SqliteQueryRunner.QueryForScalar<string>(LAST_SYNC_TIME, dbParams);
               // A null or DBNull result leaves LastSyncTime unchanged, so HasSync stays false on
               // a first run.
               if (value != null && !Convert.IsDBNull(value))
                    LastSyncTime = Convert.ToString(value);
          }

          /// <summary>
          /// base.UpdateProcess rethrows on the first failing row, so in that case the stamp write
          /// is never reached.
          /// </summary>
          protected override void UpdateProcess()
          {
               base.UpdateProcess();

               try
               {
                    // The stamp is stored as eight digits in yyyyMMdd with no separators, which
                    // differs from the DATE_FORMAT_S text.
                    UpdateSyncTime(SyncDataKey, GlobalState.CurrentPharmacy.Id, ServiceTime.Now.ToString("yyyyMMdd"));
               }
               catch (Exception ex)
               {
                    Logger.Error(CoreResource.ErrorMsgFormat, string.Format("{0}时更新同步时间失败", GetAliasName()), ex.Message, ex.StackTrace);
                    throw new SynchronousDataFailureException(CoreResource.SyncError, new[] 
                    { 
                         string.Format("{0}时更新同步时间失败",GetAliasName()),
                         ex.Message
                    });
               }
          }

          /// <summary>
          /// Writes the same stamp for the paging flow, once all pages have been fetched and
          /// written.
          /// </summary>
          protected override void UpdateProcessForPaging(int pageCount)
          {
               base.UpdateProcessForPaging(pageCount);

               try
               {
                    UpdateSyncTime(SyncDataKey, GlobalState.CurrentPharmacy.Id, ServiceTime.Now.ToString("yyyyMMdd"));
               }
               catch (Exception ex)
               {
                    Logger.Error(CoreResource.ErrorMsgFormat, string.Format("{0}时更新同步时间失败", GetAliasName()), ex.Message, ex.StackTrace);
                    throw new SynchronousDataFailureException(CoreResource.SyncError, new[] 
                    { 
                         string.Format("{0}时更新同步时间失败",GetAliasName()),
                         ex.Message
                    });
               }
          }

          /// <summary>
          /// 更新同步时间
          /// </summary>
          private void UpdateSyncTime(string id, int pharmacyId, string value)
          {
               DbParameter[] dbParams = new DbParameter[]
               {
                    DatabaseProvider.GetDbParameter(id,"@id"),
                    DatabaseProvider.GetDbParameter(pharmacyId, "@pharmacyId"),
                    DatabaseProvider.GetDbParameter(value,"@value")
               };
               // HasSync reflects the value read during the most recent GetData call.
               SqliteQueryRunner.SaveOrUpdate(HasSync ? UPDATE_SYNC_TIME : INSERT_SYNC_TIME, dbParams);
          }

          public override void GetData(bool isAllSync)
          {
               try
               {
                    // The stamp is re-read on every request, and in the paging flow GetData runs
                    // once per page.
                    GetSyncTime(SyncDataKey, GlobalState.CurrentPharmacy.Id);
                    // A full sync or a missing stamp sends the fixed starting date; otherwise the
                    // stored stamp is sent as it is.
                    string synctime = (isAllSync || !HasSync) ? "1970-1-1" : LastSyncTime;

                    Dictionary<string, string> formData = new Dictionary<string, string>
               { 
                    { "synctime", synctime }
               };

                    // The paging fields are added next to synctime, so every page request carries
                    // the same stamp.
                    if (IsPaging)
                    {
                         formData.Add("pageNum", CurrentPage + "");
                         formData.Add("pageSize", PAGE_SIZE + "");
                    }
                    GetData(formData);
               }
               catch (Exception ex)
               {
                    // Failures while reading the stamp or downloading are logged and rethrown as
                    // SynchronousDataFailureException.
                    Logger.Error(CoreResource.ErrorMsgFormat, string.Format("{0}时，获取数据异常", GetAliasName()), ex.Message, ex.StackTrace);
                    throw new SynchronousDataFailureException(string.Format(CoreResource.ErrorMsgFormat, string.Format("{0}时，获取数据异常", GetAliasName()), ex.Message, ex.StackTrace));
               }
          }
     }
}
