namespace DataDynamics.Reports.Extensibility.Data
{
	/// <summary>
	/// Summary description for CommandBehavior.
	/// </summary>
	public enum CommandBehavior
	{
		/// <summary>
		/// No description
		/// </summary>
		SingleResult = 1,
		/// <summary>
		/// No description
		/// </summary>
		SchemaOnly = 2,
		/// <summary>
		/// No description
		/// </summary>
		SingleRow = 8,
	}
}
