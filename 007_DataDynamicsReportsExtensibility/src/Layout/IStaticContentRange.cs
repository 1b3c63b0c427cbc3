/*
 * Holds vertical and horizontal start and end positions, where only the ends can be set, plus a
 * completion flag for each direction.
 */
namespace DataDynamics.Reports.Extensibility.Layout
{
	/// <summary>
	/// Represents static content range
	/// </summary>
	public interface IStaticContentRange
	{
		float StartVertRange { get; }
		float EndVertRange { get; set; }
		float StartHorzRange { get; }
		float EndHorzRange { get; set; }

		bool CompleteItemHorizontally { get; }
		bool CompleteItemVertically { get; }
	}
}
