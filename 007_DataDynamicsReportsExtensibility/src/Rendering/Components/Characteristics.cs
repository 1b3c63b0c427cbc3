using System;

namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	/// <summary>
	/// A flags enum, so further values must be powers of two.
	/// </summary>
	[Flags]
	public enum Characteristics
	{
		/// <summary>
		/// No characteristics.
		/// </summary>
		None = 0,
		/// <summary>
		/// Has delayed content.
		/// </summary>
		HasDelayedContent = 1
	}
}
