namespace DataDynamics.Reports.Extensibility.Layout
{
	/// <summary>
	/// What lies at a point of a layout page or area.
	/// </summary>
	public class HitTestInfo
	{
	}
}
