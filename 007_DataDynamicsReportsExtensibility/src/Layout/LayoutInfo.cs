namespace DataDynamics.Reports.Extensibility.Layout
{
	/// <summary>
	/// What the layout engine builds a layout tree from.
	/// </summary>
	public class LayoutInfo
	{
	}
}
