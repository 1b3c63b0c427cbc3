using System;
using System.Collections;


using DataDynamics.Reports.Extensibility.Definition.Components;


namespace DataDynamics.Reports.Extensibility.Rendering.Components.Matrix
{
	/// <summary>
	/// A matrix region with row and column member trees over a cell grid.
	/// </summary>
	public interface IMatrix : 
		IDataRegion, 
		IReportItem, 
		IRenderComponent, 
		IServiceProvider
	{
		/// <summary>
		/// Get the direction that members in the matrix are laid out
		/// </summary>
		LayoutDirection LayoutDirection
		{
			get;
		}

		/// <summary>
		/// Total number of data rows.
		/// </summary>
		int Rows
		{
			get;
		}

		/// <summary>
		/// Total number of data columns.
		/// </summary>
		int Columns
		{
			get; 
		}

		/// <summary>
		/// Number of cells before row heading(s)
		/// </summary>
		int CellsBeforeRowHeaders
		{
			get;
		}

		/// <summary>
		/// Number of row groups before the row heading(s)
		/// </summary>
		int GroupsBeforeRowHeaders
		{
			get;
		}

		/// <summary>
		/// Cells that are of static size
		/// </summary>
		int CellRows
		{
			get;
		}

		int CellColumns
		{
			get;
		}

		ICollection CellWidths
		{
			get;
		}

		ICollection CellHeights
		{
			get;
		}

		DataDynamics.Reports.Extensibility.Rendering.Components.Matrix.IMatrixMemberCollection RowMemberCollection
		{
			get;
		}

		DataDynamics.Reports.Extensibility.Rendering.Components.Matrix.IMatrixMemberCollection ColumnMemberCollection
		{
			get;
		}

		DataDynamics.Reports.Extensibility.Rendering.Components.Matrix.IMatrixCellCollection CellCollection
		{
			get;
		}

		DataDynamics.Reports.Extensibility.Rendering.Components.IReportItem Corner
		{
			get;
		}
	}
}
