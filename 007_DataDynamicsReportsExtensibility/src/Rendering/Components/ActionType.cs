using System;

namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	/// <summary>
	/// Summary description for ActionType.
	/// </summary>
	public enum ActionType
	{
		/// <summary>
		/// No Action
		/// </summary>
		None,
		/// <summary>
		/// Show Hyper Link
		/// </summary>
		HyperLink,
		/// <summary>
		/// Show Drill Through
		/// </summary>
		DrillThrough,
		/// <summary>
		/// Show Bookmark Link
		/// </summary>
		BookmarkLink
	}
}
