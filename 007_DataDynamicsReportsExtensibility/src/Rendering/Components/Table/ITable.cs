/*
 * Declares the table data region and its parts. A table has header and footer row sets, nested
 * groups, details and columns. Each group can hold subgroups and its own header, footer and
 * details, so groups form a tree under ITable.TableGroups. Rows hold cells, and each cell knows
 * its start column, column span and parent row. The collection interfaces add typed indexers on
 * top of the non-generic ICollection.
 */
using System;
using System.Collections;


namespace DataDynamics.Reports.Extensibility.Rendering.Components.Table
{
	public interface ITable : 
		IDataRegion, 
		IReportItem, 
		IRenderComponent, 
		IServiceProvider
	{
		ITableHeaderFooterRows Header
		{
			get;
		}

		ITableHeaderFooterRows Footer
		{
			get;
		}

		ITableGroupCollection TableGroups
		{
			get;
		}

		ITableDetailCollection Details
		{
			get;
		}

		ITableColumnCollection Columns
		{
			get;
		}

		DataElementOutput DetailDataElementOutput
		{
			get;
		}

		string DetailDataCollectionName
		{
			get;
		}

		string DetailDataElementName
		{
			get;
		}
	}

	/// <summary>
	/// A cell reaches its row through ParentRow, and ITableRow.Cells gives the path back from row
	/// to cells.
	/// </summary>
	public interface ITableCell : 
		IReportItemContainer
	{
		int ColSpan
		{
			get;
		}

		int StartColumn
		{
			get;
		}

		ITableRow ParentRow
		{
			get;
		}
	}

	public interface ITableCellCollection : ICollection, IEnumerable
	{
		ITableCell this[int index]
		{
			get;
		}
	}

	public interface ITableColumn
	{
		DataDynamics.Reports.Extensibility.Definition.Components.Length Width
		{
			get;
		}
	}

	public interface ITableColumnCollection : ICollection, IEnumerable
	{
		ITableColumn this[int index]
		{
			get;
		}

	}

	public interface ITableDetail
	{
		DataDynamics.Reports.Extensibility.Rendering.Components.Table.ITableRowCollection Rows
		{
			get;
		}
	}

	public interface ITableDetailCollection : ICollection, IEnumerable
	{
		DataDynamics.Reports.Extensibility.Rendering.Components.Table.ITableDetail this[int index]
		{
			get;
		}
	}

	/// <summary>
	/// Table points back from a group to its owning table, so a group reached through SubGroups can
	/// still find the root.
	/// </summary>
	public interface ITableGroup
	{
		ITable Table
		{
			get;
		}

		DataDynamics.Reports.Extensibility.Rendering.Components.Table.ITableGroupCollection SubGroups
		{
			get;
		}

		DataDynamics.Reports.Extensibility.Rendering.Components.Table.ITableHeaderFooterRows Header
		{
			get;
		}

		DataDynamics.Reports.Extensibility.Rendering.Components.Table.ITableHeaderFooterRows Footer
		{
			get;
		}

		DataDynamics.Reports.Extensibility.Rendering.Components.Table.ITableDetailCollection Details
		{
			get;
		}

		string DataCollectionName
		{
			get;
		}

		string DataElementName
		{
			get;
		}

		bool PageBreakAtStart
		{
			get;
		}

		bool PageBreakAtEnd
		{
			get;
		}

		string Label
		{
			get;
		}

		DataElementOutput DetailDataElementOutput
		{
			get;
		}

		string DetailDataCollectionName
		{
			get;
		}

		string DetailDataElementName
		{
			get;
		}

		/// <summary>
		/// KeepTogether here is a bool, unlike the four-valued GroupKeepTogether used for banded
		/// lists.
		/// </summary>
		bool KeepTogether
		{
			get;
		}
	}

	public interface ITableGroupCollection : ICollection, IEnumerable
	{
		ITableGroup this[int index]
		{
			get;
		}
	}

	/// <summary>
	/// Header and footer row sets are row collections with one extra flag, so they can be indexed
	/// like any ITableRowCollection.
	/// </summary>
	public interface ITableHeaderFooterRows : ITableRowCollection, ICollection, IEnumerable
	{
		bool RepeatOnNewPage
		{
			get;
		}
	}

	public interface ITableRow
	{
		ITableCellCollection Cells
		{
			get;
		}

		DataDynamics.Reports.Extensibility.Definition.Components.Length Height
		{
			get;
		}

		bool Hidden
		{
			get;
		}

		string ToggleItem
		{
			get;
		}

		string Label
		{
			get;
		}
	}

	public interface ITableRowCollection : ICollection, IEnumerable
	{
		ITableRow this[int index]
		{
			get;
		}
	}
}
