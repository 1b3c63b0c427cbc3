namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	/// <summary>
	/// One entry of a list's contents.
	/// </summary>
	public interface IListContent
	{
	}
}
