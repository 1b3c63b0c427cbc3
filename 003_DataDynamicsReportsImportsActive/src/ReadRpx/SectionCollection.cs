using System.Collections.ObjectModel;

namespace DataDynamics.Reports.Imports.ActiveReports.ReadRpx
{
	/// <summary>
	/// The sections of a layout, in document order.
	/// </summary>
	internal sealed class SectionCollection : Collection<Section>
	{
	}
}
