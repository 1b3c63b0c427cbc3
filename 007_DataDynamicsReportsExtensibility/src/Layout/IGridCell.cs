namespace DataDynamics.Reports.Extensibility.Layout
{
	/// <summary>
	/// Represents a cell of a grid.
	/// </summary>
	public interface IGridCell
	{
		/// <summary>
		/// The row span of the cell.
		/// </summary>
		CellSpan RowSpan { get; }

		/// <summary>
		/// The column span of the cell.
		/// </summary>
		CellSpan ColumnSpan { get; }

		/// <summary>
		/// The layout area that holds the content of the cell.
		/// </summary>
		ILayoutArea Content { get; }

		/// <summary>
		/// The borders in effect for the cell.
		/// </summary>
		IBorders EffectiveBorders { get; }
	}
}
