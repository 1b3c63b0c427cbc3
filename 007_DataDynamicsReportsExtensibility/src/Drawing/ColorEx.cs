namespace DataDynamics.Reports.Extensibility.Drawing
{
	/// <summary>
	/// A color.
	/// </summary>
	public struct ColorEx
	{
	}
}
