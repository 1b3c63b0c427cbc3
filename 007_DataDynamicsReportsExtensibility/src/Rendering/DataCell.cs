namespace DataDynamics.Reports.Extensibility.Rendering
{
	/// <summary>
	/// Defines a cell in the matrix of data
	/// </summary>
	public abstract class DataCell
	{
		/// <summary>
		/// Values for the data cell instance
		/// </summary>
		public abstract DataValueCollection DataValues
		{
			get;
		}
	}
}
