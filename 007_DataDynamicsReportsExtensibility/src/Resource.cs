using System;
using System.IO;

namespace DataDynamics.Reports.Extensibility
{
	/// <summary>
	/// Wrapper class over Stream which holds the resource stream, which is used by Report, and also the parentUri. 
	/// The parenturi will be used to resolve relative uri's used by the resource stream if any.
	/// </summary>
	public struct Resource
	{
		/// <summary>
		/// A default Resource has a null Value and a null ParentUri, so callers must check before
		/// reading.
		/// </summary>
		private Stream _value;
		private Uri _parentUri;

		/// <summary>
		/// Gets value of the resource stream.
		/// </summary>
		public Stream Value
		{
			get
			{
				return _value;
			}
		}

		/// <summary>
		/// Gets the parentUri for the resource stream
		/// </summary>
		public Uri ParentUri
		{
			get
			{
				return _parentUri;
			}
		}

		/// <summary>
		/// Constructor for Resource class
		/// </summary>
		/// <param name="stream">the resource stream</param>
		/// <param name="parentUri">the parentUri for resource stream</param>
		public Resource ( Stream stream, Uri parentUri )
		{
			// Neither argument is checked here; relative references are resolved against ParentUri
			// only when it is set.
			_value = stream;
			_parentUri = parentUri;
		}
	}
}
