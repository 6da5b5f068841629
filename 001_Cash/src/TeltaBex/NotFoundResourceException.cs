/*
 * Declares an exception type that derives directly from Exception and has four constructors, each
 * passing its arguments unchanged to the base class.
 */
using System;
using System.Runtime.Serialization;

namespace Cash.TeltaBex
{
    public class NotFoundResourceException : Exception
    {
        public NotFoundResourceException()
        {
        }

        public NotFoundResourceException(string message) : base(message)
        {
        }

        public NotFoundResourceException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Lets the runtime rebuild the exception from serialized data.
        /// </summary>
        protected NotFoundResourceException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
