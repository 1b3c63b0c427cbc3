/*
 * Declares a band that also holds report items and has a flag for repeating on new pages.
 */
namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	public interface IHeaderBand : DataDynamics.Reports.Extensibility.Rendering.Components.IBand, DataDynamics.Reports.Extensibility.Rendering.Components.IReportItemContainer
	{
		bool RepeatOnNewPage
		{
			get;
		}
	}
}
