namespace DataDynamics.Reports.Extensibility.Data
{
	/// <summary>
	/// Summary description for IDataProviderService.
	/// </summary>
	public interface IDataProviderService
	{
		/// <summary>
		/// Use the datasource name to locate the datasource information 
		/// such as connection string and connection properties, etc.
		/// </summary>
		/// <returns>A data container instance which holds the connectionproperties</returns>
		object LocateDataSource ();

		/// <summary>
		/// Specify the datasource name for <see cref='IDataProviderService.LocateDataSource'/>
		/// method to locate the datasource information.
		/// </summary>
		string DataSourceName { get; set; }

		/// <summary>
		/// Specify the dataset name of the data to retrieve 
		/// if a datasource has multiple datasets.
		/// </summary>
		string DataSetName { get; set; }
	}
}
