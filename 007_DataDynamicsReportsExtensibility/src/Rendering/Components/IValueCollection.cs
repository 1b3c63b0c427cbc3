/*
 * Gives read-only, index-based access to untyped values, with a Count.
 */
namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	public interface IValueCollection
	{
		int Count
		{
			get;
		}

		object this[int index]
		{
			get;
		}
	}
}
