/*
 * Event-handler delegates for data updaters: one passes typed event arguments, the other only the
 * sender.
 */
using System;
using Cash.Core.Sync.Updater;

namespace Cash.Core.Sync
{
    [Serializable]
    internal delegate void SysnchronDataHandler<in TEventArgs>(IDataUpdater sender, TEventArgs e) where TEventArgs : EventArgs;

    [Serializable]
    internal delegate void SysnchronDataNoticeHandler(IDataUpdater sender);
}
