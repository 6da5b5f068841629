/*
 * Event data carrying a sales mode string, fixed at construction.
 */
using System;

namespace Cash.Core.Event
{
    public class ModelChangedEventArg : EventArgs
    {
        public string SalesModel { get; }

        public ModelChangedEventArg(string mode)
        {
            SalesModel = mode;
        }
    }
}
