namespace DataDynamics.Reports.Extensibility.Layout
{
	/// <summary>
	/// HitTestResult enumeration specifies various possibilities of mouse placement on the report generally during UI                 interaction.
	/// </summary>
	public enum HitTestResult
	{
		/// <summary>
		/// HitTestResult.NoWhere specifies that the mouse position is not over any layout area.
		/// </summary>
		NoWhere = 0,

		/// <summary>
		/// HitTestResult.InteractiveArea specifies that the mouse position is over some area in report which has an interactivity.
		/// </summary>
		InteractiveArea,

		/// <summary>
		/// HitTestResult.NonIteractiveArea specifies that the mouse position is over a layout area that has no interactivity.
		/// </summary>
		NonIteractiveArea
	}
}
