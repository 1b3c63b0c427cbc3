/*
 * Exposes chart data points as a two-dimensional grid, with series as the first index and category
 * as the second.
 */
namespace DataDynamics.Reports.Extensibility.Rendering.Components.Chart
{
	public interface IChartDataPointCollection
	{
		int CategoryCount
		{
			get;
		}

		int SeriesCount
		{
			get;
		}

		int Count
		{
			get;
		}

		DataDynamics.Reports.Extensibility.Rendering.Components.Chart.IChartDataPoint this[int series, int category]
		{
			get;
		}
	}
}
