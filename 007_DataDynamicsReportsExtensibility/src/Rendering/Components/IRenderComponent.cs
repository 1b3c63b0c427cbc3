/*
 * Links render components into a tree through a settable Parent and a child RenderComponents
 * collection.
 */
namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	public interface IRenderComponent : System.IServiceProvider
	{
		DataDynamics.Reports.Extensibility.Rendering.Components.IRenderComponent Parent
		{
			get; set;
		}

		DataDynamics.Reports.Extensibility.Rendering.Components.IRenderComponentCollection RenderComponents
		{
			get;
		}
	}
}
