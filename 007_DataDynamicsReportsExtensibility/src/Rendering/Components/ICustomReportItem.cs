/*
 * Exposes a custom report item's custom data, data element value and rendered report item.
 */
using DataDynamics.Reports.Extensibility.Rendering;

namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	public interface ICustomReportItem
	{
		CustomData CustomData { get;}

		string DataElementValue { get;}

		IReportItem RenderItem { get; }
	}
}
