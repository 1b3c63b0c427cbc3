/*
 * Declares the chart data region contract. A chart exposes trees of category and series members, a
 * grid of data points indexed by series and category, and its picture as a Stream. ImageType picks
 * the picture format, and SetDpi takes separate horizontal and vertical resolutions.
 */
using System;
using System.IO;

namespace DataDynamics.Reports.Extensibility.Rendering.Components.Chart
{
	#region ImageType enum
	/// <summary>
	/// Png is 0, so an unset ImageType field defaults to Png, not Emf.
	/// </summary>
	public enum ImageType
	{
		Emf = 0x00000001,
		Png = 0x00000000
	}
	#endregion
	public interface IChart:
		DataDynamics.Reports.Extensibility.Rendering.Components.IDataRegion, 
		DataDynamics.Reports.Extensibility.Rendering.Components.IReportItem, 
		DataDynamics.Reports.Extensibility.Rendering.Components.IRenderComponent, 
		IServiceProvider
	{
		DataDynamics.Reports.Extensibility.Rendering.Components.Chart.IChartMemberCollection CategoryMemberCollection
		{
			get;
		}

		int DataPointCategoryCount
		{
			get;
		}

		IChartDataPointCollection DataPointCollection
		{
			get;
		}

		int DataPointSeriesCount
		{
			get;
		}

		DataDynamics.Reports.Extensibility.Rendering.Components.Chart.IChartMemberCollection SeriesMemberCollection
		{
			get;
		}

		Stream GetImage();
		/// <summary>
		/// The hasImageMap out parameter is always assigned before a normal return, so callers can
		/// read it straight after the call.
		/// </summary>
		Stream GetImage(out bool hasImageMap);
		Stream GetImage(ImageType type);
		Stream GetImage(ImageType type, out bool hasImageMap);
		void SetDpi(int xDpi, int yDpi);

		int SeriesCount
		{
			get;
		}

		int CategoriesCount
		{
			get;
		}

		/// <summary>
		/// PlainCategoryMembers and PlainSeriesMembers return arrays, unlike the collection
		/// properties above, so they also offer Length and array indexing.
		/// </summary>
		DataDynamics.Reports.Extensibility.Rendering.Components.Chart.IChartMember[] PlainCategoryMembers
		{
			get;
		}

		DataDynamics.Reports.Extensibility.Rendering.Components.Chart.IChartMember[] PlainSeriesMembers
		{
			get;
		}
	}
}
