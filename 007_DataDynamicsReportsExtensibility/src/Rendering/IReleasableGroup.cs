/*
 * Declares a single call that releases a given table group.
 */
namespace DataDynamics.Reports.Extensibility.Rendering
{
	public interface IReleasableGroup
	{
		void ReleaseGroup ( Components.Table.ITableGroup tableGroup );
	}
}
