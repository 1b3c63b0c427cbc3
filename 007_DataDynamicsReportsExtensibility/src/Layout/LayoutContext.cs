namespace DataDynamics.Reports.Extensibility.Layout
{
	/// <summary>
	/// The available measurements a report item is measured and laid out in.
	/// </summary>
	public class LayoutContext
	{
	}
}
