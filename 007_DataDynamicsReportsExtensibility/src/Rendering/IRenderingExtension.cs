/*
 * Renders a report through a StreamProvider, with an overload that also takes a name-value
 * collection of settings.
 */
using System.Collections.Specialized;
using DataDynamics.Reports.Extensibility.Rendering.Components;
using DataDynamics.Reports.Extensibility.Rendering.IO;

namespace DataDynamics.Reports.Extensibility.Rendering
{
	public interface IRenderingExtension
	{
		void Render ( IReport report, StreamProvider streams );

		void Render ( IReport report, StreamProvider streams, NameValueCollection settings );
	}
}
