/*
 * Adds repeat-on-new-page and print-at-bottom flags to a footer band.
 */
namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	public interface IFooterBand : IBand
	{
		bool RepeatOnNewPage { get; }
		
		bool PrintAtBottom { get; }
	}
}
