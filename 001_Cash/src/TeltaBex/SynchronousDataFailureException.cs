/*
 * Declares an exception type that derives directly from Exception, with the base constructors plus
 * one that formats its message.
 */
using System;
using System.Runtime.Serialization;

namespace Cash.TeltaBex
{
    public class SynchronousDataFailureException : Exception
    {
        public SynchronousDataFailureException()
        {
        }

        public SynchronousDataFailureException(string message) : base(message)
        {
        }

        /// <summary>
        /// Builds the message with string.Format, so a bad format string throws FormatException
        /// instead. A call with only a string argument binds to the message constructor, so its
        /// braces stay literal.
        /// </summary>
        public SynchronousDataFailureException(string format,params object[] args) : base(string.Format(format, args))
        {
        }

        public SynchronousDataFailureException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected SynchronousDataFailureException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
