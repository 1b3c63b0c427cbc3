/*
 * Adds and removes the toggle receivers that a controller controls.
 */
namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	public interface IToggleController
	{
		void AddReceiver(DataDynamics.Reports.Extensibility.Rendering.Components.IToggleReceiver controlledReceiver);
		void RemoveReceiver(DataDynamics.Reports.Extensibility.Rendering.Components.IToggleReceiver controlledReceiver);
	}
}
