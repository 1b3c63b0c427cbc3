namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	/// <summary>
	/// The child components of a node in the render tree.
	/// </summary>
	public interface IRenderComponentCollection
	{
	}
}
