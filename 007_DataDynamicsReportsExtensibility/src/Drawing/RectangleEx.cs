namespace DataDynamics.Reports.Extensibility.Drawing
{
	/// <summary>
	/// A rectangle with integer coordinates.
	/// </summary>
	public struct RectangleEx
	{
	}
}
