/*
 * Declares a single call that releases a given table row.
 */
namespace DataDynamics.Reports.Extensibility.Rendering
{
	public interface IReleasableRow
	{
		void ReleaseRow ( Components.Table.ITableRow tableRow );
	}
}
