/*
 * Reads settings out as, and applies them from, a NameValueCollection.
 */
using System.Collections.Specialized;

namespace DataDynamics.Reports.Extensibility.Rendering
{
	public interface ISettings
	{
		NameValueCollection GetSettings ();

		void ApplySettings ( NameValueCollection settings );
	}
}
