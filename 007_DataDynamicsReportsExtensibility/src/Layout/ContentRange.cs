namespace DataDynamics.Reports.Extensibility.Layout
{
	/// <summary>
	/// The part of a report item's content that a layout area holds.
	/// </summary>
	public class ContentRange
	{
	}
}
