using System.Collections;
using DataDynamics.Reports.Extensibility.Rendering.Components;

namespace DataDynamics.Reports.Extensibility.Rendering
{
	/// <summary>
	/// Collection of report items.
	/// </summary>
	public interface IReadOnlyReportItemCollection : ICollection
	{
		/// <summary>
		/// Get the report item by name.
		/// </summary>
		IReportItem this [ string name ]
		{
			get;
		}

		/// <summary>
		/// Get the report item by index.
		/// </summary>
		IReportItem this [ int index ]
		{
			get;
		}
	}
}
