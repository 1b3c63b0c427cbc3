using System;

namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	/// <summary>
	/// Ordered by the amount of work: each later value implies the ones before it, except Action.
	/// </summary>
	public enum ChangeType
	{
		/// <summary>
		/// No action.
		/// </summary>
		None,
		/// <summary>
		/// Repaint.
		/// </summary>
		Repaint,
		/// <summary>
		/// Relayout and then repaint.
		/// </summary>
		Relayout,
		/// <summary>
		/// Reprocess, Relayout and then repaint.
		/// </summary>
		Reprocess,
		/// <summary>
		/// Perform action. Action to be set, will be used.
		/// </summary>
		Action
	}
}
