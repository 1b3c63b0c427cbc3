namespace DataDynamics.Reports.Extensibility.Layout
{
	/// <summary>
	/// IMeasurements interface or super interface for all the layout areas defines few properties which are helpful 
	/// for a device in turn to call on or find the increment and previous state of all the layout areas or do a paginated
	/// layout rendering if needed.
	/// </summary>
	public interface IMeasurements
	{
		float Left { get; }

		float Top { get; }

		float Width { get; }

		float Height { get; }
		
		/// <summary>
		/// Upper bounds on the area's size.
		/// </summary>
		float MaxWidth { get; }
		
		float MaxHeight { get; }

		/// <summary>
		/// Set when the area's content continues on the next page in that direction.
		/// </summary>
		bool ContinuedVertically { get; }

		bool ContinuedHorizontally { get; }
	}
}
