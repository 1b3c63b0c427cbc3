/*
 * Declares per-row field access for a data reader: field type, name and value by ordinal,
 * name-to-ordinal lookup, field count and nested readers.
 */
using System;

namespace DataDynamics.Reports.Extensibility.Data
{
	/// <summary>
	/// Summary description for IDataRecord.
	/// </summary>
	public interface IDataRecord
	{
		Type GetFieldType ( int fieldIndex );

		string GetName ( int fieldIndex );

		int GetOrdinal( string fieldName );

		object GetValue(int fieldIndex);

		int FieldCount
		{
			get;
		}

		IDataReader GetData(int fieldIndex);
	}
}
