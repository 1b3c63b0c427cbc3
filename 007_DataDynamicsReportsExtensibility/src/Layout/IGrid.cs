namespace DataDynamics.Reports.Extensibility.Layout
{
	/// <summary>
	/// Represents a grid of layout cells.
	/// </summary>
	public interface IGrid
	{
		/// <summary>
		/// The number of rows in the grid.
		/// </summary>
		int Rows { get; }

		/// <summary>
		/// The number of columns in the grid.
		/// </summary>
		int Columns { get; }

		/// <summary>
		/// Returns the cell at the specified row and column.
		/// </summary>
		/// <param name="row">Row index of the cell.</param>
		/// <param name="column">Column index of the cell.</param>
		IGridCell GetCellAt ( int row, int column );
	}
}
