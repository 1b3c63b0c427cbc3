using System;
using System.Runtime.Serialization;

namespace DataDynamics.Reports.Imports.Access.AccessWrapper
{
	/// <summary>
	/// Exception type encapsulating exceptions thrown from the underlying
	/// Access objects.
	/// </summary>
	[Serializable]
	internal class AccessWrapperException : Exception
	{
		//
		// CONSTRUCTORS
		//
		

		/// <summary>
		/// Initializes an new <see cref="AccessWrapperException"/>.
		/// </summary>
		internal AccessWrapperException(string message) 
			: this(message, null)
		{
			// Redirect to main ctor
		}


		/// <summary>
		/// Initializes an new <see cref="AccessWrapperException"/>.
		/// </summary>
		internal AccessWrapperException(string message, Exception innerException)
			: base(message, innerException)
		{
			// standard constructor handling
		}
		

		/// <summary>
		/// Initializes a new instance of the <see cref="AccessWrapperException"/>
		/// class.
		/// </summary>
		protected AccessWrapperException(
			SerializationInfo info, 
			StreamingContext context)
			: base(info, context)
		{
			// standard constructor handling
		}
	}
}
