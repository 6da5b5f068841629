/*
 * Runs one sync step: it downloads a list from the server and then, inside one SQLite transaction
 * scope, may clear the local rows before writing each item. Along the way it raises start,
 * progress and completion events. UpdateData(bool) picks the flow. Types listed in PagingTypes
 * fetch PAGE_SIZE rows per request into PageInfo and loop page by page; other types fetch once
 * into Data. Subclasses supply ApiUrl, CleanData and ReplaceData, plus GetData(bool) to build the
 * request form, while the protected GetData overload does the download and parsing. CurrentPage,
 * Data and PageInfo carry state between these steps, so a fetch must come before HasData and
 * before the write loop.
 */
using Cash.Annonation;
using Cash.Entity;
using Cash.Support.Data;
using Cash.Support.Net;
using Cash.Core.Event;
using Cash.TeltaBex;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Newtonsoft.Json;
using Cash.Resources;

namespace Cash.Core.Sync.Updater
{
    abstract class DataUpdater<T> : IDataUpdater
    {

         protected readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();

         #region constrant
          protected const int PAGE_NUM = 1;
          /// <summary>
          /// Number of rows requested per page. It is also used to turn a page number and a row
          /// index into a running progress count.
          /// </summary>
          protected const int PAGE_SIZE = 3000;

          /// <summary>
          /// Text format that subclasses use when they store date values.
          /// </summary>
          protected const string DATE_FORMAT_S = "yyyy-MM-dd HH:mm:ss";
          #endregion

          public event SysnchronDataHandler<UpdateStartEventArgs> UpdateStarted;
          public event SysnchronDataHandler<UpdateProgressEventArgs> Updating;
          public event SysnchronDataNoticeHandler UpdateCompleted;

          /// <summary>
          /// Paging is chosen by exact runtime type. A subclass of one of these types does not
          /// match, and any type not listed downloads everything in one request.
          /// </summary>
          protected readonly ReadOnlyCollection<Type> PagingTypes = new ReadOnlyCollection<Type>(new List<Type> 
          { 
               typeof(StorageDataUpdater),
               typeof(MaterialsDataUpdater),
               typeof(MembersDataUpdater)
          });
          #region property
          /// <summary>
          /// Holds the downloaded rows for the non-paging flow. GetData appends to it and
          /// UpdateProcess writes from it.
          /// </summary>
          protected List<T> Data{get;set;}

          /// <summary>
          /// api
          /// </summary>
          protected abstract string ApiUrl
          {
               get;
          }

          /// <summary>
          /// Page number, starting at 1, that is sent to the server. UpdateProcessForPaging
          /// advances it until it reaches PageInfo.Pages.
          /// </summary>
          protected int CurrentPage { get; set; }


          #endregion

          #region IDataUpdater 成员
         /// <summary>
         /// progress title
         /// </summary>
          public string Title
          {
               get;
               set;
          }

          /// <summary>
          /// Set by OnUpdateCompleted, which runs after success, after a thrown error and in the
          /// empty-data case alike. It therefore means the step has finished, not that it
          /// succeeded.
          /// </summary>
          public bool IsUpdated
          {
               get;
               set;
          }

          /// <summary>
          /// paging info
          /// </summary>
          protected PagingInfo<T> PageInfo
          {
               get;
               set;
          }
          /// <summary>
          /// whether it is a full update
          /// </summary>
          protected bool IsAllSync
          {
               get;
               set;
          }

          /// <summary>
          /// The flag is stored first because GetData and the decision to clean both read IsAllSync
          /// later.
          /// </summary>
          public void UpdateData(bool isAllSync)
          {
               IsAllSync = isAllSync;
               if (IsPaging)
               {
                    PagingUpdateData();
               }
               else
               {
                    UpdateData();
               }
          }

          public abstract void GetData(bool isAllSync);

          #endregion


          public int Order
          {
               get;
               set;
          }

          protected bool IsPaging
          {
               get
               {
                    // Contains compares Type objects, so only the concrete types in the list count
                    // as paging.
                    return PagingTypes.Contains(this.GetType());
               }
          }

          /// <summary>
          /// GetAliasName reads the attribute from the runtime subclass, so Title already holds
          /// that subclass's alias here; for DepartmentDataUpdater it becomes "正在同步部门信息......".
          /// </summary>
          internal DataUpdater()
          {
               Data = new List<T>();
               Title = string.Format("正在{0}......", GetAliasName());
               CurrentPage = PAGE_NUM;
          }


          /// <summary>
          /// update model data.
          /// </summary>
          protected void UpdateData()
          {
               // The download comes first. If nothing came back, HasData has already raised the
               // empty start, progress and completion events, so the method returns without
               // opening a transaction and without clearing any local rows.
               GetData(IsAllSync);
               if (!HasData())
                    return;

               try
               {
                    // The total for progress reporting is the number of rows already held in Data.
                    OnUpdateStarted(Data.Count);
                    using (SqliteTranscationScope scope = new SqliteTranscationScope())
                    {
                         // Clears the table for every updater that is not incremental, and for
                         // incremental ones only on a full sync. An incremental partial sync keeps
                         // the existing rows and lets ReplaceData overwrite the ones that changed.
                         if (!(this is IncrementSyncDataUpdater<T>) || (this is IncrementSyncDataUpdater<T> && IsAllSync))
                         {
                              try
                              {
                                   CleanData();
                              }
                              catch (Exception ex)
                              {
                                   Logger.Error(CoreResource.ErrorMsgFormat, string.Format("{0}时清理数据异常", GetAliasName()), ex.Message, ex.StackTrace);
                                   throw new SynchronousDataFailureException(CoreResource.SyncError, new[] 
                                   { 
                                        string.Format("{0}时清理数据异常。",GetAliasName()),
                                        ex.Message
                                   });
                              }
                         }
                         // Complete is reached only after cleaning and every row have succeeded;
                         // any exception leaves the scope without calling it.
                         UpdateProcess();
                         scope.Complete();
                         Data = null;
                    }
               }
               finally
               {
                    // Completion fires whether writing succeeded or threw, so listeners cannot use
                    // it alone to tell success from failure.
                    OnUpdateCompleted();
               }
          }

          /// <summary>
          /// Writes the rows in order and reports a position, counted from 1, before each one. The
          /// first row that fails stops the loop and is rethrown with the row itself among the
          /// message arguments.
          /// </summary>
          protected virtual void UpdateProcess()
          {
               for (int index = 0; index < Data.Count; index++)
               {
                    T t = Data[index];
                    OnUpdating(index + 1);
                    try
                    {
                         ReplaceData(t);
                    }
                    catch (Exception ex)
                    {
                         Logger.Error(CoreResource.ErrorMsgFormat, string.Format("{0}[{1}]失败", GetAliasName(), t), ex.Message, ex.StackTrace);
                         throw new SynchronousDataFailureException(CoreResource.SyncErrorItem, new object[] 
                         { 
                              string.Format("{0}",GetAliasName()),
                              t
                         });
                    }
               }
          }

          /// <summary>
          /// update data with paging
          /// </summary>
          protected void PagingUpdateData()
          {
               // Follows the same sequence as UpdateData, except that only the first page is
               // fetched here. The remaining pages are fetched inside the transaction while
               // writing.
               GetData(IsAllSync);
               if (!HasData())
                    return;

               try
               {
                    using (SqliteTranscationScope scope = new SqliteTranscationScope())
                    {
                         // The page count and the total come from the first page's response and
                         // are not re-read as later pages arrive.
                         int pageCount = PageInfo.Pages;
                         int total = (int)PageInfo.Total;
                         OnUpdateStarted(total);
                         if (!(this is IncrementSyncDataUpdater<T>) || (this is IncrementSyncDataUpdater<T> && IsAllSync))
                         {
                              try
                              {
                                   CleanData();
                              }
                              catch (Exception ex)
                              {
                                   Logger.Error(CoreResource.ErrorMsgFormat, string.Format("{0}时清理数据异常", GetAliasName()), ex.Message, ex.StackTrace);
                                   throw new SynchronousDataFailureException(CoreResource.SyncError, new[] 
                                   { 
                                        string.Format("{0}时清理数据异常。",GetAliasName()),
                                        ex.Message
                                   });
                              }
                         }
                         UpdateProcessForPaging(pageCount);
                         scope.Complete();
                         PageInfo = null;
                    }
               }
               finally
               {
                    OnUpdateCompleted();
               }
          }

          /// <summary>
          /// Writes the first page, which was already fetched, and then fetches and writes each
          /// following page. With Pages = 3 this writes pages 1, 2 and 3 using two extra downloads.
          /// </summary>
          protected virtual void UpdateProcessForPaging(int pageCount)
          {
               PagingInsertData();
               while (CurrentPage < pageCount)
               {
                    CurrentPage++;
                    GetData(IsAllSync);
                    PagingInsertData();
               }
          }

          protected void PagingInsertData()
          {
               for (int index = 0; index < PageInfo.DataList.Count; index++)
               {
                    T t = PageInfo.DataList[index];
                    // Running position across pages: page 2, index 0 reports (2 - 1) * 3000 + 0 +
                    // 1 = 3001.
                    OnUpdating(((CurrentPage - 1) * PAGE_SIZE) + index + 1);
                    try
                    {
                         ReplaceData(t);
                    }
                    catch (Exception ex)
                    {
                         Logger.Error(CoreResource.ErrorMsgFormat, string.Format("{0}[{1}]失败", GetAliasName(), t), ex.Message, ex.StackTrace);
                         throw new SynchronousDataFailureException(CoreResource.SyncErrorItem, new object[] 
                         { 
                              string.Format("{0}",GetAliasName()),
                              t
                         });
                    }
               }
          }


          /// <summary>
          /// Form fields are built only when the dictionary has entries, so null or empty input
          /// sends no form data.
          /// </summary>
          protected void GetData(Dictionary<string, string> formData)
          {
               FormData dataToSend = null;
               if (formData != null && formData.Count > 0)
               {
                    dataToSend = new FormData();
                    foreach (KeyValuePair<string, string> keyValuePair in formData)
                    {
                         dataToSend.Add(keyValuePair.Key, keyValuePair.Value);
                    }
               }
               // The response is parsed as a paging envelope for paging types and as a plain list
               // otherwise.
               string result = NetworkProvider.DownloadString(ApiUrl, dataToSend, 20000, true, "application/x-www-form-urlencoded");
               if (IsPaging)
               {
                    // Each page replaces PageInfo, so only the current page's rows are held.
                    PageInfo = JsonConvert.DeserializeObject<PagingInfo<T>>(result);
               }
               else
               {
                    // A null or empty list adds nothing, which leaves HasData to report the empty
                    // case.
                    List<T> dataList = JsonConvert.DeserializeObject<List<T>>(result);
                    if (dataList != null && dataList.Count > 0)
                         Data.AddRange(dataList);
               }
          }

          protected bool HasData()
          {
               // For paging types, the empty check also requires CurrentPage to still be the first
               // page. Empty input raises start and progress with 0, then completion, and returns
               // false.
               if ((!IsPaging && Data.Count == 0) || (IsPaging && (PageInfo == null || PageInfo.DataList == null || PageInfo.DataList.Count == 0) && CurrentPage == PAGE_NUM))
               {
                    OnUpdateStarted(0);
                    OnUpdating(0);
                    OnUpdateCompleted();
                    return false;
               }
               return true;
          }

          public string GetAliasName()
          {
               // Looks only at attributes declared on the runtime type itself, because inherit is
               // false. It returns an empty string when the alias attribute is missing.
               var alias = GetType().GetCustomAttributes(typeof(AliasNameAttribute), false);
               if(alias.Length == 0)
                    return string.Empty ;
               var qq= alias[0] as AliasNameAttribute;
               if (qq == null)
                    return string.Empty;

               return qq.AliasName;
          }

          protected abstract void CleanData();

          protected abstract void ReplaceData(T obj);

          /// <summary>
          /// Handlers are invoked only when someone has subscribed. The count passed is the total
          /// number of rows expected.
          /// </summary>
          protected virtual void OnUpdateStarted(int obj)
          {
               if (UpdateStarted != null)
               {
                    UpdateStarted(this, new UpdateStartEventArgs()
                    {
                         ProcessCount = obj
                    });
               }
          }

          protected virtual void OnUpdateCompleted()
          {
               // The flag is set before notifying, so handlers already see the step as updated.
               this.IsUpdated = true;
               if (UpdateCompleted != null)
               {
                    UpdateCompleted(this);
               }
          }

          protected virtual void OnUpdating(int obj)
          {
               if (Updating != null)
               {
                    Updating(this, new UpdateProgressEventArgs()
                    {
                         SyncProgress = obj
                    });
               }
          }
     }
}
