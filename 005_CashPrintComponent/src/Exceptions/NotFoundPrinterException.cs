/*
 * Gives a missing printer its own Exception subtype that callers can catch separately; it adds no
 * state and only forwards to Exception.
 */
using System;
using System.Runtime.Serialization;

namespace Cash.PrintComponent.Exceptions
{
    public class NotFoundPrinterException : Exception
    {
        public NotFoundPrinterException()
        {
        }

        public NotFoundPrinterException(string message)
            : base(message)
        {
        }

        public NotFoundPrinterException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Used during deserialization; the base constructor restores the message and inner
        /// exception from info.
        /// </summary>
        protected NotFoundPrinterException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
