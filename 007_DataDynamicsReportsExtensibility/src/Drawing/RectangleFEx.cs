namespace DataDynamics.Reports.Extensibility.Drawing
{
	/// <summary>
	/// A rectangle with float coordinates.
	/// </summary>
	public struct RectangleFEx
	{
	}
}
