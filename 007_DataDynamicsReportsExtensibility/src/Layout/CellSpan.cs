namespace DataDynamics.Reports.Extensibility.Layout
{
	/// <summary>
	/// The rows or columns a grid cell spans.
	/// </summary>
	public class CellSpan
	{
	}
}
