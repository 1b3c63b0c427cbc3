using System.Collections;

namespace DataDynamics.Reports.Extensibility.Data
{
	/// <summary>
	/// Summary description for IDataParameterCollection.
	/// </summary>
	public interface IDataParameterCollection : IEnumerable
	{
		/// <summary>
		/// Returns the index at which the parameter was added.
		/// </summary>
		int Add ( IDataParameter parameter );
	}
}
