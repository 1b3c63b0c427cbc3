/*
 * Describes a disposable command that carries text, type, timeout, parameters and an optional
 * transaction, and runs as an IDataReader, with an overload that takes a CommandBehavior.
 */
using System;

namespace DataDynamics.Reports.Extensibility.Data
{
	/// <summary>
	/// Summary description for IDbCommand.
	/// </summary>
	public interface IDbCommand : IDisposable
	{
		void Cancel ();

		IDataParameter CreateParameter ();

		IDataReader ExecuteReader ();

		IDataReader ExecuteReader ( CommandBehavior behavior );

		string GenerateRewrittenCommandText();

		string CommandText { get; set; }

		int CommandTimeout { get; set; }

		CommandType CommandType { get; set; }

		IDataParameterCollection Parameters { get; }

		IDbTransaction Transaction { get; set; }
	}
}
