namespace DataDynamics.Reports.Extensibility.Drawing
{
	/// <summary>
	/// The blend pattern of a gradient brush.
	/// </summary>
	public class BlendEx
	{
	}
}
