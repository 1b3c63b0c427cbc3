/*
 * Gives a renderer its target device and drawing canvas, and renders a nested item either from an
 * IReportItem or from an ILayoutArea.
 */
using DataDynamics.Reports.Extensibility.Layout;

namespace DataDynamics.Reports.Extensibility.Rendering.Drawing
{
	public interface IGraphicsRenderContext
	{
		ITargetDevice TargetDevice
		{
			get;
		}

		IDrawingCanvas Canvas
		{
			get;
		}

		void RenderReportItem(DataDynamics.Reports.Extensibility.Rendering.Components.IReportItem item);

		void RenderReportItem(ILayoutArea area);
	}
}
