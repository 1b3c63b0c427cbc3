using System;

namespace DataDynamics.Reports.Extensibility.Layout
{
	/// <summary>
	/// Layout Direction enum
	/// </summary>
	[Flags]
	public enum LayoutDirection : byte
	{
		/// <summary>
		/// None
		/// </summary>
		None = 0x00,
		/// <summary>
		/// Horizontal
		/// </summary>
		Horizontal = 0x01,
		/// <summary>
		/// Vertical
		/// </summary>
		Vertical = 0x02,
		/// <summary>
		/// Both
		/// </summary>
		Both = Horizontal | Vertical
	}
}
