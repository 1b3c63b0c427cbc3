/*
 * Defines a table cell kind and a cell view with type, row and column spans, and a content area.
 * Both are marked obsolete as errors, in favour of IGrid.GetCellAt and IGridCell.
 */
using System;
using DataDynamics.Reports.Extensibility.Rendering.Components;
using DataDynamics.Reports.Extensibility.Rendering.Components.Table;

namespace DataDynamics.Reports.Extensibility.Layout
{
	[Obsolete ( "Use IGrid.GetCellAt() instead", true )]
	public enum TableElementType
	{
		TableUnknown,
		TableHeader,
		TableFooter,
		TableDetail,
		TableEmpty
	}

	[Obsolete ( "Use IGridCell instead", true )]
	public interface ITableCell
	{
		TableElementType CellType { get; }

		int RowSpan { get; }

		int ColumnSpan { get; }

		ILayoutArea Content { get; }
	}
}
