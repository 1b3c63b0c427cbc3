namespace DataDynamics.Reports.Extensibility.Drawing
{
	/// <summary>
	/// A geometric transform.
	/// </summary>
	public class MatrixEx
	{
	}
}
