/*
 * Extends a transaction with a read-only multi-connection flag.
 */
namespace DataDynamics.Reports.Extensibility.Data
{
	public interface IDbTransactionExtension : IDbTransaction
	{
		bool AllowMultiConnection { get; }
	}
}
