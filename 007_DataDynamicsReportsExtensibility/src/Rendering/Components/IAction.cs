/*
 * Describes a report action by its kind, with bookmark, hyperlink and drillthrough targets.
 */
namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	public interface IAction
	{
		string BookmarkLink { get; }

		string HyperLink { get; }

		IDrillthrough Drillthrough { get; }

		ActionType ActionType { get; }
	}
}
