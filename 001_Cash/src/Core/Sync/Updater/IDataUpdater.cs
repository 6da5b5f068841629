/*
 * Contract for a data synchronisation unit. It raises start, progress and completion events, has a
 * title and ordering value, and fetches or applies data.
 */
using System;
using Cash.Core.Event;

namespace Cash.Core.Sync.Updater
{
    internal interface IDataUpdater
    {
        event SysnchronDataHandler<UpdateStartEventArgs> UpdateStarted;

        event SysnchronDataHandler<UpdateProgressEventArgs> Updating;

        event SysnchronDataNoticeHandler UpdateCompleted;

        String Title { get; set; }

        int Order { get; set; }

        void UpdateData(bool isAllSync);

        void GetData(bool isAllSync);

        string GetAliasName();
    }
}
