/*
 * Declares a disposable transaction with commit and rollback operations.
 */
using System;

namespace DataDynamics.Reports.Extensibility.Data
{
	public interface IDbTransaction : IDisposable
	{
		void Commit ();

		void Rollback ();
	}
}
