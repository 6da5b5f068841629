/*
 * Base for updaters that rebuild their table from a full server download on every run. It only
 * supplies how the request is built. These types are not IncrementSyncDataUpdater, so DataUpdater
 * runs CleanData before every write pass.
 */
using Cash.Support.Net;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Cash.Support.Data;
using Cash.Resources;
using Cash.TeltaBex;
using Cash.Annonation;

namespace Cash.Core.Sync.Updater
{
    abstract class CleanAndInsertDataUpdater<T> : DataUpdater<T>
    {
          /// <summary>
          /// isAllSync is not read here, and the full list is requested either way. For paging
          /// types, the current page and PAGE_SIZE are sent as the form fields pageNum and
          /// pageSize, for example pageNum 2 with pageSize 3000.
          /// </summary>
          public override void GetData(bool isAllSync)
          {
               try
               {
                    Dictionary<string, string> formData = null;
                    if (IsPaging)
                    {
                         formData = new Dictionary<string, string> 
                         { 
                              { "pageNum", CurrentPage + "" }, 
                              { "pageSize",PAGE_SIZE + "" } 
                         };
                    }
                    GetData(formData);
               }
               catch (Exception ex)
               {
                    // Any failure while fetching or parsing is logged and then rethrown as
                    // SynchronousDataFailureException with the same formatted message, so callers
                    // see a single exception type.
                    Logger.Error(CoreResource.ErrorMsgFormat, string.Format("{0}时，获取数据异常", GetAliasName()), ex.Message, ex.StackTrace);
                    throw new SynchronousDataFailureException(string.Format(CoreResource.ErrorMsgFormat, string.Format("{0}时，获取数据异常", GetAliasName()), ex.Message, ex.StackTrace));
               }
          }
     }
}
