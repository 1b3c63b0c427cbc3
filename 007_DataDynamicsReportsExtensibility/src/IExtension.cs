using System.Collections.Specialized;

namespace DataDynamics.Reports.Extensibility
{
	/// <summary>
	/// Summary description for IExtension.
	/// </summary>
	public interface IExtension
	{
		string LocalizedName { get; }

		/// <summary>
		/// Receives the extension's settings as name/value pairs.
		/// </summary>
		void SetConfiguration ( NameValueCollection configurationSettings );
	}
}
