/*
 * Adds grow, shrink, keep-together and page-break flags to a container band.
 */
namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	public interface IBand : IReportItemContainer
	{
		bool CanGrow { get; }

		bool CanShrink { get; }

		bool KeepTogether { get; }

		bool PageBreakAtStart { get; }

		bool PageBreakAtEnd { get; }
	}
}
