namespace DataDynamics.Reports.Extensibility.Layout
{
	/// <summary>
	/// The result of measuring or laying out a report item.
	/// </summary>
	public class LayoutResult
	{
	}
}
