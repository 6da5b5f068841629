/*
 * Gives a missing cash box its own Exception subtype that callers can catch separately; it adds no
 * state and only forwards to Exception.
 */
using System;
using System.Runtime.Serialization;

namespace Cash.PrintComponent.Exceptions
{
    public class NotFoundCashBoxException : Exception
    {
        public NotFoundCashBoxException()
        {
        }

        public NotFoundCashBoxException(string message)
            : base(message)
        {
        }

        public NotFoundCashBoxException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Used during deserialization; the base constructor restores the message and inner
        /// exception from info.
        /// </summary>
        protected NotFoundCashBoxException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
