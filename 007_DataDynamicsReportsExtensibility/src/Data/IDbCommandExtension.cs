namespace DataDynamics.Reports.Extensibility.Data
{
	public interface IDbCommandExtension
	{
		/// <summary>
		/// Provides logic to derive the parameter list stored with the command object in the DataSource
		/// implementation. Any parameters currently in the collection are cleared and replaced with the parameter
		/// information for the command. Returns the collection of parameters.
		/// </summary>
		IDataParameterCollection DeriveParameters();
	}
}
