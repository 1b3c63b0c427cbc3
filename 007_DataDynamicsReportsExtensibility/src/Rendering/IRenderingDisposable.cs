/*
 * Declares a parameterless Dispose without deriving from System.IDisposable, so using blocks
 * cannot take it.
 */
namespace DataDynamics.Reports.Extensibility.Rendering
{
	public interface IRenderingDisposable
	{
		void Dispose ();
	}
}
