using System.IO;
using DataDynamics.Reports.Extensibility.Layout;
using DataDynamics.Reports.Extensibility.Rendering.Components;

namespace DataDynamics.Reports.Extensibility.Rendering
{
	/// <summary>
	/// Reproduces a LayoutArea in a string format.
	/// </summary>
	public interface ITextRenderer
	{
		/// <summary>
		/// Renders the report item to a string writer
		/// </summary>
		void Render ( StringWriter stringWriter, IReportItem reportItem );

		/// <summary>
		/// Renders the layout area to a string writer
		/// </summary>
		void Render ( StringWriter stringWriter, ILayoutArea area );
	}
}
