namespace DataDynamics.Reports.Extensibility.Data
{
	/// <summary>
	/// Summary description for CommandType.
	/// </summary>
	public enum CommandType
	{
		/// <summary>
		/// No description.
		/// </summary>
		Text = 1,
		/// <summary>
		/// No description.
		/// </summary>
		StoredProcedure = 4,
		/// <summary>
		/// No description.
		/// </summary>
		TableDirect = 512
	}
}
