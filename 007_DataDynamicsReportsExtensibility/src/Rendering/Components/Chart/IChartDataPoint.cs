/*
 * Describes one chart data point: its values as an untyped object array, its XML output setting
 * and element name, custom properties, an action and image map areas.
 */
using System;

namespace DataDynamics.Reports.Extensibility.Rendering.Components.Chart
{
	public interface IChartDataPoint
	{
		DataDynamics.Reports.Extensibility.Rendering.Components.DataElementOutput DataElementOutput
		{
			get;
		}

		object[] DataValues
		{
			get;
		}

		DataDynamics.Reports.Extensibility.Rendering.CustomPropertyCollection CustomProperties
		{
			get;
		}

		string DataElementName
		{
			get;
		}

		IAction Action
		{
			get;
		}

		DataDynamics.Reports.Extensibility.Rendering.ImageMapAreaCollection MapAreas
		{
			get;
		}
	}
}
