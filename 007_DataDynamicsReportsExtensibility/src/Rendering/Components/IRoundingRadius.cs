/*
 * Gives a default rounding radius plus one radius for each corner, all as Length values.
 */
using DataDynamics.Reports.Extensibility.Definition.Components;

namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	public interface IRoundingRadius
	{
		Length Default
		{
			get;
		}

		Length TopLeft
		{
			get;
		}

		Length TopRight
		{
			get;
		}

		Length BottomLeft
		{
			get;
		}

		Length BottomRight
		{
			get;
		}
	}
}
