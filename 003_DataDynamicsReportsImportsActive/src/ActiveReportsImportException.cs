/*
 * A serializable exception, internal to its assembly, that carries a message and an optional inner
 * exception; the message-only constructor chains to the two-argument one, passing null.
 */
using System;
using System.Runtime.Serialization;

namespace DataDynamics.Reports.Imports.ActiveReports
{
    [Serializable]
    internal class ActiveReportsImportException : Exception
    {
        #region Constructors

        internal ActiveReportsImportException(string message)
            : this(message, null)
        {
        }

        internal ActiveReportsImportException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
        #endregion

        #region Deserialization Constructor
        /// <summary>
        /// Lets serialization rebuild the exception from stored data, as the Serializable attribute
        /// expects.
        /// </summary>
        protected ActiveReportsImportException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion
    }
}
