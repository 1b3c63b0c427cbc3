/*
 * Holds a collection of detail bands, found by name or by index.
 */
using System.Collections;

namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	public interface IDetailBandCollection : ICollection
	{		
		IBand this [ string name ] { get;}

		IBand this [ int index ] { get;}
	}
}
