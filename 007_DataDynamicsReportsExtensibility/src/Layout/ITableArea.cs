/*
 * Describes a table area with rows and a row count. Passing true to Obsolete turns any use into a
 * compile error that points to IGrid.
 */
using System;
using System.Collections;
using DataDynamics.Reports.Extensibility.Rendering;
using DataDynamics.Reports.Extensibility.Rendering.Components;
using DataDynamics.Reports.Extensibility.Rendering.Components.Table;

namespace DataDynamics.Reports.Extensibility.Layout
{
	[Obsolete ( "Use IGrid instead", true )]
	public interface ITableArea
	{
		IEnumerable TableRows
		{
			get;
		}

		int RowsCount
		{
			get;
		}
	}
}
