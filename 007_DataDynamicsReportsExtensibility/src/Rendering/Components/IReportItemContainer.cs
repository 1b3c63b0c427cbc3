/*
 * Exposes the read-only collection of report items that a container holds.
 */
namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	public interface IReportItemContainer
	{
		DataDynamics.Reports.Extensibility.Rendering.IReadOnlyReportItemCollection ReportItems
		{
			get;
		}
	}
}
