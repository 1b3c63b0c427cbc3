/*
 * Chooses whether a matrix operation prepends or appends; Prepend is zero.
 */
namespace DataDynamics.Reports.Extensibility.Drawing
{
	public enum MatrixOrderEx
	{
		Prepend = 0,
		Append = 1
	}
}
