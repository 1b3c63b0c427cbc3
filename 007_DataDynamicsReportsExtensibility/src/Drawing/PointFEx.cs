namespace DataDynamics.Reports.Extensibility.Drawing
{
	/// <summary>
	/// A point with float coordinates.
	/// </summary>
	public struct PointFEx
	{
	}
}
