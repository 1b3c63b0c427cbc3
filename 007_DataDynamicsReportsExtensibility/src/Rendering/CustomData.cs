namespace DataDynamics.Reports.Extensibility.Rendering
{
	/// <summary>
	/// Cross-tab data: the cell matrix plus row and column grouping hierarchies that index into it.
	/// </summary>
	public abstract class CustomData
	{
		/// <summary>
		/// Ordinals for data cells
		/// </summary>
		public abstract DataCellCollection DataCells
		{
			get;
		}

		/// <summary>
		/// Column Grouping for CrossTab Report Element
		/// </summary>
		public abstract DataGroupingCollection DataColumnGroupings
		{
			get;
		}

		/// <summary>
		/// Row Grouping for CrossTab Report Element
		/// </summary>
		public abstract DataGroupingCollection DataRowGroupings
		{
			get;
		}

		/// <summary>
		/// Indicates whether there were no data rows defined
		/// </summary>
		public abstract bool NoRows
		{
			get;
		}
	}
}
