namespace DataDynamics.Reports.Extensibility.Layout
{
	/// <summary>
	/// The state shared by layout managers while a report item is laid out.
	/// </summary>
	public class LayoutState
	{
	}
}
