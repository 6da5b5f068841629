/*
 * Declares an exception type that derives directly from Exception and has four constructors, each
 * passing its arguments unchanged to the base class.
 */
using System;
using System.Runtime.Serialization;

namespace Cash.TeltaBex
{
    public class ArgumentNotLegalException : Exception
    {
        public ArgumentNotLegalException()
        {
        }

        public ArgumentNotLegalException(string message) : base(message)
        {
        }

        public ArgumentNotLegalException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Lets the runtime rebuild the exception from serialized data.
        /// </summary>
        protected ArgumentNotLegalException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
