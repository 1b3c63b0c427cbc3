namespace DataDynamics.Reports.Extensibility.Drawing
{
	/// <summary>
	/// The colors and positions of a multicolor gradient.
	/// </summary>
	public class ColorBlendEx
	{
	}
}
