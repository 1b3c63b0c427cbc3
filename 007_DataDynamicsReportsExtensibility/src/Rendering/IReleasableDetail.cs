/*
 * Declares a single call that releases a given table detail.
 */
namespace DataDynamics.Reports.Extensibility.Rendering
{
	public interface IReleasableDetail
	{
		void ReleaseDetail ( Components.Table.ITableDetail tableDetail );
	}
}
