using System;

namespace DataDynamics.Reports.Extensibility.Rendering
{
	/// <summary>
	/// A device needs to implement this interface to get periodic notifications about freeing/releasing some stuff
	/// shared by engine that is no longer needed by that time on layout pagination is going on.
	/// </summary>
	public interface IVirtualizable
	{
		/// <summary>
		/// Disposing the returned object, or calling EndRender, ends the render scope.
		/// </summary>
		IDisposable BeginRender ();

		void EndRender ();
	}
}
