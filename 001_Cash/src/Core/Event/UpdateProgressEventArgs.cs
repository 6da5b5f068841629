/*
 * Event data with a settable SyncProgress integer for update progress handlers.
 */
using System;

namespace Cash.Core.Event
{
    public class UpdateProgressEventArgs : EventArgs
    {
        public int SyncProgress { get; set; }
    }
}
