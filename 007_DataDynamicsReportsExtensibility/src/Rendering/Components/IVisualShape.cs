/*
 * Gives a shape's bounding rectangle and tests whether a point falls inside it.
 */
using DataDynamics.Reports.Extensibility.Drawing;

namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	public interface IVisualShape
	{
		RectangleFEx GetBounds();

		bool IsVisible(PointFEx point);
	}
}
