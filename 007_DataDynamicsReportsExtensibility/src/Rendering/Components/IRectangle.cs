/*
 * Declares a rectangle report item that contains other report items, can force page breaks before
 * and after it, and exposes per-corner rounding radii through IRoundingRadius.
 */
using System;

namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	public interface IRectangle : DataDynamics.Reports.Extensibility.Rendering.Components.IReportItem, DataDynamics.Reports.Extensibility.Rendering.Components.IRenderComponent, IServiceProvider, DataDynamics.Reports.Extensibility.Rendering.Components.IReportItemContainer
	{
		bool PageBreakAtStart
		{
			get;
		}

		bool PageBreakAtEnd
		{
			get;
		}

		DataDynamics.Reports.Extensibility.Rendering.Components.IRoundingRadius RoundingRadius
		{
			get;
		}
	}
}
