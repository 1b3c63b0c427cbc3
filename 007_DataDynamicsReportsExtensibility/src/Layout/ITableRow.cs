using System;
using System.Collections;
using DataDynamics.Reports.Extensibility.Rendering.Components.Table;

namespace DataDynamics.Reports.Extensibility.Layout
{
	/// <summary>
	/// Obsolete with the error flag, so any reference fails to compile.
	/// </summary>
	[Obsolete ( "Use IGrid.GetCellAt() instead", true )]
	public interface ITableRow
	{
		/// <summary>
		/// Get the layout area that holds the content of the cell
		/// </summary>
		IEnumerable TableCells
		{
			get;
		}
	}
}
