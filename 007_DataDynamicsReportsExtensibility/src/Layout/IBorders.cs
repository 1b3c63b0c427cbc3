/*
 * Exposes read-only border settings for each side of an area, in left, top, right and bottom
 * order. Widths are Length values, while styles and colors are plain strings, so callers parse
 * them and nothing here restricts their values.
 */
using DataDynamics.Reports.Extensibility.Definition.Components;

namespace DataDynamics.Reports.Extensibility.Layout
{
	public interface IBorders
	{
		Length LeftBorderWidth { get;}
        Length TopBorderWidth { get;}
        Length RightBorderWidth { get;}
        Length BottomBorderWidth { get;}
		#region Border Styles

		string LeftBorderStyle { get;}
		string TopBorderStyle { get;}
		string RightBorderStyle { get;}
		string BottomBorderStyle{ get;}
		#endregion
		#region Border Colors

		string LeftBorderColor{ get;}
		string TopBorderColor{ get;}
		string RightBorderColor{ get;}
		string BottomBorderColor { get;}
		#endregion
	}
}
