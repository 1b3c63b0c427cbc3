using System.Collections;

namespace DataDynamics.Reports.Extensibility.Layout
{
	/// <summary>
	/// Interface represents a collection of child areas for a layout area instance.
	/// </summary>
	public interface ILayoutAreaCollection : ICollection
	{
		/// <summary>
		/// Gets an instance of ILayoutArea
		/// </summary>
		ILayoutArea this [ int index ]
		{
			get;
		}
	}
}
