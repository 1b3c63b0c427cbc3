/*
 * Holds a collection of banded list groups, looked up by name or by position.
 */
using System.Collections;

namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	public interface IBandedListGroupCollection : ICollection
	{
		IBandedListGroup this [ string name ] { get;}

		IBandedListGroup this [ int index ] { get;}
	}
}
