/*
 * Draws one report item or one layout area through a render context; the two overloads mirror the
 * context's RenderReportItem overloads.
 */
using DataDynamics.Reports.Extensibility.Layout;

namespace DataDynamics.Reports.Extensibility.Rendering.Drawing
{
	public interface IGraphicsRenderer
	{
		void Render(
			IGraphicsRenderContext context, 
			DataDynamics.Reports.Extensibility.Rendering.Components.IReportItem reportItem);

		void Render(
			IGraphicsRenderContext context, 
			DataDynamics.Reports.Extensibility.Layout.ILayoutArea area);
	}
}
