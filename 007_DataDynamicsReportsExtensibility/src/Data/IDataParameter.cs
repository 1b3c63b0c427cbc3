namespace DataDynamics.Reports.Extensibility.Data
{
	/// <summary>
	/// Summary description for IDataParameter.
	/// </summary>
	public interface IDataParameter
	{
		string ParameterName { get; set; }

		object Value { get; set; }
	}
}
