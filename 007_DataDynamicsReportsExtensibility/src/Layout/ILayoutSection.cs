/*
 * Ties a layout section to its report and marks it as a header, body or footer.
 */
using DataDynamics.Reports.Extensibility.Rendering.Components;
using DataDynamics.Reports.Extensibility.Layout.Areas;

namespace DataDynamics.Reports.Extensibility.Layout
{
	public interface ILayoutSection
	{
		IReport Report { get;}

		LayoutPageSectionType SectionType { get;}
	}
}
