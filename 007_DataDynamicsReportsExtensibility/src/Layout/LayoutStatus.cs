using System;

namespace DataDynamics.Reports.Extensibility.Layout
{
	/// <summary>
	/// Layout Status enum
	/// </summary>
	[Flags]
	public enum LayoutStatus : byte
	{
		/// <summary>
		/// None
		/// </summary>
		None = 0x00,
		/// <summary>
		/// No content since it's beyond the last rendered content
		/// </summary>
		NoContent = 0x01,
		/// <summary>
		/// Some content but not complete
		/// </summary>
		SomeContent = 0x02,
		/// <summary>
		/// Complete
		/// </summary>
		Complete = 0x04,
		/// <summary>
		/// ContinueHorizontally
		/// </summary>
		ContinueHorizontally = 0x10,
		/// <summary>
		/// ContinueVertically
		/// </summary>
		ContinueVertically = 0x20,
		/// <summary>
		/// 1.Report item is asking for a vertical page break
		/// 2.Table - these flags are set when table header or footer is encountered
		/// </summary>
		ForcedVerticalPageBreak = 0x40
	}
}
