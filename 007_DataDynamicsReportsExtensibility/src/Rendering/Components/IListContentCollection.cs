/*
 * Adds a typed, read-only indexer over list contents to the non-generic ICollection.
 */
using System.Collections;

namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	public interface IListContentCollection : ICollection, IEnumerable
	{
		DataDynamics.Reports.Extensibility.Rendering.Components.IListContent this[int index]
		{
			get;
		}
	}
}
