using System;

namespace DataDynamics.Reports.Extensibility.Data
{
	/// <summary>
	/// Summary description for IDataReader.
	/// </summary>
	public interface IDataReader : IDataRecord, IDisposable
	{
		/// <summary>
		/// Returns false once no more rows remain.
		/// </summary>
		bool Read ();
	}
}
