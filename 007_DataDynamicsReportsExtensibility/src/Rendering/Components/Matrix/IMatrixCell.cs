namespace DataDynamics.Reports.Extensibility.Rendering.Components.Matrix
{
	/// <summary>
	/// Cell of a matrix; ReportItem holds the cell content.
	/// </summary>
	public interface IMatrixCell : 
		IReportItemContainer
	{
		/// <summary>
		/// Get the label of matrix cell
		/// </summary>
		string CellLabel
		{
			get;
		}

		string DataElementName
		{
			get;
		}

		DataElementOutput DataElementOutput
		{
			get;
		}

		/// <summary>
		/// Get report item holds cell's content
		/// </summary>
		IReportItem ReportItem
		{
			get;
		}
	}
}
