namespace DataDynamics.Reports.Extensibility.Rendering
{
	/// <summary>
	/// Count is separate from RowCount and ColumnCount; the shown code does not tie them together.
	/// </summary>
	public abstract class DataCellCollection
	{
		/// <summary>
		/// The number of rows in the matrix
		/// </summary>
        public abstract int RowCount
        {
			get;
		}

		/// <summary>
		/// The number of columns in the matrix
		/// </summary>
		public abstract int ColumnCount
		{
			get;
		}

		/// <summary>
		/// The shown code does not state how Count relates to RowCount times ColumnCount.
		/// </summary>
		public abstract int Count
		{
			get;
		}

		/// <summary>
		/// Returns the datacell for the specified row and column
		/// </summary>
		public abstract DataCell this[int row, int column]
		{
			get;
		}
	}
}
