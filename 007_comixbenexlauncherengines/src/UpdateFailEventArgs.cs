/*
 * Carries the message of an update failure and the exception that caused it.
 */
using System;

namespace com.ixbenex.launcher.engines
{
    public class UpdateFailEventArgs : EventArgs
    {
        public string Message { get; set; }
        public Exception CauseException { get; set; }
    }
}
