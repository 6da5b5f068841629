/*
 * Declares an exception type that derives directly from Exception and has four constructors, each
 * passing its arguments unchanged to the base class.
 */
using System;
using System.Runtime.Serialization;

namespace Cash.TeltaBex
{
    public class SaveSalesFailureException : Exception
    {
        public SaveSalesFailureException()
        {
        }

        public SaveSalesFailureException(string message) : base(message)
        {
        }

        public SaveSalesFailureException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Lets the runtime rebuild the exception from serialized data.
        /// </summary>
        protected SaveSalesFailureException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
