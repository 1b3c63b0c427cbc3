/*
 * Gives read-only, index-based access to chart members, with Count bounding the valid indexes.
 */
namespace DataDynamics.Reports.Extensibility.Rendering.Components.Chart
{
	public interface IChartMemberCollection
	{
		int Count
		{
			get;
		}

		DataDynamics.Reports.Extensibility.Rendering.Components.Chart.IChartMember this[int index]
		{
			get;
		}
	}
}
