/*
 * Holds an immutable drillthrough parameter made of a name, a value and an omit flag.
 */
using DataDynamics.Reports.Extensibility;

namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	public struct DrillthroughParameter
	{
		readonly string name;
		readonly object value;
		readonly bool omit;

		public DrillthroughParameter ( string name, object value, bool omit )
		{
			// Replaces a null name with an empty string, so values built by this constructor never
			// return a null Name; default(DrillthroughParameter) still has a null name.
			if ( name == null )
				name = string.Empty;

			this.name = name;
			this.value = value;
			this.omit = omit;
		}

		public string Name
		{
			get
			{
				return name;
			}
		}

		public object Value
		{
			get
			{
				return value;
			}
		}

		public bool Omit
		{
			get
			{
				return omit;
			}
		}
	}
}
