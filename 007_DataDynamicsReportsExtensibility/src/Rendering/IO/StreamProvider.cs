namespace DataDynamics.Reports.Extensibility.Rendering.IO
{
	/// <summary>
	/// Summary description for StreamProvider.
	/// </summary>
	public abstract class StreamProvider
	{
		/// <summary>
		/// Method is called by the processor to create the primary stream.
		/// This method must be called before any secondary streams
		/// are created.
		/// </summary>
		/// <param name="mimeType">MimeType of the stream</param>
		/// <param name="suggestedFileExtension">Suggested extension for the file this stream contains.
		/// It is only a suggestion. The provider code can use this or not.
		/// </param>
		public abstract StreamInfo CreatePrimaryStream ( string mimeType, string suggestedFileExtension );

		/// <summary>
		/// Method is called to create subordinate streams. This method
		/// can only be called after the primary stream has been created.
		/// </summary>
		/// <param name="relativeName">Relative name of the secondary stream</param>
		/// <param name="mimeType">MimeType of the stream</param>
		/// <param name="suggestedFileExtension">Suggested extension for the file this stream contains.
		/// It is only a suggestion. The provider code can use this or not.
		/// </param>
		public abstract StreamInfo CreateSecondaryStream ( string relativeName, string mimeType, string suggestedFileExtension );

		/// <summary>
		/// Should return the stream made by CreatePrimaryStream, so callers need that call to have
		/// happened first.
		/// </summary>
		public abstract StreamInfo GetPrimaryStream ();

		/// <summary>
		/// Returns the streams made by CreateSecondaryStream; what it returns when none were made
		/// is left to the implementation.
		/// </summary>
		public abstract StreamInfo[] GetSecondaryStreams ();

		/// <summary>
		/// Method is called by the processor if an error occurs and all streams should be removed
		/// </summary>
		public virtual void CleanUpOnError ()
		{
		}
	}
}
