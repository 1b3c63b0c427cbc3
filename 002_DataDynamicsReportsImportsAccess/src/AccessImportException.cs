using System;
using System.Runtime.Serialization;

namespace DataDynamics.Reports.Imports.Access
{
    [Serializable]
    class AccessImportException : Exception
    {
        internal AccessImportException(string message) : this(message, null)
        {
        }

        internal AccessImportException(string message, Exception innerException) : base(message , innerException)
        {
        }
#if !MONO
        protected AccessImportException(SerializationInfo info, StreamingContext context) : base (info, context)
        {
        }
#endif
    }
}
