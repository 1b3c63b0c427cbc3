/*
 * Indexes matrix cells by row and then column, with row, column and total counts.
 */
namespace DataDynamics.Reports.Extensibility.Rendering.Components.Matrix
{
	public interface IMatrixCellCollection
	{
		int RowCount
		{
			get;
		}

		int ColumnCount
		{
			get;
		}

		int Count
		{
			get;
		}

		DataDynamics.Reports.Extensibility.Rendering.Components.Matrix.IMatrixCell this[int row, int column]
		{
			get;
		}
	}
}
