/*
 * Declares an item whose visibility can be changed or set; ToggleInstance links it to its toggle
 * controller.
 */
namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	public interface IToggleReceiver
	{
		void ChangeVisibility();
		void SetVisibility(bool flipOriginalState);
		DataDynamics.Reports.Extensibility.Rendering.Components.IToggleController ToggleInstance
		{
			get; set;
		}

		string ToggleItem
		{
			get;
		}

		bool Hidden
		{
			get;
		}

		void Subscribe();
	}
}
