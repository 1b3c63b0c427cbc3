/*
 * Pairs an image stream with its MIME type in an immutable value. The struct neither owns nor
 * disposes the stream, and default(ImageInfo) holds null for both fields.
 */
using System.IO;

namespace DataDynamics.Reports.Extensibility.Rendering
{
	public struct ImageInfo
	{
		private readonly Stream _stream;
		private readonly string _mimeType;

		public ImageInfo ( Stream stream, string mimeType )
		{
			_stream = stream;
			_mimeType = mimeType;
		}

		public string MimeType
		{
			get
			{
				return _mimeType;
			}
		}

		public Stream Stream
		{
			get
			{
				return _stream;
			}
		}
	}
}
