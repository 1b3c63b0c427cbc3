using System;
using System.IO;

namespace DataDynamics.Reports.Extensibility.Rendering.IO
{
	/// <summary>
	/// Summary description for StreamInfo.
	/// </summary>
	public abstract class StreamInfo
	{
		private readonly Uri _uri;
		private readonly string _mimeType;

		/// <summary>
		/// Constructs an instance of the class.
		/// </summary>
		/// <param name="uri">Uri associated with the stream</param>
		/// <param name="mimeType">MimeType of resource in the stream</param>
		public StreamInfo ( Uri uri, string mimeType )
		{
			// A null uri is rejected up front so Uri never returns null; mimeType is not checked
			// and may be null.
			if ( uri == null )
				throw new ArgumentNullException ( "uri" );
			_uri = uri;
			_mimeType = mimeType;
		}

		/// <summary>
		/// Returns the stream
		/// </summary>
		/// <returns><see cref="Stream"/></returns>
		public abstract Stream OpenStream ();

		/// <summary>
		/// Returns the Uri associated with this stream
		/// </summary>
		public Uri Uri
		{
			get
			{
				return _uri;
			}
		}

		/// <summary>
		/// Returns the MimeType of resource in stream
		/// </summary>
		public string MimeType
		{
			get
			{
				return _mimeType;
			}
		}
	}
}
