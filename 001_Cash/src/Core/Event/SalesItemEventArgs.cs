/*
 * Event data carrying one SalesItem; through CancelEventArgs, a handler can set Cancel to veto the
 * action.
 */
using System.ComponentModel;
using Cash.Entity;

namespace Cash.Core.Event
{
    public class SalesItemEventArgs: CancelEventArgs
    {
        public SalesItem Item { get; }

        public SalesItemEventArgs(SalesItem item)
        {
            Item = item;
        }
    }
}
