using System;

namespace DataDynamics.Reports.Extensibility.Layout
{
	/// <summary>
	/// Layout manager capabilities enum.
	/// </summary>
	[Flags]
	public enum LayoutCapabilities
	{
		/// <summary>
		/// Layout manager can not shrink or grow in any direction, can not be split.
		/// </summary>
		None = 0,
		/// <summary>
		/// Layout manager can shrink vertically.
		/// </summary>
		CanShrinkVertically = 1,
		/// <summary>
		/// Layout manager can shrink horizontally.
		/// </summary>
		CanShrinkHorizontally = 2,
		/// <summary>
		/// Layout manager can grow vertically.
		/// </summary>
		CanGrowVertically = 4,
		/// <summary>
		/// Layout manager can grow horizontally.
		/// </summary>
		CanGrowHorizontally = 8,
		/// <summary>
		/// Layout manager can split vertically.
		/// </summary>
		CanSplitVertically = 16,
		/// <summary>
		/// Layout manager can split horizontally.
		/// </summary>
		CanSplitHorizontally = 32
	}
}
