/*
 * Defines a disposable, configurable data connection that opens and closes, starts transactions,
 * creates commands, and holds a connection string and a data provider service.
 */
using System;

namespace DataDynamics.Reports.Extensibility.Data
{
	/// <summary>
	/// Summary description for IDbConnection.
	/// </summary>
    public interface IDbConnection: IDisposable, IExtension
	{
		IDbTransaction BeginTransaction ();

		void Open ();

		void Close ();

		IDbCommand CreateCommand ();

		IDataProviderService DataProviderService { get; set; }

		string ConnectionString { get; set; }

		int ConnectionTimeout { get; }
	}
}
