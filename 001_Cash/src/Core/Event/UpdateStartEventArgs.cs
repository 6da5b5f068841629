/*
 * Event data with a settable ProcessCount, passed when an update starts.
 */
using System;

namespace Cash.Core.Event
{
    public class UpdateStartEventArgs : EventArgs
    {
        public int ProcessCount { get; set; }
    }
}
